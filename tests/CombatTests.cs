/*
 * Runs the player's guns, missiles, targets and flak through the simulated engine, then checks the
 * GlobalVar counters, slider values, textures and clone counts that result. Gun builds a
 * KanoneScript with an inactive missile template, Target sets a target script's optional fields by
 * reflection, and Flak builds a flak script with its own shot template. Fire and Key press Space;
 * Fire then lets 0.1 s of simulated time pass after each press. Count reads the Engine's private
 * object list, so clones that are inactive or hidden from GameObject.Find are counted too.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CombatTests : GameTest
{
    /// <summary>
    /// Given as hCam to each script built by Target that declares that field.
    /// </summary>
    readonly Camera cam = Obj("Camera", 0, 10, -10).AddComponent<Camera>();
    /// <summary>
    /// Inactive explosion template shared by the targets; the tests count its
    /// "TargetExplosion(Clone)" copies to see how many targets were destroyed.
    /// </summary>
    readonly GameObject targetExplosion = Obj("TargetExplosion", active: false);
    /// <summary>
    /// Inactive score-popup template; each scoring destruction below adds one "Punkte(Clone)".
    /// </summary>
    readonly GameObject punkte = Obj("Punkte", active: false);

    // The player's gun at (x, y, 0), firing its inactive missile template along +z.
    static KanoneScript Gun(float x = 0, float y = 5, int mask = 0)
    {
        // The template stays inactive, so only its clones fly, and GameObject.Find no longer sees
        // "Missel" after a shot.
        var missile = Obj("Missel", active: false);
        // Gravity is off, so the missile keeps the gun's height on its way to targets at height 5.
        missile.AddComponent<Rigidbody>().useGravity = false;
        missile.AddComponent<BoxCollider>();
        var script = missile.AddComponent<MisselScript>();
        // The tests pair 1 << 8 with a target on layer 8; a collider on a layer outside this mask
        // is flown through with no explosion.
        script.hPlayerMask = mask;
        // Explosion and splash templates are inactive too; the tests look for their "(Clone)"
        // copies.
        script.hExplosion = Obj("Explosion", active: false);
        script.hTrefferWasser = Obj("Splash", active: false);
        var gun = Obj("Kanone", x, y, 0);
        gun.AddComponent<AudioSource>();
        // Set writes private fields by name and returns the script, so the calls chain and the gun
        // script comes back to the caller.
        return gun.AddComponent<KanoneScript>().Set("hMissel", missile).Set("ps", gun.AddComponent<ParticleSystem>());
    }

    /// <summary>
    /// Each shot is a one-step Space press plus 0.1 s, which is long enough for a missile to reach
    /// a target at z = 40, as the first test shows.
    /// </summary>
    static void Fire(int shots)
    {
        for (int i = 0; i < shots; i++) { Key(KeyCode.Space); Engine.Run(0.1f); }
    }

    /// <summary>
    /// Target serves script types that declare different fields. A field is written only when
    /// GetField finds it, public or not, so a type without it is skipped instead of failing.
    /// </summary>
    static void SetIf(Component c, string field, object value)
    {
        if (c.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public) != null) c.Set(field, value);
    }

    // A target in front of the gun at x, laid out with its health bar, fires, sounds and templates.
    T Target<T>(string name, float x, float z = 40, float factor = 0) where T : MonoBehaviour
    {
        // Targets sit at height 5, in line with the default gun height, directly ahead of a gun at
        // the same x.
        var go = Obj(name, x, 5, z);
        go.AddComponent<MeshRenderer>();
        // The 4 × 4 × 12 box around z = 40 spans z 34 to 46 across the missile's path along +z.
        go.AddComponent<BoxCollider>().size = new Vector3(4, 4, 12);
        // The slider starts full at 100. SliderOf finds it again through the name prefix.
        var slider = Add<Slider>(name + "Slider");
        slider.maxValue = 100;
        slider.value = 100;
        var script = go.AddComponent<T>();
        // Two inactive emitters at height 7, parented to the target; later tests check that hFire1
        // or hFire2 plays once the target is damaged.
        foreach (var fire in new[] { "hFire1", "hFire2" })
        {
            var emitter = Obj(name + fire, x, 7, z, active: false);
            emitter.transform.SetParent(go.transform);
            SetIf(script, fire, emitter.AddComponent<ParticleSystem>());
        }
        SetIf(script, "hCam", cam);
        // Each Add call makes a new object, so the two audio fields below get separate sources
        // even though the names match.
        SetIf(script, "hProgressbar", Add<Canvas>(name + "Bar"));
        SetIf(script, "hSlider", slider);
        SetIf(script, "hTextureDestroy", Tex(name + "Destroyed"));
        SetIf(script, "hExplosion", targetExplosion);
        SetIf(script, "hPunkte", punkte);
        SetIf(script, "hFoam", Obj(name + "Foam"));
        SetIf(script, "aUntergangSource", Add<AudioSource>(name + "Sound"));
        SetIf(script, "aAbschussSource", Add<AudioSource>(name + "Sound"));
        // Written only when positive, otherwise the script keeps its own value. With 25, three
        // hits leave 100 − 3 × 25 = 25 on the slider.
        if (factor > 0) script.Set("nTrefferFaktor", factor);
        return script;
    }

    static Slider SliderOf(string name) => GameObject.Find(name + "Slider").GetComponent<Slider>();
    // Counts the live objects of that name, inactive ones too.
    static int Count(string name) =>
        ((System.Collections.Generic.List<GameObject>)typeof(Engine).GetField("objects", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
        .FindAll(o => o.name == name).Count;

    [Fact]
    public void SpaceFiresMissileThatFliesAndScoresOneOnHit()
    {
        // The missile's mask and the target's layer 8 have to match for the hit to score.
        Gun(mask: 1 << 8);
        var ziel = Obj("Ziel", 0, 5, 40);
        ziel.layer = 8;
        ziel.AddComponent<BoxCollider>().size = new Vector3(4, 4, 12);
        // Space must not fire while the scroll menu is open, so the shot counter stays 0.
        GlobalVar.globalViewScrollMenu = true;
        Key(KeyCode.Space);
        Assert.Equal(0, GlobalVar.globalSchuss);
        GlobalVar.globalViewScrollMenu = false;
        Key(KeyCode.Space);
        Assert.Equal(1, GlobalVar.globalSchuss);
        // Firing instantiates the template, so the flying missile carries the "(Clone)" suffix.
        var clone = GameObject.Find("Missel(Clone)");
        Assert.NotNull(clone);
        Assert.Null(GameObject.Find("Missel"));
        // One step takes the clone to (0, 5, 10), straight ahead of the gun at (0, 5, 0).
        Engine.Step();
        Assert.True(clone.transform.position == new Vector3(0, 5, 10));
        Engine.Run(0.1f);
        Assert.NotNull(GameObject.Find("Explosion(Clone)"));
        Assert.Equal(1, GlobalVar.globalPunkte);
        // After the hit the missile stays where it stopped. Within four more seconds the missile
        // and its explosion are both removed.
        var stopped = clone.transform.position;
        Engine.Run(0.5f);
        Assert.True(clone.transform.position == stopped);
        Engine.Run(4);
        Assert.True(clone == null);
        Assert.Null(GameObject.Find("Explosion(Clone)"));
    }

    [Fact]
    public void NamedObjectsExplodeWithoutPoint()
    {
        Gun(mask: 1 << 8);
        var ziel = Obj("rotersand", 0, 5, 40);
        ziel.layer = 8;
        ziel.AddComponent<BoxCollider>().size = new Vector3(4, 4, 12);
        // The same collider is renamed before each shot. Each of these four names gives an
        // explosion but no point: four shots, four explosion clones, score 0.
        foreach (var name in new[] { "rotersand", "Grafzeppelin", "schwabenland", "u1" })
        {
            ziel.name = name;
            Fire(1);
        }
        Assert.Equal(4, Count("Explosion(Clone)"));
        Assert.Equal(0, GlobalVar.globalPunkte);
    }

    [Fact]
    public void HitWithoutMaskColliderInReachDoesNothing()
    {
        Gun(mask: 1 << 8);
        // The collider is on the default layer 0, outside the 1 << 8 mask, so the missile passes
        // it and is beyond z = 60 after half a second.
        Obj("Ziel", 0, 5, 40).AddComponent<BoxCollider>().size = new Vector3(4, 4, 12);
        Fire(1);
        Engine.Run(0.5f);
        Assert.Null(GameObject.Find("Explosion(Clone)"));
        Assert.Equal(0, GlobalVar.globalPunkte);
        Assert.True(GameObject.Find("Missel(Clone)").transform.position.z > 60);
    }

    [Fact]
    public void MissileUnderHeightOneSplashes()
    {
        // The gun is below height 1. The first step turns the shot into a splash at height 0.2,
        // the missile stays at z = 10, and the splash is gone within 2 s.
        Gun(y: 0.5f);
        Key(KeyCode.Space);
        Engine.Step();
        var splash = GameObject.Find("Splash(Clone)");
        Assert.True(splash.transform.position == new Vector3(0, 0.2f, 10));
        Engine.Run(0.5f);
        Assert.Equal(10, GameObject.Find("Missel(Clone)").transform.position.z);
        Assert.Equal(1, Count("Splash(Clone)"));
        Engine.Run(2);
        Assert.Null(GameObject.Find("Splash(Clone)"));
    }

    [Fact]
    public void GroundTargetsLoseLifePerHitThenExplodeScoreCountAndGo()
    {
        // One gun per column at x = −20, 0 and 20, so each Space press fires at all three targets
        // at once.
        Gun(-20); Gun(0); Gun(20);
        var barrak = Target<BarrakScript>("Barrak", -20);
        Target<KranScript>("Kran", 0);
        Target<SiloScript>("Silo", 20);
        Fire(1);
        // One hit costs the barrack 20 and the crane and silo 10 each. After four hits the barrack
        // is at 100 − 4 × 20 = 20 and shows its destroyed texture; the fifth hit removes it.
        Assert.Equal(80, SliderOf("Barrak").value);
        Assert.Equal(90, SliderOf("Kran").value);
        Assert.Equal(90, SliderOf("Silo").value);
        Fire(3);
        Assert.Equal(20, SliderOf("Barrak").value);
        Assert.Equal("BarrakDestroyed", barrak.GetComponent<Renderer>().material.mainTexture.name);
        Fire(1);
        Assert.True(barrak == null);
        // The barrack is worth 10. Crane and silo fall during the next six rounds and bring the
        // total to 110 and the destroyed-target count to 3.
        Assert.Equal(10, GlobalVar.globalPunkte);
        Assert.Equal(1, GlobalVar.globalZielObjekte);
        Assert.Equal(1, Count("Punkte(Clone)"));
        Assert.Equal(1, Count("TargetExplosion(Clone)"));
        Fire(6);
        Assert.Null(GameObject.Find("Kran"));
        Assert.Null(GameObject.Find("Silo"));
        Assert.Equal(110, GlobalVar.globalPunkte);
        Assert.Equal(3, GlobalVar.globalZielObjekte);
        // Explosion and score clones remove themselves within 8 s.
        Engine.Run(8);
        Assert.Equal(0, Count("TargetExplosion(Clone)") + Count("Punkte(Clone)"));
    }

    [Fact]
    public void ShipsBurnSinkOnceWithTheirPointsAndGoDeepDown()
    {
        // Five ship types with hit factor 25; the next line gives each its own gun at the same x.
        var ships = new MonoBehaviour[]
        {
            Target<FletcherMainScript>("Fletcher", -40, factor: 25), Target<FrachterKleinScript>("FrachterKlein", -20, factor: 25),
            Target<FrachterMainScript>("FrachterMain", 0, factor: 25), Target<POWMainScript>("POW", 20, factor: 25),
            Target<DockScript>("Dock", 40, factor: 25),
        };
        foreach (var ship in ships) Gun(ship.transform.position.x);
        // Three hits leave each slider at 25 and start hFire1, with no explosion and no points
        // yet.
        Fire(3);
        Assert.All(ships, s => Assert.Equal(25, Field<Slider>(s, "hSlider").value));
        Assert.All(ships, s => Assert.True(Field<ParticleSystem>(s, "hFire1").isPlaying));
        Assert.Equal(0, Count("TargetExplosion(Clone)"));
        Assert.Equal(0, GlobalVar.globalPunkte);
        // Two more hits sink each ship: a texture name ending in "Destroyed", one explosion and
        // one score clone each, the sink counter at 5 and the progress bar hidden.
        Fire(2);
        Assert.All(ships, s => Assert.Equal("Destroyed", s.GetComponent<Renderer>().material.mainTexture.name[^9..]));
        Assert.Equal(5, Count("TargetExplosion(Clone)"));
        // The five ships' points add up to 1200. A second later the total is still 1200, so
        // sinking does not add points again.
        Assert.Equal(300 + 100 + 100 + 500 + 200, GlobalVar.globalPunkte);
        Assert.Equal(5, GlobalVar.globalUntergang);
        Assert.Equal(5, Count("Punkte(Clone)"));
        Assert.All(ships, s => Assert.False(Field<Canvas>(s, "hProgressbar").gameObject.activeSelf));
        // Sinking lowers the ship by about 1.5 units in one second.
        float y = ships[0].transform.position.y;
        Engine.Run(1);
        Assert.InRange(ships[0].transform.position.y, y - 1.51f, y - 1.49f);
        Assert.Equal(1200, GlobalVar.globalPunkte);
        // After 51 s FrachterKlein is gone while Fletcher and FrachterMain remain. After 106 s all
        // five are removed, and the sink counter has not moved.
        Engine.Run(50);
        Assert.True(ships[1] == null);
        Assert.True(ships[0] && ships[2]);
        Engine.Run(55);
        Assert.All(ships, s => Assert.True(s == null));
        Assert.Equal(5, GlobalVar.globalUntergang);
    }

    [Fact]
    public void AircraftAreShotDownOnceFallAndAreRemoved()
    {
        // bImFlug is set on the bomber; the fighter keeps its own hit factor.
        var bomber = Target<BomberScript>("Bomber", -10, factor: 25).Set("bImFlug", true);
        var fighter = Target<USFighterScript>("Fighter", 10);
        Gun(-10); Gun(10);
        // Three hits: the fighter burns and shows its destroyed texture, the bomber's second fire
        // plays, and no kill is counted yet.
        Fire(3);
        Assert.True(Field<ParticleSystem>(fighter, "hFire1").isPlaying);
        Assert.Equal("FighterDestroyed", fighter.GetComponent<Renderer>().material.mainTexture.name);
        Assert.True(Field<ParticleSystem>(bomber, "hFire2").isPlaying);
        Assert.Equal(0, GlobalVar.globalAbschuss);
        // Three more hits down both: two kills, 500 points, one destroyed target, one score clone
        // each, and both below height 5 as they fall.
        Fire(3);
        Assert.Equal(2, GlobalVar.globalAbschuss);
        Assert.Equal(500, GlobalVar.globalPunkte);
        Assert.Equal(1, GlobalVar.globalZielObjekte);
        Assert.Equal(2, Count("Punkte(Clone)"));
        Assert.True(bomber.transform.position.y < 5 && fighter.transform.position.y < 5);
        // Within 3 s both are removed, and the counters stay as they were while they fall.
        Engine.Run(3);
        Assert.True(bomber == null && fighter == null);
        Assert.Equal(2, GlobalVar.globalAbschuss);
        Assert.Equal(500, GlobalVar.globalPunkte);
    }

    // A flak gun at the origin aiming at the player; its missiles are clones of an inactive template.
    T Flak<T>(GameObject player, float y = 0) where T : MonoBehaviour
    {
        // The shot template gets the player transform and an inactive explosion template before
        // any clone is made.
        var shot = Obj("FlakMissel", active: false);
        shot.AddComponent<FlagMisselScript>().Set("hFlieger", player.transform).Set("hExplosion", Obj("FlakExplosion", active: false));
        var flak = Obj("Flak", 0, y, 0);
        var script = flak.AddComponent<T>().Set("hFlieger", player.transform).Set("pSchuss", flak.AddComponent<ParticleSystem>()).Set("hMissel", shot);
        return script;
    }

    [Fact]
    public void FlakInRangeTurnsToPlayerFiresEveryLadezeitPlusOneFramesAndHits()
    {
        // The player is 100 units along +x. Within 2 s the flak turns to yaw 90 without firing,
        // then fires on the next step.
        var player = Obj("Stuka", 100, 0, 0);
        var flak = Flak<FlakScript>(player);
        Engine.Run(2);
        Assert.InRange(flak.transform.eulerAngles.y, 89.9f, 90.1f);
        Assert.Equal(0, Count("FlakMissel(Clone)"));
        Engine.Step();
        Assert.Equal(1, Count("FlakMissel(Clone)"));
        Assert.True(Field<ParticleSystem>(flak, "pSchuss").isPlaying);
        // Within 0.3 s the shot reaches the player, counting one hit and one flak explosion.
        Engine.Run(0.3f);
        Assert.Equal(1, GlobalVar.globalTreffer);
        Assert.Equal(1, Count("FlakExplosion(Clone)"));
        // The shot has cleared 2 s after firing, and the next one leaves one step later.
        Engine.Run(1.7f);
        Assert.Equal(0, Count("FlakMissel(Clone)"));
        Engine.Step();
        Assert.Equal(1, Count("FlakMissel(Clone)"));
    }

    [Fact]
    public void FlakOutOfRangeHoldsFire()
    {
        // At 450 units away the flak fires nothing for 5 s.
        var player = Obj("Stuka", 0, 0, 450);
        Flak<FlakScript>(player);
        Engine.Run(5);
        Assert.Equal(0, Count("FlakMissel(Clone)"));
    }

    [Fact]
    public void EveryThirdFlakHitCostsALife()
    {
        // Reload shortened to 4. Life is still 50 after two hits and 49 after the third, which
        // also sets the reduction counter back to 0.
        GlobalVar.globalMisselFlackLadezeit = 4;
        Flak<FlakScript>(Obj("Stuka", 0, 0, 100));
        while (GlobalVar.globalTreffer < 2) Engine.Step();
        Assert.Equal(50, GlobalVar.globalLeben);
        while (GlobalVar.globalTreffer < 3) Engine.Step();
        Assert.Equal(49, GlobalVar.globalLeben);
        Assert.Equal(0, GlobalVar.globalMisselTrefferReduz);
    }

    [Fact]
    public void FlakFliegerReadsRangeAtStartAndGoesUnderHeightTen()
    {
        // Flak at height 20 with the player 250 units away on z.
        var player = Obj("Stuka", 0, 20, 250);
        var flak = Flak<FlakFliegerScript>(player, 20);
        Engine.Step();
        // The reload is raised only after the first step, yet a shot still leaves within 1.1 s.
        GlobalVar.globalMisselFliegerFlakLadezeit = 1000;
        Engine.Run(1.1f);
        Assert.Equal(1, Count("FlakMissel(Clone)"));
        // Dropped below height 10, the flak is destroyed on the next step.
        flak.transform.position = new Vector3(0, 9, 0);
        Engine.Step();
        Assert.True(flak == null);
    }

    [Fact]
    public void FlakPortIsDestroyedForTwoHundred()
    {
        // Target sets the common fields, and the flak fields are added here with the player far
        // off at z = 1000. Factor 50 takes the port down in two hits, for 200 points and one score
        // clone.
        var port = Target<FlakPortScript>("FlakPort", 0, factor: 50);
        port.Set("hFlieger", Obj("Stuka", 0, 0, 1000).transform).Set("pSchuss", port.gameObject.AddComponent<ParticleSystem>())
            .Set("hMissel", Obj("FlakMissel", active: false));
        Gun();
        Fire(2);
        Assert.True(port == null);
        Assert.Equal(200, GlobalVar.globalPunkte);
        Assert.Equal(1, Count("Punkte(Clone)"));
    }

    [Fact]
    public void ExplosionsPlayWhenActivatedRestartParticlesAndPickOneOfFourClips()
    {
        // For each explosion type, the clone of an inactive template is silent until activated,
        // then plays, while the template stays silent.
        var sounds = new System.Type[] { typeof(ExplosionScript), typeof(FlakExplosionScript), typeof(FlugExplosionScript), typeof(ShipExplosionScript), typeof(SiloExplosionScript) };
        foreach (var type in sounds)
        {
            var template = Obj(type.Name, active: false);
            ((MonoBehaviour)template.AddComponent(type)).Set("aExplosionSource", template.AddComponent<AudioSource>());
            var clone = Object.Instantiate(template, Vector3.zero, Quaternion.identity);
            Engine.Step();
            Assert.False(clone.GetComponent<AudioSource>().isPlaying);
            clone.SetActive(true);
            Engine.Step();
            Assert.True(clone.GetComponent<AudioSource>().isPlaying);
            Assert.False(template.GetComponent<AudioSource>().isPlaying);
        }

        // The particle system is already playing before the script starts, and it is still playing
        // after the first step.
        var treffer = Obj("Treffer");
        var particles = treffer.AddComponent<ParticleSystem>();
        particles.Play();
        treffer.AddComponent<TrefferExplosionScript>().Set("ps", particles);
        var clips = new AudioClip[4];
        var flack = Obj("TrefferFlack", 0, 3, 0).AddComponent<TrefferFlackScript>().Set("pTreffer", Add<ParticleSystem>("FlackParticles"));
        // Four separate clips. The temporary "One shot audio" object at the flak's position plays
        // one of them and is gone after 1.1 s.
        for (int i = 0; i < 4; i++) flack.Set("aExplosionSound" + i, clips[i] = AudioClip.Create("Clip" + i, 44100, 1, 44100, false));
        Engine.Step();
        Assert.True(particles.isPlaying);
        Assert.True(Field<ParticleSystem>(flack, "pTreffer").isPlaying);
        var oneShot = GameObject.Find("One shot audio").GetComponent<AudioSource>();
        Assert.Contains(oneShot.clip, clips);
        Assert.True(oneShot.isPlaying && oneShot.transform.position == new Vector3(0, 3, 0));
        Engine.Run(1.1f);
        Assert.Null(GameObject.Find("One shot audio"));
    }
}
