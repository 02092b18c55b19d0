// S3: the cutscenes. Camera cutscenes of the puzzles (CustceneCameraController and its I2 twin), the
// intro cutscene (IntroCutsceneController / I2, played by Cinema Director's timeline events), the
// dark world and back (ChangeWorldTrigger, ChangeWorldToDarkWorld, PianoTrigger, ChangeToNormalA),
// the death scene (StartDeathAnimation), the end (EndTrigger, EndCameraMoveController with
// VocalManager, SmallMonsterMove, LoadCredits) and the lever cutscenes (PickupHandleController).
using System.Linq;
using System.Reflection;
using CinemaDirector;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds its own scene from the CutsceneWorld helpers and then drives it with
/// Engine.Frame, Engine.Run and Engine.RunUntil, checking the state between the steps.
/// </summary>
public class S3CutsceneTests : CutsceneWorld
{
    // ---- Camera cutscenes of the puzzles ----

    // The house as CustceneCameraController finds it: the candle puzzle with its six candles, the
    // map painting, the pickup canvas, the rooms and the cutscene cameras.
    T CutsceneCameras<T>() where T : MonoBehaviour
    {
        // The pickup canvas is built first because the spy room test expects it gone from the
        // scene during the cutscene and back afterwards.
        PickupCanvas();
        Add<VoiceManager>("Voice Manager");
        Idle<ExamineController>("ExamineController");
        Add<MapPaintingController>("Map Painting Controller");
        // The Ignite source is looked up by name in the candle test, which counts how often it
        // played.
        Source(Obj("Ignite"), Clip("ignite"));
        var cpc = Add<CandlePuzzleController>("Candle Puzzle Controller");
        // For "Red" the candle object is "Red On Red", and the fields set by reflection are redOn,
        // redOnRed and redMissing, each to a new object of that name. A name the controller lacks
        // makes GetField return null and SetValue throw, so these spellings, Torquoise included,
        // must match the controller's fields.
        foreach (string c in new[] { "Red", "Green", "Orange", "Purple", "Blue", "Torquoise" })
        {
            GameObject candle = Obj(c + " On " + c);
            candle.AddComponent<PickupItem>();
            candle.AddComponent<InventoryOpenClose>();
            string l = c.ToLower();
            foreach (string f in new[] { l + "On", l + "On" + c, l + "Missing" })
                typeof(CandlePuzzleController).GetField(f).SetValue(cpc, Obj(f));
        }
        T ccc = Add<T>("CutsceneCamerasController");
        // Every public Camera field except playerCam gets a fresh camera named after the field, so
        // the candle and room cameras of both controller types are filled in without naming them
        // here.
        foreach (FieldInfo f in typeof(T).GetFields().Where(f => f.FieldType == typeof(Camera) && f.Name != "playerCam"))
            f.SetValue(ccc, Add<Camera>(f.Name));
        // The four room fields are filled by name through reflection, the same way as the candle
        // fields.
        foreach (string room in new[] { "hallB", "livingRoom", "entrance", "spyRoom" })
            typeof(T).GetField(room).SetValue(ccc, Obj(room));
        // dynamic resolves ic, gv and smm by name at run time, so the same lines serve both
        // controller types.
        dynamic d = ccc;
        d.ic = Idle<InventoryController>("InventoryController");
        d.gv = Idle<GlobalVariables>("GlobalVariables");
        d.smm = Idle<SaveMenuManager>("SaveMenuManager");
        return ccc;
    }

