/*
 * Builds a flight-controlled aircraft and the HUD, camera, texture and unit scripts around it. The
 * tests drive them with keys, simulated controller input and GlobalVar flags, then check forces,
 * angles, texts and counters after fixed steps or runs of simulated time. Aircraft connects a
 * MyFlightControl to its Rigidbody, input script, rudder, elevator and two sounds, and keeps those
 * parts in fields so the assertions can read them. TurnRate builds a new aircraft for one
 * controller and tilt and returns its yaw rate. Tests that compare two rates call Engine.Reset
 * between the calls so the second aircraft flies alone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FlightTests : GameTest
{
    /// <summary>
    /// Overwritten by each Aircraft call, so they refer to the last aircraft built.
    /// </summary>
    GameObject ruder, leitwerk;
    AudioSource motor, sturz;

    MyFlightControl Aircraft(float x = 0, float y = 100)
    {
        var stuka = Obj("Stuka", x, y, 0);
        var body = stuka.AddComponent<Rigidbody>();
        var input = stuka.AddComponent<MyInputControl>();
        ruder = Obj("Ruder");
        ruder.transform.SetParent(stuka.transform);
        leitwerk = Obj("Leitwerk");
        leitwerk.transform.SetParent(stuka.transform);
        motor = stuka.AddComponent<AudioSource>();
        sturz = Add<AudioSource>("Sturzflug");
        return stuka.AddComponent<MyFlightControl>().Set("MotorSound", motor).Set("SturzflugSound", sturz).Set("hRuder", ruder)
            .Set("hLeitwerk", leitwerk).Set("myInputControl", input).Set("FlightModel", body);
    }

    /// <summary>
    /// Maps Unity's 0..360 euler angles to −180..180, for example 358 to −2, so pitch signs can be
    /// compared.
    /// </summary>
    static float Signed(float angle) => angle > 180 ? angle - 360 : angle;

    [Fact]
    public void ArrowKeysTurnAndPitchEngineRudderElevatorAndSoundsFollow()
    {
        var flight = Aircraft();
        var body = flight.GetComponent<Rigidbody>();
        // Right plus Down for one second: yaw rate above 0, pitch below −1 degree (nose up in
        // Unity's x convention), engine force about 1.5, and speed above 10.
        Input.Press(KeyCode.RightArrow);
        Input.Press(KeyCode.DownArrow);
        Engine.Run(1);
        Assert.True(body.angularVelocity.y > 0);
        Assert.True(Signed(flight.transform.eulerAngles.x) < -1);
        Assert.InRange(Field<float>(flight, "EngineForce"), 1.45f, 1.55f);
        // The rudder's z angle is −2 times hTurn on its fixed −90, −90 base. It is no longer at
        // rest, and neither is the elevator.
        Assert.True(ruder.transform.localRotation == Quaternion.Euler(-90, -90, -2 * Field<float>(flight, "hTurn")));
        Assert.False(ruder.transform.localRotation == Quaternion.Euler(-90, -90, 0));
        Assert.False(leitwerk.transform.localRotation == Quaternion.Euler(-90, 180, 90));
        Assert.True(motor.pitch > 0.9f);
        // The motor pitch rises above 0.9, and the dive sound's volume goes below 0 in this
        // climbing turn.
        Assert.True(sturz.volume < 0);
        Assert.True(body.velocity.magnitude > 10);
    }

    [Fact]
    public void LiftFadesWithHeight()
    {
        // One step at heights 0 and 300: the high aircraft gains about 0.02 less vertical speed,
        // reaching about −0.196.
        var low = Aircraft(0, 0).GetComponent<Rigidbody>();
        var high = Aircraft(500, 300).GetComponent<Rigidbody>();
        Engine.Step();
        Assert.InRange(low.velocity.y - high.velocity.y, 0.0199f, 0.0201f);
        Assert.InRange(high.velocity.y, -0.197f, -0.195f);
    }

    [Fact]
    public void ThrustIsTwoPercentAfterFailedMission()
    {
        var body = Aircraft().GetComponent<Rigidbody>();
        // One step gives 0.6 forward speed. After a failed mission the same step gives 0.012, that
        // is 0.6 × 2 %.
        Engine.Step();
        Assert.InRange(body.velocity.z, 0.599f, 0.601f);
        body.velocity = Vector3.zero;
        GlobalVar.globalMissionFehlgeschlagen = true;
        Engine.Step();
        Assert.InRange(body.velocity.z, 0.0119f, 0.0121f);
    }

    [Fact]
    public void ForwardKeyIsIgnoredUntilTheAircraftLeavesTheGround()
    {
        var flight = Aircraft();
        // While the aircraft's collider rests on the deck, Up is ignored and hMove.y stays 0. Once
        // the deck is moved away, hMove.y rises above 0.3 and the nose pitches down (positive x).
        flight.gameObject.AddComponent<BoxCollider>();
        var deck = Obj("Deck", 0, 100, 0).AddComponent<BoxCollider>();
        deck.size = new Vector3(50, 20, 50);
        Input.Press(KeyCode.UpArrow);
        Engine.Run(0.5f);
        Assert.Equal(0f, Field<Vector2>(flight, "hMove").y);
        deck.transform.position = new Vector3(0, -1000, 0);
        Engine.Run(0.5f);
        Assert.True(Field<Vector2>(flight, "hMove").y > 0.3f);
        Assert.True(Signed(flight.transform.eulerAngles.x) > 1);
    }

    /// <summary>
    /// Rolls the controller tilt degrees about z and returns the aircraft's yaw rate after the
    /// given seconds.
    /// </summary>
    float TurnRate(OVRInput.Controller controller, float tilt, float seconds = 0.3f)
    {
        var body = Aircraft().GetComponent<Rigidbody>();
        OVRInput.Connect(controller);
        OVRInput.SetRotation(controller, Quaternion.Euler(0, 0, tilt));
        Engine.Run(seconds);
        return body.angularVelocity.y;
    }

    [Fact]
    public void TouchTiltSteersAndInvertedControlReversesIt()
    {
        // By default a 90-degree roll gives a negative yaw rate below −0.5. With
        // globalOperationSteuerung set, the same roll gives a positive rate.
        Assert.True(TurnRate(OVRInput.Controller.RTouch, 90) < -0.5f);
        Engine.Reset();
        GlobalVar.globalOperationSteuerung = true;
        Assert.True(TurnRate(OVRInput.Controller.RTouch, 90) > 0.5f);
    }

    [Fact]
    public void ProfiSteersHarder()
    {
        // Both rates are negative, so passing means the profi rate is more than 1.3 times the
        // normal rate in size.
        float normal = TurnRate(OVRInput.Controller.RTouch, 90);
        Engine.Reset();
        GlobalVar.globalOperationProfie = true;
        Assert.True(TurnRate(OVRInput.Controller.RTouch, 90) < normal * 1.3f);
    }

    [Fact]
    public void TouchDeadZoneIsWiderThanTheRemotes()
    {
        // A 1-degree roll stays inside the Touch dead zone and gives no turn, while the tracked
        // remote already turns on it.
        Assert.Equal(0f, TurnRate(OVRInput.Controller.RTouch, 1));
        Engine.Reset();
        Assert.NotEqual(0f, TurnRate(OVRInput.Controller.RTrackedRemote, 1));
    }

    [Fact]
    public void CamerasRigWaterAndPropellerFollowTurnAndSpin()
    {
        // The center eye looks 90 degrees to the right. After one step the player faces about 90.7
        // degrees, and the rig has moved from x = 10 to 6.
        var eye = Obj("CenterEye");
        eye.transform.localEulerAngles = new Vector3(0, 90, 0);
        var rig = Obj("Rig", 10, 0, 0);
        var player = Obj("Player");
        player.AddComponent<Rigidbody>().useGravity = false;
        var playerScript = player.AddComponent<PlayerScript>();
        playerScript.centerEye = eye;
        playerScript.ovrCameraRig = rig;

        // Target at x = 100 with yaw 90. After one step the follow camera is a tenth of the way
        // there in position (10 of 100) and in yaw (9 of 90). It is near 90 after another 0.98 s.
        var target = Obj("Target", 100, 0, 0);
        target.transform.rotation = Quaternion.Euler(30, 90, 0);
        var follow = Add<FollowTargetCamera>("FollowCam");
        follow.Target = target.transform;
        var look = Add<LookAtTargetController>("LookCam", 0, 0, -10);
        look.Target = target.transform;
        look.smooth = false;
        // The water takes the flyer's x and z at height 0: (5, 0, 7).
        var water = Add<WaterFollowScript>("Water");
        water.Target = Obj("Flieger", 5, 50, 7).transform;
        var propeller = Add<PropellerScript>("Propeller");
        OVRInput.Connect(OVRInput.Controller.RTouch);
        // The touchpad axis shows up as playerScript.joystick (0.5, −1, 0).
        OVRInput.SetAxis(OVRInput.Axis2D.PrimaryTouchpad, new Vector2(0.5f, -1));

        Engine.Step();
        Assert.True(playerScript.joystick == new Vector3(0.5f, -1, 0));
        Assert.InRange(player.transform.eulerAngles.y, 90.6f, 90.8f);
        Assert.InRange(rig.transform.position.x, 5.99f, 6.01f);
        Assert.InRange(follow.transform.position.x, 9.99f, 10.01f);
        Assert.InRange(follow.transform.eulerAngles.y, 8.9f, 9.1f);
        Assert.InRange(look.transform.eulerAngles.y, 84.2f, 84.4f);
        Assert.True(water.transform.position == new Vector3(5, 0, 7));
        Engine.Run(0.98f);
        Assert.InRange(propeller.transform.eulerAngles.y, 39.9f, 40.1f);
        Assert.InRange(follow.transform.eulerAngles.y, 89f, 90.1f);
    }

    [Fact]
    public void HeightWarningsCostLifeLandingShowsGreenAndTextsFollow()
    {
        // Height 1 and a 20-degree pitch. After one step the horizon reads 19 to 20, the red level
        // and cockpit signs are on, the warning plays at 0.8, and life has a maximum of 50.
        var stuka = Obj("Stuka", 35, 1, 70);
        var body = stuka.AddComponent<Rigidbody>();
        body.isKinematic = true;
        var slider = Add<Slider>("Life");
        var signs = new Image[4];
        for (int i = 0; i < 4; i++) signs[i] = Add<Image>("Sign" + i);
        var sound = Add<AudioSource>("Warning");
        Add<HUDScreenScript>("Screen").Set("hFlightModel", body).Set("hSlider", slider).Set("hSignalLevelGreen", signs[0])
            .Set("hSignalLevelRed", signs[1]).Set("hSignalCockpitGreen", signs[2]).Set("hSignalCockpitRed", signs[3]).Set("aSignalSound", sound);
        var schuss = Label(); var hoehe = Label(); var score = Label(); var plus = Label(); var level = Label();
        Add<HUDCockpitScript>("Cockpit").Set("sScore", score).Set("sSchuss", schuss).Set("sHoehe", hoehe)
            .Set("iKompass", Add<RectTransform>("Kompass")).Set("iHozizont", Add<RectTransform>("Horizont"));
        Add<HUDLevelScript>("Level").Set("sScore", Label()).Set("sPlusScore", plus).Set("sSchuss", Label()).Set("sHoehe", Label())
            .Set("sLevel", level).Set("iKompass", Add<RectTransform>("Kompass2"));
        var marks = new[] { Add<RectTransform>("MapStuka"), Add<RectTransform>("MapGZ"), Add<RectTransform>("MapZiel") };
        // The map marks are the world x and z times 2/7: Stuka (35, 70) to (10, 20), zeppelin (7,
        // 14) to (2, 4), target (−70, 0) to (−20, 0).
        Add<MapPositionScript>("Map").Set("hStuka", stuka).Set("iStuka", marks[0]).Set("hGrafzeppelin", Obj("Grafzeppelin", 7, 0, 14))
            .Set("iGrafzeppelin", marks[1]).Set("hZielObjekt", Obj("Ziel", -70, 0, 0)).Set("iZielObjekt", marks[2]);

        GlobalVar.globalPunkte = 260;
        stuka.transform.rotation = Quaternion.Euler(20, 0, 0);
        Engine.Step();
        Assert.InRange(GlobalVar.globalHorizontX, 19, 20);
        // With no points gained since the start, the gain text is empty.
        Assert.Equal("", plus.text);
        Assert.Equal(50, slider.maxValue);
        Assert.True(signs[1].enabled && signs[3].enabled && !signs[0].enabled);
        Assert.Equal(0.8f, sound.volume);
        Assert.Equal("1", hoehe.text);
        Assert.Equal("1", level.text);
        Assert.True(marks[0].anchoredPosition == new Vector2(10, 20));
        Assert.True(marks[1].anchoredPosition == new Vector2(2, 4));
        Assert.True(marks[2].anchoredPosition == new Vector2(-20, 0));
        // Flying too low costs 10 life over about 2 s, and the slider follows. At height 301, too
        // high, another 10 is lost.
        Engine.Run(2.02f);
        Assert.Equal(40, GlobalVar.globalLeben);
        Assert.Equal(40, slider.value);

        stuka.transform.position = new Vector3(0, 301, 0);
        Engine.Run(2.02f);
        Assert.Equal(30, GlobalVar.globalLeben);

        // While landing at height 100 the green signs light, the warning is muted, and the texts
        // show 7 shots, height 100, score 310 and "+ 50". Life then holds for 3 s.
        stuka.transform.position = new Vector3(0, 100, 0);
        GlobalVar.globalLandung = true;
        GlobalVar.globalSchuss = 7;
        GlobalVar.globalPunkte += 50;
        Engine.Step();
        Assert.True(signs[0].enabled && signs[2].enabled && !signs[1].enabled);
        Assert.Equal(0f, sound.volume);
        Assert.Equal("7", schuss.text);
        Assert.Equal("100", hoehe.text);
        Assert.Equal("310", score.text);
        Assert.Equal("+ 50", plus.text);
        Engine.Run(3);
        Assert.Equal(30, GlobalVar.globalLeben);
    }

    [Fact]
    public void StartTextureDamagedTextureFireAndExplosionOnFailure()
    {
        // Texture index 3 picks T3 at the start.
        GlobalVar.globalTexture = 3;
        var model = Obj("StukaModel");
        model.AddComponent<MeshRenderer>();
        var start = model.AddComponent<StukaStartTextureScript>();
        var change = model.AddComponent<StukaTextureChangeScript>();
        var textures = new Texture2D[8];
        var damaged = new Texture2D[8];
        for (int i = 1; i <= 7; i++)
        {
            start.Set("hTexture" + i, textures[i] = Tex("T" + i));
            change.Set("hTextureDestroy" + i, damaged[i] = Tex("D" + i));
        }
        var fire = Obj("Fire", active: false).AddComponent<ParticleSystem>();
        var cockpit = Obj("Cockpit");
        var wreck = Obj("Wreck", active: false);
        var boom = Obj("Boom", active: false);
        var motorSound = Add<AudioSource>("MotorExplosion");
        Add<StukaExplosionScript>("Explosion").Set("hExplosion", boom).Set("hStukaModel", model).Set("hStukaCockpit", cockpit)
            .Set("hStukaExplosion", wreck).Set("hFire1", fire).Set("aExplosionMotorSound", motorSound);
        var material = model.GetComponent<Renderer>().material;

        Engine.Step();
        Assert.Same(textures[3], material.mainTexture);
        // Life 19 swaps in the damaged D3 without fire. Life 14 then activates the fire and plays
        // the engine explosion sound.
        GlobalVar.globalLeben = 19;
        Engine.Step();
        Assert.Same(damaged[3], material.mainTexture);
        Assert.False(fire.isPlaying);
        GlobalVar.globalLeben = 14;
        Engine.Step();
        Assert.True(fire.isPlaying && fire.gameObject.activeSelf && motorSound.isPlaying);
        // A failed mission hides the model and cockpit, shows the wreck, and spawns an explosion
        // clone that is gone within 2.1 s.
        GlobalVar.globalMissionFehlgeschlagen = true;
        Engine.Step();
        Assert.False(model.activeSelf);
        Assert.False(cockpit.activeSelf);
        Assert.True(wreck.activeSelf);
        Assert.NotNull(GameObject.Find("Boom(Clone)"));
        Engine.Run(2.1f);
        Assert.Null(GameObject.Find("Boom(Clone)"));
    }

    [Fact]
    public void UnitsMoveTurnPulseAndScroll()
    {
        var zeppelin = Add<GrafZeppelinMainScript>("Grafzeppelin");
        // Turned 90 degrees, the ship at speed 5 moves along +x, 5 units per second.
        var ship = Add<ShipXZMoveScript>("Ship").Set("nSpeed", 5f);
        ship.transform.rotation = Quaternion.Euler(0, 90, 0);
        var client = Obj("Client");
        var turner = Add<TextureRotationScript>("Turner").Set("hClient", client.transform);
        var foam = Add<FoamScaleAnimationScript>("Foam");
        var wake = Obj("Wake");
        wake.AddComponent<MeshRenderer>();
        wake.AddComponent<FoamShipScript>();
        var cam = Obj("Camera", 0, 0, -10).AddComponent<Camera>();
        var punkte = Add<PunkteMoveUPScript>("Punkte").Set("hCam", cam);

        // After 1 s: zeppelin z 2.5, turner yaw 30 with its client at 310, foam scale 0.4, and the
        // score popup between heights 8 and 10.
        Engine.Run(1);
        Assert.InRange(zeppelin.transform.position.z, 2.49f, 2.51f);
        Assert.InRange(ship.transform.position.x, 4.99f, 5.01f);
        Assert.InRange(turner.transform.eulerAngles.y, 29.9f, 30.1f);
        Assert.InRange(client.transform.eulerAngles.y, 309.9f, 310.1f);
        Assert.InRange(foam.transform.localScale.x, 0.39f, 0.41f);
        Assert.InRange(punkte.transform.position.y, 8f, 10f);
        // The foam pulses: 0.5 at 2 s and about 0.3 at 4 s. The wake's texture offset reaches
        // about 0.02 after 2 s.
        Engine.Run(1);
        Assert.InRange(foam.transform.localScale.x, 0.49f, 0.5f);
        Assert.InRange(wake.GetComponent<Renderer>().material.mainTextureOffset.y, 0.0195f, 0.0205f);
        Engine.Run(2);
        Assert.InRange(foam.transform.localScale.x, 0.3f, 0.31f);
    }

    [Fact]
    public void WaypointUnitsFollowTheirPointsAndGizmosDrawThem()
    {
        // Points at (0, 0, 0), (0, 0, 3) and (3, 0, 3).
        var points = new System.Collections.Generic.List<Transform> { Obj("P0").transform, Obj("P1", 0, 0, 3).transform, Obj("P2", 3, 0, 3).transform };
        var walker = Add<Waypoint1MoveScript>("Walker", 9, 9, 9).Set("points", points);
        var target = Obj("Goal", 100, 0, 0);
        var flyer = Add<Waypoint2MoveScript>("Flyer").Set("hTarget", target.transform);
        var banker = Add<Waypoint3MoveScript>("Banker").Set("hTarget", target.transform);
        var system = Add<WaypointSystemScript>("System").Set("waypoints", points);

        // The walker starts at (9, 9, 9) and is at (0, 0, 0.3) after one step. After 0.2 s more it
        // is at (0.3, 0, 3), past P1 toward P2.
        Engine.Step();
        Assert.True(walker.transform.position == new Vector3(0, 0, 0.3f));
        Assert.InRange(flyer.transform.position.z, 0.25f, 0.27f);
        Engine.Run(0.2f);
        Assert.True(walker.transform.position == new Vector3(0.3f, 0, 3));
        // 0.4 s later the walker's z is below 3, the flyer has turned past 40 degrees toward the
        // goal, and the banker rolls up to 5 degrees less than its yaw.
        Engine.Run(0.4f);
        Assert.True(walker.transform.position.z < 3);
        Assert.True(flyer.transform.eulerAngles.y > 40);
        Assert.True(banker.transform.eulerAngles.y > 5);
        Assert.InRange(banker.transform.eulerAngles.z, banker.transform.eulerAngles.y - 5, banker.transform.eulerAngles.y);

        // One white sphere of radius 1 per point, then one red line per neighbouring pair; the
        // last line runs from P1 to P2.
        Engine.DrawGizmos();
        Assert.Equal(5, Gizmos.Drawn.Count);
        Assert.All(Gizmos.Drawn.GetRange(0, 3), s => Assert.True(s.kind == "Sphere" && s.radius == 1 && s.color == Color.white));
        Assert.All(Gizmos.Drawn.GetRange(3, 2), s => Assert.True(s.kind == "Line" && s.color == Color.red));
        Assert.True(Gizmos.Drawn[4].from == points[1].position && Gizmos.Drawn[4].to == points[2].position);
    }
}
