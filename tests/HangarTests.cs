/*
 * Drives the hangar, intro, menu, result, save and quit components through scripted frames and
 * checks what they produce: texts, active pages, sprites, GlobalVar settings and the save file.
 * Each test builds its scene from helper-made objects, wires serialized fields by name with Set,
 * then advances time with Engine.Step or Engine.Run and asserts. Much of the state lives in
 * GlobalVar statics, so tests that need a fresh scene with new global values call Engine.Reset
 * before building it. Every test that points or clicks first creates a hand with MakeHand.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class HangarTests : GameTest
{
    /// <summary>
    /// Adds the LanguageTexte component that the localized-text tests put into their scene before
    /// the first step.
    /// </summary>
    static void Languages() => Add<LanguageTexte>("Language");

    [Fact]
    public void SplashMovesLogoColourToTargetThenLoadsScene()
    {
        // The registered builder runs when Intro loads, so finding IntroRoot later shows the
        // splash really loaded that scene.
        SceneManager.Register("Intro", () => new GameObject("IntroRoot"));
        var logo = Add<Image>("Logo");
        // The target colour is black and the scene to open is Intro.
        Add<SplashScreen>("Splash").Set("logo", logo).Set("logoColor", Color.black).Set("_SetScene", "Intro");
        Engine.Step();
        // After a single step the red channel is expected to sit at about 0.02.
        Assert.InRange(logo.color.r, 0.019f, 0.021f);
        Engine.Run(1);
        // One second on, green lies between 0.5 and 0.7 while no scene has been loaded yet, so the
        // fade comes before the scene change.
        Assert.InRange(logo.color.g, 0.5f, 0.7f);
        Assert.Equal("", SceneManager.GetActiveScene().name);
        // Twenty more seconds are enough for the splash to finish and switch to Intro.
        Engine.Run(20);
        Assert.Equal("Intro", SceneManager.GetActiveScene().name);
        Assert.NotNull(GameObject.Find("IntroRoot"));
    }

    [Fact]
    public void IntroStoryShowsSpriteAndExplosionsAfterThreeSeconds()
    {
        // All five targets start inactive, so the story must switch on each of them, not just the
        // sprite.
        var parts = new GameObject[5];
        for (int i = 0; i < 5; i++) parts[i] = Obj("Part" + i, active: false);
        Add<IntroStoryScript>("Story").Set("ThisSprite", parts[0]).Set("hExplosion1", parts[1]).Set("hExplosion2", parts[2])
            .Set("hExplosion3", parts[3]).Set("hExplosion4", parts[4]);
        // 2.9 s keeps them hidden and 0.2 s more (3.1 s in total) shows them, which pins the delay
        // near three seconds.
        Engine.Run(2.9f);
        Assert.All(parts, p => Assert.False(p.activeSelf));
        Engine.Run(0.2f);
        Assert.All(parts, p => Assert.True(p.activeSelf));
    }

    [Fact]
    public void HandAimsRaySendsMoveEnterExitAndHidesPointerWithoutHit()
    {
        MakeHand();
        // Each button gets its own help label, so the test can tell which tooltip is active.
        var helpA = Label("HelpA"); var helpB = Label("HelpB"); var helpGo = Label("HelpGo");
        var a = Button("A", 0, 0, 10);
        // Button A also carries the profi-setting component, so clicking it through the hand
        // toggles GlobalVar.globalOperationProfie.
        a.AddComponent<TooltipScript>().Set("helpText", helpA).Set("toolTipText", Label()).Set("helpString", "A");
        a.AddComponent<HUDBtnEinstellungProfieScript>();
        var b = Button("B", 10, 0, 10);
        b.AddComponent<TooltipScript>().Set("helpText", helpB).Set("toolTipText", Label()).Set("helpString", "B");
        var ignored = Button("Ignored", -10, 0, 10);
        ignored.AddComponent<TooltipScript>().Set("helpText", helpGo).Set("toolTipText", Label()).Set("helpString", "Go");
        // The third button is set as the hand's go field, and pointing at it is then expected to
        // leave its help text empty.
        hand.Set("go", ignored);

        PointAt(a);
        Engine.Step();
        // The hand turns to look straight at A's position, and the pointer sits at z 9.5, just
        // short of the button, with its renderer on.
        Assert.True(hand.transform.rotation == Quaternion.LookRotation(a.transform.position));
        Assert.Equal("A", helpA.text);
        Assert.True(pointer.GetComponent<Renderer>().enabled);
        Assert.True(pointer.transform.position == new Vector3(0, 0, 9.5f));
        Assert.False(GlobalVar.globalOperationProfie);
        // The flag flips only on the click, not on hovering.
        Click(a);
        Assert.True(GlobalVar.globalOperationProfie);

        PointAt(b);
        Engine.Step();
        // Moving from A to B clears A's text while B's fills, so the old target gets its exit as
        // the new one gets its enter.
        Assert.Equal("", helpA.text);
        Assert.Equal("B", helpB.text);

        PointAt(ignored);
        Engine.Step();
        Assert.Equal("", helpGo.text);

        // Pitching the controller 90 degrees up leaves the ray with no hit: the pointer is hidden
        // and B, the last target, gets its exit so its text clears.
        OVRInput.SetRotation(OVRInput.Controller.RTouch, Quaternion.Euler(-90, 0, 0));
        Engine.Step();
        Assert.False(pointer.GetComponent<Renderer>().enabled);
        Assert.Equal("", helpB.text);
    }

    [Fact]
    public void PagesFollowGlobalMenuAndButtonsSwitchAndSlideMenuBack()
    {
        Languages();
        MakeHand();
        // Page fields in GlobalVar.globalMenu order: menu m shows names[m - 1], so menu 4 is
        // hOrden and menu 6 is hBriefing.
        string[] names = { "hGedenken", "hGeschwader", "hConfig", "hOrden", "hLevelSelect", "hBriefing", "hSiegesMedalie", "hScoreSenden", "hEnde" };
        var pages = new GameObject[9];
        var menu = Add<HUDChangeHangarMenuScript>("Menu");
        for (int i = 0; i < 9; i++) menu.Set(names[i], pages[i] = Obj(names[i]));
        // Menus 1 to 9 each show one page; 0 and the out-of-range 10 fall back to the first page,
        // with all others hidden.
        for (int m = 0; m <= 10; m++)
        {
            GlobalVar.globalMenu = m;
            Engine.Step();
            // Example: m = 3 shows pages[2] (hConfig); m = 10 shows pages[0].
            int shown = m >= 1 && m <= 9 ? m - 1 : 0;
            for (int i = 0; i < 9; i++) Assert.Equal(i == shown, pages[i].activeSelf);
        }

        GlobalVar.globalMenu = 1;
        // The HUD starts low (nY -5) and is expected to slide up to just under y 0 within three
        // seconds.
        var hud = Add<HUDMoveScript>("HUD").Set("nY", -5f);
        var weiterText = Label(); var zurueckText = Label();
        var weiter = Button("Weiter", 0, 0, 10);
        var weiterBtn = weiter.AddComponent<HUDWeiterMenuBtnScript>().Set("hHUDMenu", hud.gameObject).Set("nNextMenu", 2).Set("sText", weiterText);
        var zurueck = Button("Zurueck", 10, 0, 10);
        zurueck.AddComponent<HUDZurueckMenuBtnScript>().Set("hHUDMenu", hud.gameObject).Set("nNextMenu", 1).Set("sText", zurueckText);
        Engine.Run(3);
        // Button captions come from the language texts, German by default.
        Assert.Equal("weiter", weiterText.text);
        Assert.Equal("zurück", zurueckText.text);
        Assert.InRange(hud.transform.position.y, -0.1f, 0);

        PointAt(weiter);
        Engine.Step();
        // Hovering tints the button sprite red; pointing at another button turns it back to white.
        Assert.True(weiter.GetComponent<SpriteRenderer>().color == Color.red);
        // Weiter moves to its nNextMenu 2, makes hGeschwader active and drops the HUD back down
        // near its nY of -5.
        Click(weiter);
        Assert.Equal(2, GlobalVar.globalMenu);
        Assert.True(pages[1].activeSelf);
        Assert.InRange(hud.transform.position.y, -5f, -4f);
        PointAt(zurueck);
        Engine.Step();
        Assert.True(weiter.GetComponent<SpriteRenderer>().color == Color.white);
        Click(zurueck);
        Assert.Equal(1, GlobalVar.globalMenu);
    }

    [Fact]
    public void TextsAreGermanByDefaultAndEnglishWithLanguageOne()
    {
        // Local builder that resets the engine and rebuilds the same thirteen labels, so the
        // second call picks up the language set between the calls.
        Text[] Scene()
        {
            Engine.Reset();
            Languages();
            var t = new Text[13];
            for (int i = 0; i < t.Length; i++) t[i] = Label();
            Add<HUDGedenkenTexteScript>("G").Set("sGedenkenHeader", t[0]).Set("sGedenkenText", t[1]);
            Add<HUDGeschwaderTexteScript>("S").Set("sGeschwaderHeader", t[2]);
            Add<HUDEndeScript>("E").Set("sHeader", t[3]).Set("sCredits", t[4]).Set("sPublisher", t[5]);
            Add<HUDNetworkScript>("N").Set("sNetworkHeader", t[6]);
            Add<StickMenuTexteScript>("M").Set("sStickHeader", t[7]).Set("sStickKlick", t[8]).Set("sStickWisch", t[9]);
            Add<LoadSaveTexteScript>("L").Set("sTextNeu", t[10]).Set("sTextWeiter", t[11]);
            Add<QuitGameScript>("Q").Set("sTextHeader", t[12]).Set("hQuitLayer", Obj("Layer"));
            Engine.Step();
            return t;
        }

        var de = Scene();
        Assert.Equal("Gedenken", de[0].text);
        Assert.Equal("Für welches Geschwader willst du fliegen?", de[2].text);
        Assert.Equal("Ende", de[3].text);
        Assert.StartsWith("Wenn du am Ende", de[6].text);
        Assert.Equal("wischen/drücken > wechsel", de[9].text);
        Assert.Equal("Das Spiel neu starten ?", de[10].text);
        Assert.Equal("Das Spiel beenden ?", de[12].text);

        // GlobalVar.globalLanguage 1 selects English; leaving it unset, as in the first scene,
        // gives German.
        GlobalVar.globalLanguage = 1;
        var en = Scene();
        Assert.Equal("Memory", en[0].text);
        Assert.Equal("End", en[3].text);
        Assert.Equal("swipe/press > change", en[9].text);
        Assert.Equal("Finish the game ?", en[12].text);
    }

    [Fact]
    public void JudgementFollowsOrden()
    {
        // Each row holds the accepted judgement strings for one Orden value, row 0 for Orden 1.
        string[][] judgements =
        {
            new[] { "Du bist Geschwader-Bester!", "Du bist unser King im Himmel!", "Willkommen in unserer Mitte!", "Du bist absolut cool!" },
            new[] { "Ok - geht das auch besser!?", "Hm - mal sehen wann es los geht!?", "Übung macht den Meister - nur Mut!", "Naja - guter Durchschnitt!" },
            new[] { "Da ist meine Oma noch besser!", "Melde dich bei den Granatieren!", "Du hast für heute Küchendienst!", "Wein dich aus - Soldat!" },
        };
        for (int orden = 1; orden <= 3; orden++)
        {
            // The reset before each value lets LanguageTexte choose Beurteilung for that Orden on
            // a fresh start.
            Engine.Reset();
            GlobalVar.globalOrden = orden;
            Languages();
            Engine.Step();
            // Any phrase of the row passes, so the choice within a row may vary.
            Assert.Contains(LanguageTexte.Beurteilung, judgements[orden - 1]);
        }
    }

    [Fact]
    public void OperationButtonSetsOperationAndItsPanelAloneShows()
    {
        MakeHand();
        var panels = new[] { Obj("Drill"), Obj("Hungertot"), Obj("Feuerwerk") };
        Add<HUDChangeOperationScript>("Ops").Set("hOPDrill", panels[0]).Set("hOPHungertot", panels[1]).Set("hOPFeuerwerk", panels[2]);
        var button = Button("Op3", 0, 0, 10);
        button.AddComponent<HUDBtnChangeOperationScript>().Set("nOperation", 3);
        Engine.Step();
        // Before any click the first panel shows and the third is hidden.
        Assert.True(panels[0].activeSelf && !panels[2].activeSelf);
        // The button stores 3 in GlobalVar.globalOperation; the next step lets the operation
        // component show only the third panel.
        Click(button);
        Engine.Step();
        Assert.Equal(3, GlobalVar.globalOperation);
        Assert.True(!panels[0].activeSelf && !panels[1].activeSelf && panels[2].activeSelf);
    }

    [Fact]
    public void SettingButtonsToggleFlagsAndSignsFollow()
    {
        Languages();
        MakeHand();
        // Signs 0 and 1 are the profi pair (hProfieSignalJa, hProfieSignalNein), 2 and 3 the
        // steering pair.
        var signs = new SpriteRenderer[4];
        for (int i = 0; i < 4; i++) signs[i] = Add<SpriteRenderer>("Sign" + i);
        var texts = Add<HUDEinstelungenTexteScript>("Texts").Set("sEinstelungenHeader", Label()).Set("sProfie", Label()).Set("sFlugsteurung", Label())
            .Set("sBtnSteuerung", Label()).Set("hProfieSignalJa", signs[0]).Set("hProfieSignalNein", signs[1])
            .Set("hSteuerungSignalJa", signs[2]).Set("hSteuerungSignalNein", signs[3]);
        var profiLabel = Label();
        texts.Set("sBtnProfie", profiLabel);
        var profi = Button("Profi", 0, 0, 10);
        profi.AddComponent<HUDBtnEinstellungProfieScript>();
        var steuerung = Button("Steuerung", 10, 0, 10);
        steuerung.AddComponent<HUDBtnEinstellungSteuerungScript>();
        // With both flags off, the first sign of the profi pair is hidden and the second shown.
        Engine.Step();
        Assert.Equal("Profi", profiLabel.text);
        Assert.True(!signs[0].gameObject.activeSelf && signs[1].gameObject.activeSelf);

        // One click each turns both flags on; after a step, each pair shows its first sign only.
        Click(profi);
        Click(steuerung);
        Engine.Step();
        Assert.True(GlobalVar.globalOperationProfie && GlobalVar.globalOperationSteuerung);
        Assert.True(signs[0].gameObject.activeSelf && !signs[1].gameObject.activeSelf);
        Assert.True(signs[2].gameObject.activeSelf && !signs[3].gameObject.activeSelf);

        // A second click turns the flag back off and swaps the profi signs again, so the button
        // toggles rather than sets.
        Click(profi);
        Engine.Step();
        Assert.False(GlobalVar.globalOperationProfie);
        Assert.True(!signs[0].gameObject.activeSelf && signs[1].gameObject.activeSelf);
    }

    [Fact]
    public void SquadronButtonSetsTextureModelShowsItAndTurnsOnPageTwoOnly()
    {
        MakeHand();
        var model = Obj("Stuka");
        model.AddComponent<MeshRenderer>();
        var edit = model.AddComponent<StukaTextureEditScript>();
        // Index 0 stays empty so textures[i] lines up with field hTexture i, 1 to 7.
        var textures = new Texture2D[8];
        for (int i = 1; i <= 7; i++) edit.Set("hTexture" + i, textures[i] = Tex("T" + i));
        model.AddComponent<StukaHangarRotationScript>();
        var button = Button("Geschwader4", 0, 0, 10);
        button.AddComponent<HUDBtnGeschwaderScript>().Set("nTexture", 4);
        Engine.Step();
        // The model starts with hTexture1 on its material.
        Assert.Same(textures[1], model.GetComponent<Renderer>().material.mainTexture);

        // Clicking with nTexture 4 sets GlobalVar.globalTexture to 4 and swaps the material to
        // hTexture4 at once, without a further step.
        Click(button);
        Assert.Equal(4, GlobalVar.globalTexture);
        Assert.Same(textures[4], model.GetComponent<Renderer>().material.mainTexture);

        // The hangar model stays unrotated while globalMenu is not 2; on page 2 it turns about 50
        // degrees of yaw in one second.
        Engine.Run(1);
        Assert.True(model.transform.rotation == Quaternion.identity);
        GlobalVar.globalMenu = 2;
        Engine.Run(1);
        Assert.InRange(model.transform.eulerAngles.y, 49f, 51f);
    }

    [Fact]
    public void LevelButtonsShowGoAndCheckAndOnlyTheActiveOneStartsItsBriefing()
    {
        MakeHand();
        GlobalVar.globalLevel = 1;
        GlobalVar.globalNextLevel = 2;
        var go = Sprite.Create(Tex("Go"), new Rect(0, 0, 1, 1), Vector2.zero);
        var check = Sprite.Create(Tex("Check"), new Rect(0, 0, 1, 1), Vector2.zero);
        var buttons = new GameObject[4];
        for (int level = 1; level <= 3; level++)
        {
            // Buttons sit 10 apart on x, centred on level 2; index 0 is unused so buttons[level]
            // matches nAktuellLevel.
            buttons[level] = Button("Level" + level, (level - 2) * 10, 0, 10);
            buttons[level].AddComponent<HUDLevelBtnScript>().Set("hButton", buttons[level].GetComponent<SpriteRenderer>())
                .Set("tButtonGo", go).Set("tButtonCheck", check).Set("nAktuellLevel", level);
        }
        // One step moves GlobalVar.globalLevel from 1 to the next level, 2; level 1 then shows
        // check, level 2 go and level 3 no sprite.
        Engine.Step();
        Assert.Equal(2, GlobalVar.globalLevel);
        Assert.Same(check, buttons[1].GetComponent<SpriteRenderer>().sprite);
        Assert.Same(go, buttons[2].GetComponent<SpriteRenderer>().sprite);
        Assert.Null(buttons[3].GetComponent<SpriteRenderer>().sprite);

        // Clicks on level 3 and level 1 change neither level nor menu; only level 2 opens menu 6,
        // the briefing page.
        Click(buttons[3]);
        Click(buttons[1]);
        Assert.Equal(2, GlobalVar.globalLevel);
        Assert.Equal(1, GlobalVar.globalMenu);
        Click(buttons[2]);
        Assert.Equal(2, GlobalVar.globalLevel);
        Assert.Equal(6, GlobalVar.globalMenu);
    }

    [Fact]
    public void BriefingShowsTheLevelsTextAndPicture()
    {
        Languages();
        // Level 5 picks the fifth briefing text and tBriefingBild5.
        GlobalVar.globalLevel = 5;
        var text = Label();
        Add<HUDBriefingTextScript>("Text").Set("sBriefingText", text);
        var picture = Add<SpriteRenderer>("Picture");
        var bild = Add<HUDBriefingBildScript>("Bild").Set("hBriefingBild", picture);
        // Index 0 is unused so sprites[i] matches tBriefingBild i.
        var sprites = new Sprite[13];
        for (int i = 1; i <= 12; i++) bild.Set("tBriefingBild" + i, sprites[i] = Sprite.Create(Tex("B" + i), new Rect(0, 0, 1, 1), Vector2.zero));
        Engine.Step();
        Assert.StartsWith("Befehl: Aufspüren - Finde feindlichen Konvoi", text.text);
        Assert.Same(sprites[5], picture.sprite);
    }

    [Fact]
    public void HudVarShowsPanelsNamedByEditMenuInIntroSceneOnly()
    {
        // Build reassigns these locals each time a scene loads, so the asserts see the newest
        // scene's objects.
        GameObject gedenken = null, briefing = null, levelA = null;
        Text text = null;
        MeshRenderer foto = null;
        var tex1 = Tex("F1");
        void Build()
        {
            Languages();
            gedenken = Obj("Gedenken"); briefing = Obj("Briefing"); levelA = Obj("LevelA");
            text = Label();
            foto = Add<MeshRenderer>("Foto");
            Add<HUDVarScript>("Var").Set("_HUDGedenken", gedenken).Set("_HUDBriefing", briefing).Set("_HUDLevelA", levelA)
                .Set("_HUDLevelB", Obj("LevelB")).Set("_HUDBriefingText", text).Set("_HUDBriefingFoto", foto.gameObject)
                .Set("_HUDBriefingFotoTexture1", tex1);
        }
        // Both scenes share one builder; only the scene name differs.
        SceneManager.Register("Hangar", Build);
        SceneManager.Register("Intro", Build);
        // With HUDEditMenu 2, Hangar hides nothing, while the same value in Intro shows only
        // LevelA.
        GlobalVar.HUDEditMenu = 2;
        SceneManager.LoadScene("Hangar");
        Engine.Run(0.1f);
        Assert.True(gedenken.activeSelf && briefing.activeSelf);

        SceneManager.LoadScene("Intro");
        Engine.Run(0.1f);
        Assert.True(!gedenken.activeSelf && levelA.activeSelf && !briefing.activeSelf);
        // Switching to 11 with level 4 shows the briefing with its text and first photo, and
        // GlobalVar.globalLevel is then expected to read 1.
        GlobalVar.HUDEditMenu = 11;
        GlobalVar.globalLevel = 4;
        Engine.Step();
        Assert.True(briefing.activeSelf && !levelA.activeSelf);
        Assert.StartsWith("Befehl: Aufspüren und Landen", text.text);
        Assert.Same(tex1, foto.material.mainTexture);
        Assert.Equal(1, GlobalVar.globalLevel);
    }

    /// <summary>
    /// Each call adds a new SaveLoad component; the save tests read its file at
    /// persistentDataPath/bkstukavr.dat.
    /// </summary>
    static SaveLoadScript SaveLoad() => Add<SaveLoadScript>("SaveLoad");
    static string SaveFile => Path.Combine(Application.persistentDataPath, "bkstukavr.dat");

    /// <summary>
    /// Builds the medal page with its SaveLoad object, three medal objects and all labels; only the
    /// medals and the score and percent labels are handed back for asserts.
    /// </summary>
    HUDMedalienOrdenScript Medals(out GameObject[] orden, out Text score, out Text prozent)
    {
        Languages();
        orden = new[] { Obj("Orden1"), Obj("Orden2"), Obj("Orden3") };
        var medals = Add<HUDMedalienOrdenScript>("Medals").Set("hSaveLoad", SaveLoad().gameObject)
            .Set("tOrden1", orden[0]).Set("tOrden2", orden[1]).Set("tOrden3", orden[2]);
        foreach (var f in new[] { "sErgebnisheader", "sLevelNr", "sAnwerterText", "sScoreText", "sSchuesseText", "sTrefferText", "sPunkteText",
            "sTime", "sNPunkte", "sNZeit", "sNSchuesse", "sNTreffer", "sBeurteilungText" }) medals.Set(f, Label());
        medals.Set("sNScore", score = Label()).Set("sNProzent", prozent = Label());
        return medals;
    }

    [Fact]
    public void IntermediateResultScoresAwardsMedalShowsAndSavesNextLevel()
    {
        GlobalVar.globalLevel = 3;
        GlobalVar.globalScore = 100; GlobalVar.globalPunkte = 50; GlobalVar.globalLeben = 40;
        GlobalVar.globalSchuss = 10; GlobalVar.globalZeit = 20; GlobalVar.globalTreffer = 7;
        GlobalVar.globalUntergang = 2; GlobalVar.globalZielObjekte = 3; GlobalVar.globalMissionErfolg = true;
        Medals(out var orden, out var score, out var prozent);
        // The first step clears the mission counters and flag but neither scores nor saves yet;
        // both wait about a second.
        Engine.Step();
        Assert.Equal(0, GlobalVar.globalUntergang);
        Assert.Equal(0, GlobalVar.globalZielObjekte);
        Assert.False(GlobalVar.globalMissionErfolg);
        Assert.Equal(100, GlobalVar.globalScore);
        Assert.False(File.Exists(SaveFile));

        // After 1.1 s, 7 hits of 10 shots give 70 percent, the score grows from 100 to 160, and
        // Orden 3 shows orden[0] only.
        Engine.Run(1.1f);
        Assert.Equal(70, GlobalVar.globalProzent);
        Assert.Equal(160, GlobalVar.globalScore);
        Assert.Equal(3, GlobalVar.globalOrden);
        Assert.Equal("160", score.text);
        Assert.Equal("70", prozent.text);
        Assert.True(orden[0].activeSelf && !orden[1].activeSelf && !orden[2].activeSelf);
        // The save file gets the new score, the default pilot name and level 3 + 1 = 4.
        Assert.Equal("{\"nScore\":160,\"sName\":\"Pilot\",\"nLevel\":4}", File.ReadAllText(SaveFile));
    }

    [Theory]
    [InlineData(10, 6, 3)]
    [InlineData(10, 5, 2)]
    [InlineData(10, 3, 2)]
    [InlineData(10, 2, 1)]
    [InlineData(0, 0, 1)]
    [InlineData(2, 5, 3)]
    public void MedalThresholdsAtSixtyAndThirtyPercent(int schuss, int treffer, int orden)
    {
        // Percent is hits over shots: 60 or more gives Orden 3, 30 or more gives 2, less gives 1.
        // Zero shots give 1, and 5 hits of 2 shots stay within 0..100 and give 3.
        GlobalVar.globalSchuss = schuss;
        GlobalVar.globalTreffer = treffer;
        Medals(out var shown, out _, out _);
        Engine.Run(1.1f);
        Assert.Equal(orden, GlobalVar.globalOrden);
        Assert.InRange(GlobalVar.globalProzent, 0, 100);
        // Orden n shows shown[3 - n], so Orden 3 lights the first medal and Orden 1 the third.
        Assert.True(shown[3 - orden].activeSelf);
    }

    [Fact]
    public void SaveOverwritesALongerOldFile()
    {
        // A 200-character old file checks that the shorter JSON replaces it whole, leaving no
        // tail.
        File.WriteAllText(SaveFile, new string('x', 200));
        GlobalVar.globalLevel = 1;
        var save = SaveLoad();
        save.SaveFile();
        // Level 1 is saved as nLevel 2, with the default score 100 and name Pilot.
        Assert.Equal("{\"nScore\":100,\"sName\":\"Pilot\",\"nLevel\":2}", File.ReadAllText(SaveFile));
    }

    [Fact]
    public void FinalResultShowsScoreAndResetsTheFile()
    {
        Languages();
        File.WriteAllText(SaveFile, "{\"nScore\":900,\"sName\":\"Ace\",\"nLevel\":12}");
        GlobalVar.globalScore = 900; GlobalVar.globalPunkte = 100; GlobalVar.globalLeben = 30;
        GlobalVar.globalSchuss = 20; GlobalVar.globalZeit = 10;
        var score = Label();
        Add<HUDSiegesMedalieScript>("Sieg").Set("hSaveLoad", SaveLoad().gameObject).Set("sErgebnisheader", Label())
            .Set("sScoreText", Label()).Set("sNScore", score).Set("sBeurteilungText", Label());
        // After 1.1 s the score rises from 900 to 1000 and the file is rewritten to score 0, level
        // 1 and the default name.
        Engine.Run(1.1f);
        Assert.Equal(1000, GlobalVar.globalScore);
        Assert.Equal("1000", score.text);
        Assert.Equal("{\"nScore\":0,\"sName\":\"Pilot\",\"nLevel\":1}", File.ReadAllText(SaveFile));
    }

    /// <summary>
    /// Registers a Hangar scene, adds the loader with its own SaveLoad and runs one step; each test
    /// writes or omits the file first.
    /// </summary>
    void Continue()
    {
        SceneManager.Register("Hangar", () => new GameObject("HangarRoot"));
        Add<SceneLoadSaveScript>("Load").Set("hSaveLoad", SaveLoad().gameObject);
        Engine.Step();
    }

    [Fact]
    public void SavedGameIsLoadedAtSceneStart()
    {
        File.WriteAllText(SaveFile, "{\"nScore\":321,\"sName\":\"Ace\",\"nLevel\":5}");
        Continue();
        // Values from the file replace the globals on the first step.
        Assert.Equal(321, GlobalVar.globalScore);
        Assert.Equal("Ace", GlobalVar.globalPilotName);
        Assert.Equal(5, GlobalVar.globalLevel);
        // Level 5 is at least 2, so a further step still loads no scene.
        Engine.Step();
        Assert.Equal("", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelUnderTwoGoesToHangar()
    {
        File.WriteAllText(SaveFile, "{\"nScore\":0,\"sName\":\"Pilot\",\"nLevel\":1}");
        Continue();
        // nLevel 1 is under 2, so the loader opens Hangar.
        Assert.Equal("Hangar", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MissingFileLogsErrorAndKeepsValues()
    {
        // Without a file the loader logs an error and the defaults stay: score 100, name Pilot and
        // the level set here.
        GlobalVar.globalLevel = 3;
        Continue();
        Assert.Contains("File not found", output.ToString());
        Assert.Equal(100, GlobalVar.globalScore);
        Assert.Equal(3, GlobalVar.globalLevel);
        Assert.Equal("Pilot", GlobalVar.globalPilotName);
    }

    [Fact]
    public void OnlineDocsButtonShowsLabelAndOpensUrl()
    {
        Languages();
        MakeHand();
        var label = Label();
        var button = Button("Doku", 0, 0, 10);
        // The address goes in through sUrl, and the click is checked by finding it in the captured
        // output.
        button.AddComponent<HUDButtonOnlineDokuScript>().Set("sText", label).Set("sUrl", "https://docs.example/stuka");
        Engine.Step();
        Assert.Equal("Online Doku", label.text);
        Click(button);
        Assert.Contains("https://docs.example/stuka", output.ToString());
    }

    [Fact]
    public void EscapeShowsQuitLayerCancelHidesItEndQuits()
    {
        Languages();
        MakeHand();
        var layer = Obj("QuitLayer");
        var cancelText = Label(); var endText = Label();
        Add<QuitGameScript>("Quit").Set("sTextHeader", Label()).Set("hQuitLayer", layer);
        var cancel = Button("Cancel", 0, 0, 10);
        cancel.AddComponent<HUDBtnQuitAbbrechenScript>().Set("sText", cancelText);
        var end = Button("End", 10, 0, 10);
        end.AddComponent<HUDBtnSpielBeendenScript>().Set("sText", endText);
        Engine.Step();
        // The quit layer starts hidden and the button captions come from the language texts.
        Assert.False(layer.activeSelf);
        Assert.Equal("zurück", cancelText.text);
        Assert.Equal("beenden", endText.text);

        // Escape shows the layer at once; cancel plus a step hides it.
        Key(KeyCode.Escape);
        Assert.True(layer.activeSelf);
        Click(cancel);
        Engine.Step();
        Assert.False(layer.activeSelf);

        Key(KeyCode.Escape);
        // After End, ten requested seconds stop by about 0.2 s, showing that the quit ends the
        // run.
        Click(end);
        Engine.Run(10);
        Assert.InRange(Time.time, 0.05f, 0.2f);
    }

    [Fact]
    public void EndSceneQuitsAfterSixSeconds()
    {
        Add<SceneEndeScript>("Ende");
        // Sixty requested seconds stop near 6 s, when the end scene quits.
        Engine.Run(60);
        Assert.InRange(Time.time, 5.9f, 6.2f);
    }

    [Fact]
    public void TooltipShowsOnHoverAndDoorEasesOpenOnClick()
    {
        MakeHand();
        var help = Label(); var tip = Label();
        var prop = Button("Prop", 0, 0, 10);
        prop.AddComponent<TooltipScript>().Set("helpText", help).Set("toolTipText", tip).Set("helpString", "Hilfe").Set("toolTipString", "Tipp");
        var door = Button("Door", 10, 0, 10);
        door.AddComponent<DoorScript>().Set("openPosition", new Vector3(10, 8, 10));
        // Hovering the prop fills both help and tooltip from its strings.
        PointAt(prop);
        Engine.Step();
        Assert.Equal("Hilfe", help.text);
        Assert.Equal("Tipp", tip.text);

        // Clicking the door moves the pointer off the prop, clearing both texts; the door starts
        // near y 0 and eases to just under openPosition's y of 8 within three seconds.
        Click(door);
        Assert.Equal("", help.text);
        Assert.Equal("", tip.text);
        Assert.InRange(door.transform.position.y, 0, 2);
        Engine.Run(3);
        Assert.InRange(door.transform.position.y, 7.9f, 8f);
    }

    [Fact]
    public void PWritesTheCaptureIntoThePersistentDataFolder()
    {
        var capture = Add<I360Script>("Capture");
        // P saves a capture at once; saveAsJPEG selects between the .jpeg and .png file names.
        Key(KeyCode.P);
        var jpeg = Path.Combine(Application.persistentDataPath, "360render.jpeg");
        Assert.True(File.Exists(jpeg));
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(jpeg)[..4]);
        capture.saveAsJPEG = false;
        Key(KeyCode.P);
        Assert.True(File.Exists(Path.Combine(Application.persistentDataPath, "360render.png")));
    }
}