    /// <summary>
    /// Shared by both controller types: starts the spy room cutscene with a two second timer and
    /// checks the hand-over to the cutscene and back to the player.
    /// </summary>
    void SpyRoomCutsceneRunsAndHandsBack(dynamic ccc)
    {
        GameObject spyRoom = ccc.spyRoom;
        // The room starts hidden, so the test can see the cutscene show it and hide it again.
        spyRoom.SetActive(false);
        Engine.Frame();

        ccc.timer = 2.0f;                                  // as LightSwitchPuzzleController.DoCutscene
        ccc.PlayCameraCutscene("Spy Room Camera");

        // Right after the call, the spy room camera is on, the player is frozen with the crosshair
        // hidden, the pickup canvas is gone and the room is shown.
        Assert.True(ccc.spyroomCam.enabled);
        Assert.False(PlayerInControl());
        Assert.True(player.GetComponent<vp_SimpleCrosshair>().Hide);
        Assert.Null(GameObject.Find("Pickup Canvas"));
        Assert.True(spyRoom.activeSelf);

        ccc.ic.isOpen = true;                              // the inventory holds the cutscene
        // Three seconds with the inventory open outlast the two second timer, yet the camera stays
        // on, so the count waits while the inventory is open. The 2.1 seconds that follow with it
        // closed then end the cutscene.
        Engine.Run(3f);
        Assert.True(ccc.spyroomCam.enabled);
        ccc.ic.isOpen = false;
        Engine.Run(2.1f);

        Assert.False(ccc.spyroomCam.enabled);
        Assert.True(PlayerInControl());
        Assert.False(player.GetComponent<vp_SimpleCrosshair>().Hide);
        Assert.NotNull(GameObject.Find("Pickup Canvas"));
        Assert.False(spyRoom.activeSelf);
        // Afterwards the timer is expected back at 5, not at the 2 it was set to.
        Assert.Equal(5f, (float)ccc.timer);
        NoErrors();
    }

    /// <summary>
    /// Both facts run the same checks, once for each controller type.
    /// </summary>
    [Fact]
    public void S3_CameraCutsceneShowsTheRoomThenHandsBack() { SpyRoomCutsceneRunsAndHandsBack(CutsceneCameras<CustceneCameraController>()); }

    [Fact]
    public void S3_I2CameraCutsceneShowsTheRoomThenHandsBack() { SpyRoomCutsceneRunsAndHandsBack(CutsceneCameras<I2CustceneCameraController>()); }

    [Fact]
    public void S3_CandleCutsceneLightsTheCandlesInTurn()
    {
        var ccc = CutsceneCameras<CustceneCameraController>();
        // One frame lets the controllers start before the cutscene is called.
        Engine.Frame();
        CandlePuzzleController cpc = ccc.cpc;

        cpc.StartCutscene();                               // as TestAllPlaced, once all candles are placed
        Engine.Frame();
        // On the first frame red is lit and complete, and the first candle camera has replaced the
        // player camera.
        Assert.True(cpc.redLitAndComplete && cpc.redOn.activeSelf && ccc.candle1Cam.enabled && !playerCam.enabled);

        // After 2.5 seconds green is lit and the third candle camera shows, while blue and the
        // fourth camera still wait, so the candles are lit in turn rather than all at once.
        Engine.Run(2.5f);
        Assert.True(cpc.greenLitAndComplete && ccc.candle3Cam.enabled);
        Assert.False(cpc.blueLitAndComplete || ccc.candle4Cam.enabled);

        // Ten more seconds finish the sequence: every candle is lit, the candle cameras are off,
        // candleStarted is cleared and the player has control again.
        Engine.Run(10f);
        Assert.True(cpc.blueLitAndComplete && cpc.orangeLitAndComplete && cpc.torquoiseLitAndComplete && cpc.purpleOnPurple.activeSelf);
        Assert.False(ccc.candleStarted || ccc.candle1Cam.enabled || ccc.candle2Cam.enabled || ccc.candle6Cam.enabled);
        Assert.True(PlayerInControl());
        // Five ignite plays are expected for the six candles.
        Assert.Equal(5, GameObject.Find("Ignite").GetComponent<AudioSource>().played.Count);
        NoErrors();
    }

    // ---- The intro cutscene ----

