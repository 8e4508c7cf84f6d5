/*
 * Runs the level story scripts, landing trigger and points HUD in a frame built per test, and
 * checks goals, scores, result signs and the return to Hangar. Mission builds the aircraft, story
 * board, HUD and every result sign and keeps the DE signs; Story adds the level script found by
 * name and wires its sounds and, for levels 1 and 5, aircraft and target. Tests then move the
 * aircraft or change GlobalVar counters and step the engine. Story reads the stuka field, so
 * Mission must run first.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MissionTests : GameTest
{
    /// <summary>
    /// Set by Mission and used by Story and the tests; null until Mission runs.
    /// </summary>
    GameObject stuka;
    Image ausgefuehrt, fehlgeschlagen, erfolgreich;

    // The mission's frame: the aircraft with its landing trigger, the story board and the result signs.
    void Mission(int level)
    {
        GlobalVar.globalLevel = level;
        // Hangar is registered so the HUD's _setScene target can load.
        SceneManager.Register("Hangar", () => new GameObject("HangarRoot"));
        // The aircraft starts 50 up at the origin, kinematic, with a trigger collider for landing.
        stuka = Obj("Stuka", 0, 50, 0);
        stuka.AddComponent<Rigidbody>().isKinematic = true;
        stuka.AddComponent<BoxCollider>().isTrigger = true;
        stuka.AddComponent<LandungTriggerScript>();
        Add<StoryBoard>("StoryBoard");
        var hud = Add<HUDPunkteScript>("HUDPunkte").Set("_setScene", "Hangar");
        // Every sign of all six languages is wired, but only the DE ones are checked.
        foreach (var language in new[] { "DE", "EN", "FR", "SP", "RU", "CN" })
            foreach (var sign in new[] { "hAusgefuehrt_", "hFehlgeschlagen_", "hErfolgreich_" })
                hud.Set(sign + language, Add<Image>(sign + language));
        ausgefuehrt = GameObject.Find("hAusgefuehrt_DE").GetComponent<Image>();
        fehlgeschlagen = GameObject.Find("hFehlgeschlagen_DE").GetComponent<Image>();
        erfolgreich = GameObject.Find("hErfolgreich_DE").GetComponent<Image>();
        // All three start transparent, so a fade-in shows as alpha rising.
        foreach (var image in new[] { ausgefuehrt, fehlgeschlagen, erfolgreich }) image.color = new Color(1, 1, 1, 0);
    }

    MonoBehaviour Story(int level)
    {
        // Level scripts are looked up by name, Level1StoryScript and so on, in StoryBoard's
        // assembly.
        var type = typeof(StoryBoard).Assembly.GetType($"Level{level}StoryScript");
        var story = (MonoBehaviour)Obj("Story").AddComponent(type);
        story.Set("aLevelgSound", Add<AudioSource>("LevelSound")).Set("aErfolgSound", Add<AudioSource>("ErfolgSound"));
        // Only levels 1 and 5 get aircraft and target; the target sits at z 1000.
        if (level == 1 || level == 5) story.Set("hFlieger", stuka.transform).Set("hZiel", Obj("Ziel", 0, 0, 1000).transform);
        return story;
    }

    // The result sign fades in, and the Hangar loads 2 s after the result.
    void FadesInThenGoesToHangar(Image sign)
    {
        // At 1.9 s the sign is nearly opaque but the scene is unchanged; 0.2 s later Hangar is
        // active.
        Engine.Run(1.9f);
        Assert.True(sign.color.a > 0.9f);
        Assert.NotEqual("Hangar", SceneManager.GetActiveScene().name);
        Engine.Run(0.2f);
        Assert.Equal("Hangar", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LevelOneReachedThenLandingOnGrafzeppelinFadesInAndChangesScene()
    {
        Mission(1);
        var story = Story(1);
        Add<RoterSandScript>("rotersand", 0, 0, 1000).Set("hFlieger", stuka.transform);
        // Carrier at z -500 with a 20 by 4 by 100 box.
        var carrier = Obj("Grafzeppelin", 0, 0, -500);
        carrier.AddComponent<BoxCollider>().size = new Vector3(20, 4, 100);
        // One second near the start reaches no goal while the level sound plays.
        Engine.Run(1);
        Assert.Equal(0, GlobalVar.globalZielErreicht);
        Assert.True(Field<AudioSource>(story, "aLevelgSound").isPlaying);

        // At z 750 the aircraft is 250 from the target: the goal reads 2, with 200 points, success
        // sound, next level 2 and menu 4.
        stuka.transform.position = new Vector3(0, 50, 750);
        Engine.Run(0.04f);
        Assert.Equal(2, GlobalVar.globalZielErreicht);
        Assert.Equal(200, GlobalVar.globalPunkte);
        Assert.True(Field<AudioSource>(story, "aErfolgSound").isPlaying);
        Assert.True(GlobalVar.globalMissionErfolg);
        Assert.Equal(2, GlobalVar.globalNextLevel);
        Assert.Equal(4, GlobalVar.globalMenu);
        // Leaving the target area keeps goal and points unchanged, so they are counted once; the
        // ausgefuehrt sign is fully shown.
        stuka.transform.position = new Vector3(0, 300, 600);
        Engine.Run(1);
        Assert.Equal(2, GlobalVar.globalZielErreicht);
        Assert.Equal(200, GlobalVar.globalPunkte);
        Assert.InRange(ausgefuehrt.color.a, 0.99f, 1f);
        // Three more seconds load no scene, so a reached goal alone does not return to Hangar.
        Engine.Run(3);
        Assert.Equal("", SceneManager.GetActiveScene().name);

        // y 2 at z -500 lies inside the carrier box, so the trigger sets landing and the
        // erfolgreich sign fades in while ausgefuehrt goes back to 0.
        stuka.transform.position = new Vector3(0, 2, -500);
        Engine.Run(0.04f);
        Assert.True(GlobalVar.globalLandung);
        FadesInThenGoesToHangar(erfolgreich);
        Assert.Equal(0, ausgefuehrt.color.a);
    }

    [Fact]
    public void LifeUnderThreeFailsToPageFiveAndChangesScene()
    {
        // Points are 70 when Level4 loads, and the failed mission returns to that value.
        GlobalVar.globalPunkte = 70;
        SceneManager.Register("Level4", () => { Mission(4); Story(4); });
        // After three seconds the level is loaded, and GlobalVar.globalZeit then reads 0.
        Engine.Run(3);
        SceneManager.LoadScene("Level4");
        Engine.Run(0.04f);
        Assert.Equal(0, GlobalVar.globalZeit);
        // Raising points to 90 and dropping life to 2 fails the mission: menu 5, next level stays
        // 4, and points go back to the 70 held at load.
        GlobalVar.globalPunkte = 90;
        GlobalVar.globalLeben = 2;
        Engine.Step();
        Assert.True(GlobalVar.globalMissionFehlgeschlagen);
        Assert.Equal(5, GlobalVar.globalMenu);
        Assert.Equal(4, GlobalVar.globalNextLevel);
        Assert.Equal(70, GlobalVar.globalPunkte);
        FadesInThenGoesToHangar(fehlgeschlagen);
    }

    [Fact]
    public void LeavingTheCarrierEndsTheLanding()
    {
        Mission(1);
        // The carrier is placed around the aircraft, so the trigger fires at once.
        Obj("Grafzeppelin", 0, 50, 0).AddComponent<BoxCollider>();
        Engine.Run(0.04f);
        Assert.True(GlobalVar.globalLandung);
        // Climbing 50 out of the box clears the landing flag.
        stuka.transform.position = new Vector3(0, 100, 0);
        Engine.Step();
        Assert.False(GlobalVar.globalLandung);
    }

    [Theory]
    [InlineData(2)] [InlineData(3)] [InlineData(4)] [InlineData(5)] [InlineData(6)] [InlineData(7)]
    [InlineData(8)] [InlineData(9)] [InlineData(10)] [InlineData(11)] [InlineData(12)]
    public void EachLevelsGoalSetsNextLevelAndPage(int level)
    {
        // Counters start at 3 before the scene exists, and the loop still needs its full count of
        // further changes, so the starting values alone don't meet the goal.
        GlobalVar.globalUntergang = 3;
        GlobalVar.globalZielObjekte = 3;
        Mission(level);
        Story(level);
        Engine.Step();
        // Level 11 needs six increments, level 12 ten, all others one.
        int needed = level == 11 ? 6 : level == 12 ? 10 : 1;
        for (int i = 1; i <= needed; i++)
        {
            Assert.Equal(0, GlobalVar.globalZielErreicht);
            // Goal per level: 4 needs 100 more points, 5 reaching z 700, 10 to 12 more
            // GlobalVar.globalZielObjekte, the rest more GlobalVar.globalUntergang.
            if (level == 4) GlobalVar.globalPunkte += 100;
            else if (level == 5) stuka.transform.position = new Vector3(0, 50, 700);
            else if (level >= 10) GlobalVar.globalZielObjekte++;
            else GlobalVar.globalUntergang++;
            Engine.Step();
        }
        // One extra step lets the story set the result.
        Engine.Step();
        Assert.Equal(1, GlobalVar.globalZielErreicht);
        Assert.True(GlobalVar.globalMissionErfolg);
        Assert.Equal(level + 1, GlobalVar.globalNextLevel);
        // Level 12 opens menu 7, others menu 4; level 5 ends at 300 points.
        Assert.Equal(level == 12 ? 7 : 4, GlobalVar.globalMenu);
        if (level == 5) Assert.Equal(300, GlobalVar.globalPunkte);
    }

    [Fact]
    public void ProfiSettingWidensFlakRange()
    {
        GlobalVar.globalOperationProfie = true;
        Mission(12);
        Story(12);
        Engine.Step();
        // With the profi flag, level 12 sets flak distance 900 and reload 50.
        Assert.Equal(900, GlobalVar.globalMisselFlackDistance);
        Assert.Equal(50, GlobalVar.globalMisselFlackLadezeit);
    }

    [Fact]
    public void TabShowsMenuPointingSelectsAndSpaceSwitchesViewOrScene()
    {
        MakeHand();
        SceneManager.Register("Level2", () => new GameObject("Level2Root"));
        var menu = Obj("ScrollMenu");
        var entries = new GameObject[4];
        for (int n = 1; n <= 3; n++)
        {
            // Entries 1 and 2 carry their own number and entry 3 carries 0, which later switches
            // back to the fly view.
            entries[n] = Button("Entry" + n, (n - 2) * 10, 0, 10);
            entries[n].AddComponent<CanvasScrollItemScript>().Set("nScrollMenu", n == 3 ? 0 : n);
            entries[n].transform.SetParent(menu.transform);
        }
        var camera = Obj("Camera");
        var fly = Obj("StukaFly"); var cockpit = Obj("StukaCockpit");
        var flyView = Obj("FlyView", 0, 5, -20); var cockpitView = Obj("CockpitView", 0, 1, 0);
        Add<CanvasScrollLevelControl>("LevelControl").Set("_scrollMenu", menu).Set("_goScene", "Level2").Set("_Gamera", camera)
            .Set("_GameraPositionFly", flyView).Set("_StukaFly", fly).Set("_CameraPositionCockpit", cockpitView).Set("_StukaCockpit", cockpit);
        var info = Label("Info");
        var infoMenu = Obj("InfoMenu");
        Add<CanvasScrollControl>("Control").Set("_menu", infoMenu).Set("_selectedItemInfo", info).Set("sGoScene", "Level2");
        // At start the menus and cockpit are hidden and the camera sits at the fly view.
        Engine.Step();
        Assert.False(menu.activeSelf || infoMenu.activeSelf || cockpit.activeSelf);
        Assert.True(camera.transform.position == flyView.transform.position);

        // Tab opens both menus and sets the scroll flag; holding the back button for 0.04 s closes
        // them.
        Key(KeyCode.Tab);
        Assert.True(menu.activeSelf && infoMenu.activeSelf && GlobalVar.globalViewScrollMenu);
        OVRInput.Press(OVRInput.Button.Back);
        Engine.Run(0.04f);
        OVRInput.Release(OVRInput.Button.Back);
        Assert.False(menu.activeSelf || infoMenu.activeSelf);
        Key(KeyCode.Tab);
        // Pointing at entry 1 selects 1; Space then switches to the cockpit view and hides the
        // menu.
        PointAt(entries[1]);
        Engine.Step();
        Assert.Equal(1, GlobalVar.globalScrollMenu);
        Key(KeyCode.Space);
        Assert.True(cockpit.activeSelf && !fly.activeSelf && !menu.activeSelf);
        Assert.True(camera.transform.position == cockpitView.transform.position);
        Assert.Equal("Selected 1", info.text);

        // Opens the menu with Tab, points at an entry and confirms with Space.
        void Choose(GameObject entry)
        {
            Key(KeyCode.Tab);
            PointAt(entry);
            Engine.Step();
            Key(KeyCode.Space);
        }
        // Value 0 returns to the fly view; value 2 loads the Level2 scene.
        Choose(entries[3]);
        Assert.True(fly.activeSelf && !cockpit.activeSelf);
        Assert.True(camera.transform.position == flyView.transform.position);
        Assert.Equal("Selected 0", info.text);

        Choose(entries[2]);
        Assert.Equal("Selected 2", info.text);
        Assert.Equal("Level2", SceneManager.GetActiveScene().name);
    }
}