    // The intro scene: the cutscene asset whose timeline calls the controller at its start and end.
    (MonoBehaviour controller, Cutscene cutscene, GameObject introCam) Intro<T>() where T : MonoBehaviour
    {
        // The flashlight and UV light carry the sway script that the intro is expected to switch
        // off and back on; the test finds UVLight by name.
        Add<WeaponSwayScript>("PlayerFlashLight");
        Add<WeaponSwayScript>("UVLight");
        // The fade panel's FadeInOut is read by name at the end to check its fadeAmount.
        GameObject fadePanel = Obj("Fade Panel");
        fadePanel.AddComponent<Image>();
        T ic = Add<T>("Intro Cutscene Controller");
        GameObject introCam = Obj("Intro Camera");
        introCam.AddComponent<Camera>().depth = 1;
        // The intro camera has its own listener, since the player camera's listener is expected
        // off while the intro plays.
        introCam.AddComponent<AudioListener>();
        var cutscene = Add<Cutscene>("Intro Cutscene");
        // A 20 second timeline with events at 0 and 20 calls PlayerIntroCutsceneStart and
        // PlayerIntroCutsceneEnd on the controller's object, so the end event lands on the
        // timeline's last moment.
        cutscene.Duration = 20f;
        cutscene.Events.Add(new CutsceneEvent { Firetime = 0f, Target = ic.gameObject, Method = "PlayerIntroCutsceneStart" });
        cutscene.Events.Add(new CutsceneEvent { Firetime = 20f, Target = ic.gameObject, Method = "PlayerIntroCutsceneEnd" });
        // The trigger points at the cutscene; after one frame the test expects the cutscene to be
        // playing.
        var trigger = cutscene.gameObject.AddComponent<CutsceneTrigger>();
        trigger.Cutscene = cutscene;
        // dynamic sets the fields by name, so both controller types take the same setup.
        dynamic d = ic;
        d.fader = fadePanel.AddComponent<FadeInOut>();
        d.l = Obj("Intro Light");
        d.roomA = Obj("Room A");
        // Room A starts hidden; the start event is expected to show it.
        d.roomA.SetActive(false);
        d.cutscene = cutscene;
        d.cutsceneTrigger = trigger;
        d.IntroCamera = introCam;
        d.mainCamera = playerCam.gameObject;
        return (ic, cutscene, introCam);
    }

    /// <summary>
    /// Plays the whole intro: one frame for the start event, then twenty seconds to the end event.
    /// </summary>
    void IntroPlaysAndHandsBack<T>() where T : MonoBehaviour
    {
        var (ic, cutscene, introCam) = Intro<T>();
        var controller = player.GetComponent<vp_FPController>();
        Engine.Frame();

        // After the start event the player camera and its listener are off, the player is frozen
        // with the crosshair hidden, the UV light sway is off and Room A is shown.
        Assert.True(cutscene.isPlaying);
        Assert.False(playerCam.enabled || playerCam.GetComponent<AudioListener>().enabled);
        Assert.True(controller.IsState("Freeze") && player.GetComponent<vp_SimpleCrosshair>().Hide);
        Assert.False(GameObject.Find("UVLight").GetComponent<WeaponSwayScript>().enabled);
        Assert.True(GameObject.Find("Room A").activeSelf);

        Engine.Run(20f);

        // Destroyed Unity objects compare equal to null, so this checks that the end event
        // destroyed the controller, the cutscene and the intro camera.
        Assert.True(ic == null && cutscene == null && introCam == null);
        Assert.Null(GameObject.Find("Intro Light"));
        Assert.True(playerCam.enabled && playerCam.GetComponent<AudioListener>().enabled);
        Assert.False(controller.IsState("Freeze"));
        Assert.True(player.GetComponent<vp_FPInput>().enabled && GameObject.Find("UVLight").GetComponent<WeaponSwayScript>().enabled);
        // The fade is expected to rest at 0.4, and the played flag is stored as 1 so that a later
        // start takes the skip path.
        Assert.Equal(0.4f, GameObject.Find("Fade Panel").GetComponent<FadeInOut>().fadeAmount);
        Assert.Equal(1, PlayerPrefs.GetInt("INITIATE_PLAYED_INTRO_CUTSCENE"));
        NoErrors();
    }

    [Fact]
    public void S3_IntroCutscenePlaysThenHandsBack() { IntroPlaysAndHandsBack<IntroCutsceneController>(); }

    [Fact]
    public void S3_I2IntroCutscenePlaysThenHandsBack() { IntroPlaysAndHandsBack<I2IntroCutsceneController>(); }

    [Fact]
    public void S3_IntroCutsceneSeenBeforeIsSkipped()
    {
        // Marking the intro as played before the scene is built sends the controller down the skip
        // path, so two frames remove the controller and the cutscene and free the player without
        // the twenty second timeline.
        PlayerPrefs.SetInt("INITIATE_PLAYED_INTRO_CUTSCENE", 1);
        var (ic, cutscene, _) = Intro<IntroCutsceneController>();
        Engine.Frame(2);

        Assert.True(ic == null && cutscene == null);
        Assert.True(playerCam.enabled && player.GetComponent<vp_FPInput>().enabled);
        Assert.False(player.GetComponent<vp_FPController>().IsState("Freeze"));
        NoErrors();
    }

    // ---- The dark world and back ----

    [Fact]
    public void S3_DarkWorldFlightSwapsTheWorldsAndThePianoChangesBack()
    {
        var vpc = player.GetComponent<vp_FPController>();
        // A known acceleration is set first, so the test can see it drop to 0 during the flight
        // and come back to 0.06 afterwards.
        vpc.MotorAcceleration = 0.06f;
        GameObject oldWorld = Obj("House"), newWorld = Obj("Dark House");
        var cw = Add<ChangeWorldToDarkWorld>("Change World");
        cw.oldWorld = oldWorld; cw.newWorld = newWorld;
        cw.fader = Fader();
        cw.siren = Source(Obj("Siren"), Clip("siren", 30));
        cw.eat = Source(Obj("Eat"), Clip("eat")); cw.grunt = Source(Obj("Grunt"), Clip("grunt"));
        // The monster's animator is expected to end with its moving parameter at 7.
        cw.monsterAnim = Add<Animator>("Monster");
        // One blood filter sits on the player camera and one on the cutscene camera, and both are
        // expected to fade off by the end.
        cw.blood = playerCam.gameObject.AddComponent<CameraFilterPack_AAA_Blood_Plus>();
        cw.blood.enabled = false;
        cw.CameraToMove = Obj("Cutscene Camera");
        cw.CameraToMove.AddComponent<Camera>().enabled = false;
        // The cutscene camera starts disabled and inactive; it is expected on after 2.1 seconds
        // and inactive again once control is handed back.
        cw.CameraToMove.SetActive(false);
        cw.blood2 = cw.CameraToMove.AddComponent<CameraFilterPack_AAA_Blood_Plus>();
        cw.blackImage = Add<BlackImageController>("Black Image");
        cw.blackImage.image = cw.blackImage.gameObject.AddComponent<Image>();
        cw.vpController = vpc; cw.vpInput = player.GetComponent<vp_FPInput>(); cw.vpCamera = playerCam.GetComponent<vp_FPCamera>();
        cw.player = player; cw.playerCam = playerCam.gameObject;
        // Five waypoints for the camera flight; the camera is expected to end on rotatePoint5.
        cw.rotatePoint1 = Point("Rotate 1", 2, 3, 4, 90); cw.rotatePoint2 = Point("Rotate 2", 5, 3, 4, 180);
        cw.rotatePoint3 = Point("Rotate 3", 5, 3, 8, 270); cw.rotatePoint4 = Point("Rotate 4", 2, 2, 8); cw.rotatePoint5 = Point("Rotate 5", 0, 1, 1);
        // Music 13 is found by name and is expected to be playing once the worlds swap.
        Source(Obj("Music 13"), Clip("music 13", 60));
        var trigger = Solid("Change World Trigger", new Vector3(0, 0, 6), true).AddComponent<ChangeWorldTrigger>();
        trigger.siren = cw.siren; trigger.cw = cw;
        var changer = Add<ChangeToNormalA>("Change To Normal");
        changer.darkWorld = newWorld; changer.normalWorld = oldWorld;
        GameObject piano = Solid("Piano Trigger", new Vector3(0, 0, 12), true);
        // Parenting the piano trigger to the dark world, with its world position kept, ties it to
        // that world's active state, so it cannot be entered until the swap shows the dark world.
        piano.transform.SetParent(newWorld.transform, true);
        piano.AddComponent<PianoTrigger>().changer = changer;
        // After one frame the dark world is expected hidden, which also hides the piano trigger
        // under it.
        Engine.Frame();
        Assert.False(newWorld.activeSelf);

        Enter(trigger.gameObject);
        // Entering acts at once: the siren plays, the trigger hides itself and started is set.
        Assert.True(cw.siren.isPlaying && !trigger.gameObject.activeSelf && cw.started);
        Engine.Run(2.1f);                                  // the motor runs down, then the camera takes over
        Assert.Equal(0f, vpc.MotorAcceleration);
        Assert.True(cw.CameraToMove.GetComponent<Camera>().enabled && !playerCam.enabled && !cw.vpInput.enabled);

        Assert.True(Engine.RunUntil(() => newWorld.activeSelf, 10f));   // LookAtPointOne .. Finish
        Assert.False(oldWorld.activeSelf);
        Assert.True(GameObject.Find("Music 13").GetComponent<AudioSource>().isPlaying && cw.blackImage.isAlwaysOn && RenderSettings.fog);
        Engine.Run(0.7f);                                  // part4 hands control back
        Assert.True(playerCam.enabled && vpc.enabled && cw.vpInput.enabled && cw.vpCamera.enabled && !cw.CameraToMove.activeSelf);
        Assert.Equal(0.06f, vpc.MotorAcceleration);
        Assert.Equal(cw.rotatePoint5.transform.position, cw.CameraToMove.transform.position);
        Assert.True(cw.grunt.isPlaying && cw.eat.loop && cw.fader.fadeIn);
        Assert.Equal(7, cw.monsterAnim.GetInteger("moving"));
        Assert.True(Engine.RunUntil(() => !cw.blood2.enabled, 15f)); // the blood fades off both cameras
        Assert.False(cw.blood.enabled || cw.blackImage.started);

        // Entering the piano shows the normal world, hides the dark world and hides the piano
        // trigger.
        Enter(piano);
        Assert.True(oldWorld.activeSelf);
        Assert.False(newWorld.activeSelf || piano.activeSelf);
        NoErrors();
    }

    // ---- The death scene ----

    [Fact]
    public void S3_DeathSceneFliesTheCameraAndRestartsTheSection()
    {
        // The section 21 object is expected hidden once the death scene ends.
        var globals = Idle<Globals>("Globals");
        globals.section21 = Obj("Section 21");
        var sda = Solid("Death Trigger", new Vector3(0, 0, 5), true).AddComponent<StartDeathAnimation>();
        sda.monster = Obj("Monster", new Vector3(0, 0, 20));
        sda.monsterAnim = sda.monster.AddComponent<Animator>();
        // The monster stays inactive until the trigger shows it.
        sda.monster.SetActive(false);
        sda.monsterPoint1 = Point("Monster Point", 0, 0, 8);
        sda.monsterRoar = Source(Obj("Roar"), Clip("roar"));
        sda.doc = Add<DoorOpenClose>("Death Door", new Vector3(0, 0, 10));
        // The door starts disabled, so the test can see the trigger enable it, set SlamOpen and
        // give its source the open sound.
        sda.doc.enabled = false;
        sda.doc.anim = sda.doc.gameObject.AddComponent<Animator>();
        sda.doc.source = Source(sda.doc.gameObject);
        sda.doc.openSound = Clip("open");
        // Four camera points; the four seconds run later cover Point1 to Point4 and then EndStuff.
        sda.point1 = Point("P1", 1, 2, 6, 90); sda.point2 = Point("P2", 1, 2, 8, 180); sda.point3 = Point("P3", -1, 1, 9); sda.point4 = Point("P4", 0, 3, 3);
        sda.fader = Fader();
        sda.blood = playerCam.gameObject.AddComponent<CameraFilterPack_AAA_Blood_Plus>();
        sda.CameraToMove = Obj("Death Camera");
        sda.CameraToMove.AddComponent<Camera>().enabled = false;
        sda.CameraToMove.SetActive(false);
        sda.controller = player.GetComponent<vp_FPController>(); sda.input = player.GetComponent<vp_FPInput>();
        sda.player = player; sda.playerCam = playerCam;
        // The section 0 start point lies far from the trigger at -30, 0, -30, so the respawn shows
        // plainly in the player's position.
        sda.section0StartPoint = Point("Section 0 Start", -30, 0, -30);
        Source(Obj("Music 11"), Clip("music 11", 60));
        // Fog is switched on, so the test can see the end of the scene switch it off.
        RenderSettings.fog = true;
        Engine.Frame();

        // Entering acts at once: the monster shows and roars, Music 11 plays, the door slams open,
        // the death camera takes over at depth 2, the player camera turns to yaw 270 and the blood
        // is set to 2.3.
        Enter(sda.gameObject);
        Assert.True(sda.monster.activeSelf && sda.monsterRoar.isPlaying && GameObject.Find("Music 11").GetComponent<AudioSource>().isPlaying);
        Assert.True(sda.doc.enabled && sda.doc.anim.GetBool("SlamOpen") && sda.doc.source.clip == sda.doc.openSound);
        Assert.True(sda.CameraToMove.GetComponent<Camera>().enabled && !playerCam.enabled && !sda.input.enabled);
        Assert.Equal(2f, sda.CameraToMove.GetComponent<Camera>().depth);
        Assert.Equal(270f, playerCam.GetComponent<vp_FPCamera>().Yaw);
        Assert.Equal(2.3f, sda.blood.Blood_12);

        Engine.Run(4f);                                    // Point1 .. Point4, EndStuff

        // After four seconds the player stands at the section 0 start, the monster at its point,
        // the death camera is inactive, fog and section 21 are off and the fader is fading in.
        Assert.Equal(sda.section0StartPoint.transform.position, player.transform.position);
        Assert.Equal(sda.monsterPoint1.transform.position, sda.monster.transform.position);
        Assert.False(sda.CameraToMove.activeSelf || RenderSettings.fog || globals.section21.activeSelf);
        Assert.True(playerCam.enabled && sda.input.enabled && sda.fader.fadeIn && !sda.fader.fadeOut);
        // 0.06 is expected even though this test never sets the acceleration itself.
        Assert.Equal(0.06f, sda.controller.MotorAcceleration);
        Assert.Equal(0f, sda.blood.Blood_1);
        NoErrors();
    }

    // ---- The end ----

    [Fact]
    public void S3_EndCutsceneFliesThroughTheWaypointsThenLoadsTheCredits()
    {
        var globals = Idle<Globals>("Globals");
        var lc = Add<LoadCredits>("Load Credits");
        var ecmc = Add<EndCameraMoveController>("End Camera Move Controller");
        // The unlocker records the achievement that the test checks at the end.
        ecmc.unlocker = Unlocker();
        ecmc.lc = lc;
        ecmc.gt = Add<GlitchTimer>("Glitch Timer");
        // The glitch filter sits on the player camera; the first taunt is expected to set
        // started2.
        ecmc.gt.glitch = playerCam.gameObject.AddComponent<CameraFilterPack_FX_Glitch1>();
        ecmc.devilAnim = Add<Animator>("Devil");
        ecmc.vm = Add<VocalManager>("Vocal Manager");
        Source(ecmc.vm.gameObject);
        // Ten vocal clips make sure that the indexes 8 and 9, which the end is expected to play,
        // exist.
        ecmc.vm.vocalClips = Enumerable.Range(0, 10).Select(i => Clip("vocal " + i, 12)).ToArray();
        ecmc.subtitles = Add<Subtitles>("Subtitles");
        ecmc.subtitles.text = Label("Subtitle Text");
        ecmc.endMusic = Source(Obj("End Music"), Clip("end", 120));
        // Ten waypoints at half a second each make a five second flight; the checks at 2.2, 3.7
        // and 5.2 seconds fall inside it and just past its end, where the camera should sit on
        // points[9].
        ecmc.points = Enumerable.Range(0, 10).Select(i => Point("End Point " + i, i, 2, 10 + i, i * 30)).ToArray();
        ecmc.pointTimes = Enumerable.Repeat(0.5f, 10).ToArray();
        ecmc.playerCam = playerCam.gameObject;
        ecmc.playerCamListener = playerCam.GetComponent<AudioListener>();
        ecmc.endCam = Obj("End Camera");
        ecmc.endCam.AddComponent<Camera>().enabled = false;
        ecmc.endCamListener = ecmc.endCam.AddComponent<AudioListener>();
        ecmc.endCamListener.enabled = false;
        ecmc.endPlayerMonster = Obj("End Player Monster");
        ecmc.fader = Fader();
        // Five small monsters start 0.3 to 1.5 seconds apart and move for two seconds; by 2.2
        // seconds each is expected at moving 2, and by 5.2 seconds all are destroyed.
        var small = Enumerable.Range(1, 5).Select(i =>
        {
            var m = Add<SmallMonsterMove>("Monster Small Move " + i, new Vector3(i, 0, 30));
            m.gameObject.AddComponent<Animator>();
            m.movetoPoint = Point("Small Monster Point " + i, i, 0, 20);
            m.startTimer = 0.3f * i;
            m.moveTime = 2f;
            return m;
        }).ToArray();
        var end = Solid("End Trigger", new Vector3(0, 0, 5), true).AddComponent<EndTrigger>();
        end.lc = lc; end.ecmc = ecmc;
        Engine.Frame();

        // Entering acts at once: the crosshair is hidden, isCutscene is set, the end camera and
        // its listener take over from the player camera and the end music starts.
        Enter(end.gameObject);
        Assert.True(player.GetComponent<vp_SimpleCrosshair>().Hide && globals.isCutscene);
        Assert.True(ecmc.endCam.GetComponent<Camera>().enabled && ecmc.endCamListener.enabled && ecmc.endMusic.isPlaying);
        Assert.False(playerCam.enabled || ecmc.playerCamListener.enabled || ecmc.endPlayerMonster.activeSelf);

        Engine.Run(2.2f);                                  // Part5: the first taunt with vocal 8
        Assert.Same(ecmc.vm.vocalClips[8], ecmc.vm.source.clip);
        Assert.True(ecmc.vm.source.isPlaying && ecmc.subtitles.text.enabled && ecmc.devilAnim.GetTrigger("taunt") && ecmc.gt.started2);
        Assert.Contains("I am your master", ecmc.subtitles.text.text);
        Assert.All(small, m => Assert.Equal(2, m.anim.GetInteger("moving")));
        Engine.Run(1.5f);                                  // Part8: vocal 9 and the player monster
        Assert.Same(ecmc.vm.vocalClips[9], ecmc.vm.source.clip);
        Assert.True(ecmc.endPlayerMonster.activeSelf);
        Engine.Run(1.5f);                                  // Part11, at the last waypoint
        Assert.True(ecmc.endStarted && small.All(m => m == null));
        Assert.Equal(ecmc.points[9].transform.position, ecmc.endCam.transform.position);
        Assert.True(ecmc.endMusic.volume >= 0.4f);

        // Once the end fade timer drops below 0.5, the music is expected nearly silent and the
        // fader's black image fully opaque.
        Assert.True(Engine.RunUntil(() => ecmc.endFadeTimer < 0.5f, 5f));
        Assert.True(ecmc.endMusic.volume < 0.1f && ecmc.fader.blackImage.color.a >= 1f);
        // The Credits scene is expected to load within two seconds after that.
        Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().name == "Credits", 2f));
        Assert.Contains("SECTION_45", SteamClient.StoredAchievements);
        NoErrors();
    }

    // ---- The lever cutscenes ----

    [Fact]
    public void S3_HandleIsCarriedOffThenPlacedOnTheLever()
    {
        // The click below is made in section 30 with the safe already complete.
        Idle<Globals>("Globals").sectionNumber = 30;
        var safe = Idle<I2Safe>("Safe");
        safe.isComplete = true;
        safe.source = Source(safe.gameObject);
        Add<Animator>("Safe Door");
        PickupCanvas();
        // The handle sits just in front of the safe lever, at 0, 0.8, 1.2 against 0, 0.8, 1.4.
        var handle = Solid("Safe Handle", new Vector3(0, 0.8f, 1.2f)).AddComponent<I2SafeHandle>();
        handle.lockedSound = Source(handle.gameObject);
        handle.gameObject.AddComponent<Animator>();
        var phc = handle.phc = Add<PickupHandleController>("Pickup Handle Controller");
        phc.controller = player.GetComponent<vp_FPController>(); phc.input = player.GetComponent<vp_FPInput>(); phc.playerCamera = playerCam;
        phc.otherCamObject = Obj("Handle Camera");
        phc.otherCam = phc.otherCamObject.AddComponent<Camera>();
        phc.otherCam.enabled = false;
        // The handle camera starts disabled and inactive, and it is inactive again once the handle
        // has been placed.
        phc.otherCamObject.SetActive(false);
        phc.pickupPoint1 = Point("Pickup Point", 0, 1.5f, 0.5f, 20);
        phc.placePoint1 = Point("Place Point", 0, 1.5f, 7, 40);
        phc.safeLever = Obj("Safe Lever", new Vector3(0, 0.8f, 1.4f));
        phc.pickupPlayerPoint = Point("Pickup Player Point", 0, 1.2f, 0.6f);
        phc.LeverObjectToPlaceTo = Point("Lever Mount", 1, 1, 8, 90);
        phc.oldLever = Obj("Old Lever"); phc.newLever = Obj("New Lever");
        // The place trigger stands at z 8, beside the lever mount.
        GameObject place = Solid("Place Handle Trigger", new Vector3(0, 0, 8), true);
        place.AddComponent<PlaceHandleTrigger>().phc = phc;
        phc.handleTrigger = place;
        Engine.Frame();
        // Both the place trigger and the new lever are created active, but after one frame they
        // are expected hidden.
        Assert.False(place.activeSelf || phc.newLever.activeSelf);

        Click(handle.gameObject);                          // the opened safe's handle, in section 30
        // After 1.1 seconds the handle camera has taken over from the frozen player and the safe
        // door reports isOpened.
        Engine.Run(1.1f);
        Assert.True(phc.otherCam.enabled && !playerCam.enabled && !phc.controller.enabled);
        Assert.True(GameObject.Find("Safe Door").GetComponent<Animator>().GetBool("isOpened"));
        Engine.Run(6.2f);                                  // PickupPartA, B, C
        Assert.False(phc.safeLever.activeSelf || phc.otherCam.enabled);
        // Picking up the handle hides the safe lever, shows the place trigger and gives control
        // back.
        Assert.True(place.activeSelf && PlayerInControl());

        // Entering acts at once: the handle camera takes over and the place trigger hides itself.
        Enter(place);
        Assert.True(phc.otherCam.enabled && !playerCam.enabled && !place.activeSelf);
        Engine.Run(6.2f);                                  // PlacePartA, B, C
        Assert.True(phc.newLever.activeSelf && PlayerInControl());
        Assert.False(phc.oldLever.activeSelf || phc.safeLever.activeSelf || phc.otherCamObject.activeSelf);
        // The safe lever is expected to be moved onto the mount and scaled to 0.15, even though it
        // stays hidden.
        Assert.Equal(phc.LeverObjectToPlaceTo.transform.position, phc.safeLever.transform.position);
        Assert.Equal(Vector3.one * 0.15f, phc.safeLever.transform.localScale);
        NoErrors();
    }
}

