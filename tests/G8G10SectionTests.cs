// G8: the section window kept by Globals (start, restore, doors, fall and teleport triggers), and
// G10: the section achievements through AchievementUnlocker and SteamStatsAndAchievements to Steam.
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests how Globals keeps a window of active sections around the current one, and how section
/// achievements reach SteamClient.StoredAchievements. The window is checked on a fresh start, on a
/// restore from PlayerPrefs, and after end doors, the starting door, the fall trigger and the end
/// teleport. The constructor builds the player, 46 sections and their starting points, and an
/// AchievementUnlocker with the Steam stats beside it. Each test then makes its own Globals. That
/// must come before Door, Teleport or the fall trigger, because they copy the globals field.
/// </summary>
public class G8G10SectionTests : World
{
    readonly GameObject player;
    /// <summary>
    /// Indices 0 to 45; Active skips section 0, so tests check that one directly.
    /// </summary>
    readonly GameObject[] sections = new GameObject[46];
    readonly GameObject[] startingPoints = new GameObject[46];
    readonly AchievementUnlocker unlocker;
    Globals globals;

    public G8G10SectionTests()
    {
        player = Player(Vector3.zero);
        for (int n = 0; n <= 45; n++)
        {
            sections[n] = Obj("Section " + n);
            startingPoints[n] = Obj("Starting Point " + n, new Vector3(n * 10, 0, -50));
        }
        unlocker = Add<AchievementUnlocker>("Unlocker");
        // The stats type is looked up by name in the game's assembly; the last test moves it to an
        // object of its own.
        unlocker.gameObject.AddComponent(typeof(AchievementUnlocker).Assembly.GetType("SteamStatsAndAchievements"));
    }

    Globals MakeGlobals(int section) { return MakeGlobals(section, player, sections, startingPoints); }

    /// <summary>The "Globals" object as the game scene holds it, with every section and camera assigned.</summary>
    internal static Globals MakeGlobals(int section, GameObject player, GameObject[] sections, GameObject[] startingPoints)
    {
        Globals g = Add<Globals>("Globals");
        g.sectionNumber = section;
        g.player = player;
        g.startingPoints = startingPoints;
        g.playerCamera = Camera.main;
        g.endCamera = Add<Camera>("End Camera");
        g.startCamera = Add<Camera>("Start Camera");
        g.oldSkyBox = new Material((Shader)null);
        g.newSkyBox = new Material((Shader)null);
        g.nr = Add<NoteReader>("Note Reader");
        g.nr.notes = new GameObject[0];
        g.nr.backgroundImage = Obj("Note Background");
        // Each GameObject field whose name starts with "section" takes the array entry numbered
        // after those seven letters, e.g. section12 gets sections[12]. sectionFlash would not
        // parse, so it gets its own object; sectionNumber is an int and is filtered out by type.
        foreach (var f in typeof(Globals).GetFields().Where(f => f.Name.StartsWith("section") && f.FieldType == typeof(GameObject)))
            f.SetValue(g, f.Name == "sectionFlash" ? Obj("Section Flash") : sections[int.Parse(f.Name.Substring(7))]);
        return g;
    }

    /// <summary>
    /// Only sections 1 to 45 are counted, in ascending order, so results compare directly with
    /// Window.
    /// </summary>
    int[] Active() { return Enumerable.Range(1, 45).Where(n => sections[n].activeSelf).ToArray(); }

    /// <summary>
    /// Three sections centred on n, clipped to 1..45: n = 1 gives {1, 2}, n = 45 gives {44, 45},
    /// and n = 0 gives -1, 0, 1, which leaves {1}.
    /// </summary>
    static int[] Window(int n) { return Enumerable.Range(n - 1, 3).Where(s => s >= 1 && s <= 45).ToArray(); }

    /// <summary>
    /// The player is set in place, not moved along a path; triggers react during the frames that
    /// follow.
    /// </summary>
    void Walk(Vector3 to, int frames = 1) { player.transform.position = to; Engine.Frame(frames); }

    void AssertView(int n)
    {
        // Far clip 60 below section 40, 300 for 40 to 44, 1000 for 45; the skybox changes at 44,
        // so n = 44 expects 300 and the new skybox.
        Assert.Equal(n < 40 ? 60 : n < 45 ? 300 : 1000, globals.playerCamera.farClipPlane);
        Assert.Equal(globals.playerCamera.farClipPlane, globals.startCamera.farClipPlane);
        Assert.Same(n < 44 ? globals.oldSkyBox : globals.newSkyBox, RenderSettings.skybox);
    }

    [Fact]
    public void G8_AFreshStartKeepsTheSectionAndItsNeighboursActive()
    {
        for (int n = 0; n <= 45; n++)
        {
            globals = MakeGlobals(n);
            Engine.Frame();

            Assert.Equal(Window(n), Active());
            AssertView(n);
            // Destroyed at once, so the next MakeGlobals makes the only "Globals" object in the
            // scene.
            UnityEngine.Object.DestroyImmediate(globals.gameObject);
        }
        // Starting fresh at any section never writes the saved-game flag.
        Assert.False(PlayerPrefs.HasKey("DESCENT_HAS_SAVED_GAME"));
    }

    [Fact]
    public void G8_ASavedGameRestoresTheSectionWindowThePlayerAndTheFlashlight()
    {
        Animator flashlight = Add<Animator>("PlayerFlashLight");
        PlayerPrefs.SetInt("DESCENT_HAS_SAVED_GAME", 1);
        PlayerPrefs.SetInt("DESCENT_HAS_FLASHLIGH", 1);
        // The key is spelled as it stands. Only note 7 is set, so note 6 must stay uncollected.
        PlayerPrefs.SetInt("DECENT_NOTE_7", 1);
        for (int n = 1; n <= 45; n++)
        {
            PlayerPrefs.SetInt("DESCENT_SECTION_NUMBER", n);
            // Globals starts at section 0, so the section and the player's place can only have
            // come from the saved number.
            globals = MakeGlobals(0);
            Engine.Frame(2);

            Assert.Equal(n, globals.sectionNumber);
            Assert.Equal(Window(n), Active());
            // Starting points stand at (n * 10, 0, -50), so each restored section puts the player
            // somewhere different.
            Assert.Equal(startingPoints[n].transform.position, player.transform.position);
            AssertView(n);
            UnityEngine.Object.DestroyImmediate(globals.gameObject);
        }
        // Checked once after the loop, on the last restored Globals.
        Assert.True(flashlight.GetBool("On"));
        Assert.True(globals.hasFlashlight && globals.nr.note7Collected && !globals.nr.note6Collected);
    }

    /// <summary>The end door of section n with its door, its camera mark and the player's door activator.</summary>
    EndDoor Door(int n, Vector3 at)
    {
        // The trigger stands at the given point; the door is one unit to its right and the end
        // point ten units ahead.
        GameObject trigger = Solid("End Door Trigger " + n, at, true);
        EndDoor ed = trigger.AddComponent<EndDoor>();
        GameObject door = Obj("Door " + n, at + Vector3.right);
        door.AddComponent<Animator>();
        ed.doc = door.AddComponent<DoorOpenClose>();
        Source(door);
        ed.doc.openSound = Clip("open");
        ed.doc.closeSound = Clip("close");
        ed.unlocker = unlocker;
        ed.player = player;
        ed.playerCam = Camera.main;
        ed.playerController = player.GetComponent<vp_FPController>();
        ed.playerInput = player.GetComponent<vp_FPInput>();
        ed.playerFlashlight = Add<Animator>("Player Flashlight");
        ed.globals = globals;
        ed.endPlayerMoveToPoint = Obj("End Point " + n, at + new Vector3(0, 0, 10));
        ed.endCameraPreMove = Add<Camera>("End Camera Pre Move").gameObject;
        ed.endCameraPreMove.SetActive(false);
        // Assigned to no field; only its name and place tie it to section n.
        Obj("End Camera Section " + n, at + Vector3.up);
        ed.playerActivatorTrigger = Activator();
        return ed;
    }

    ActivateEndDoorTrigger Activator()
    {
        GameObject a = Solid("Door Activator", player.transform.position, true);
        a.transform.SetParent(player.transform);
        a.transform.localScale = Vector3.one * 3;
        return a.AddComponent<ActivateEndDoorTrigger>();
    }

    [Fact]
    public void G8_G10_ThroughTheEndDoorTheNextSectionOpensIsSavedAndItsAchievementStored()
    {
        globals = MakeGlobals(3);
        EndDoor ed = Door(3, new Vector3(0, 0, 5));
        Engine.Frame();

        Walk(new Vector3(0, 0, 3.5f));
        Assert.True(ed.playerActivatorTrigger.isReady);
        // The second step enters the trigger itself. The cutscene starts and player input stays
        // off until it ends, within at most ten seconds.
        Walk(new Vector3(0, 0, 5));
        Assert.True(globals.isCutscene);
        Assert.False(ed.playerInput.enabled);
        Assert.True(Engine.RunUntil(() => !globals.isCutscene, 10));

        // Section 3 is turned off while 2 stays on, so the result is {2, 4, 5} rather than
        // Window(4).
        Assert.Equal(new[] { 2, 4, 5 }, Active());
        Assert.Equal(4, globals.sectionNumber);
        Assert.Equal(4, PlayerPrefs.GetInt("DESCENT_SECTION_NUMBER"));
        Assert.Equal(1, PlayerPrefs.GetInt("DESCENT_HAS_SAVED_GAME"));
        Assert.Equal(ed.endPlayerMoveToPoint.transform.position, player.transform.position);
        Assert.False(ed.doc.anim.GetBool("DoorOpen"));
        Assert.True(ed.playerInput.enabled && ed.roomHasPuzzle);
        // The achievement is stored a couple of frames later and names the section left, not the
        // one entered.
        Engine.Frame(2);
        Assert.Equal(new[] { "SECTION_3" }, SteamClient.StoredAchievements);
        NoErrors();
    }

    [Fact]
    public void G8_TheEndDoorOfSectionZeroTurnsSectionZeroOffAndKeepsSectionOne()
    {
        globals = MakeGlobals(0);
        EndDoor ed = Door(0, new Vector3(0, 0, 5));
        Engine.Frame();

        Walk(new Vector3(0, 0, 3.5f));
        Walk(new Vector3(0, 0, 5));
        Assert.True(Engine.RunUntil(() => !globals.isCutscene, 10));

        // Leaving section 0 leaves just {1, 2}, since 0 is below the window's range.
        Assert.False(sections[0].activeSelf);
        Assert.Equal(new[] { 1, 2 }, Active());
        Assert.Equal(1, PlayerPrefs.GetInt("DESCENT_SECTION_NUMBER"));
    }

    [Fact]
    public void G8_TheStartingDoorCarriesThePlayerIntoTheNextSection()
    {
        globals = MakeGlobals(3);
        globals.hasFlashlight = true;
        EndDoor ed = Door(3, new Vector3(20, 0, 0));
        GameObject trigger = Solid("Start Door Trigger", new Vector3(0, 0, 5), true);
        StartingDoor sd = trigger.AddComponent<StartingDoor>();
        RainController[] rain = Enumerable.Range(1, 3).Select(i => Rain(i)).ToArray();
        sd.rc = rain[0]; sd.rc2 = rain[1]; sd.rc3 = rain[2];
        sd.unlocker = unlocker;
        sd.globals = globals;
        sd.player = player;
        sd.playerCam = Camera.main;
        sd.playerController = ed.playerController;
        sd.playerInput = ed.playerInput;
        sd.playerFlashlight = ed.playerFlashlight;
        sd.playerActivatorTrigger = ed.playerActivatorTrigger;
        sd.endCameraPreMove = ed.endCameraPreMove;
        sd.startingCam = Add<Camera>("Starting Cam").gameObject;
        sd.thisSideStartPoint = Obj("This Side Start Point", new Vector3(0, 1, 4));
        // Like the end camera mark, these two are tied to section 3 only by name; the player ends
        // at movedTo.
        Obj("Start Door Start Point 3", new Vector3(0, 1, 6));
        GameObject movedTo = Obj("End Player Move To Point 3", new Vector3(0, 0, 30));
        Engine.Frame();

        Walk(new Vector3(0, 0, 3.5f));
        Walk(new Vector3(0, 0, 5));
        Assert.True(sections[4].activeSelf);
        Assert.False(sd.playerInput.enabled);
        // Entering the starting door stops all three rain controllers before the player is carried
        // on.
        Assert.All(rain, r => Assert.False(r.rainOn));
        Assert.True(Engine.RunUntil(() => sd.playerInput.enabled, 10));

        Assert.Equal(4, globals.sectionNumber);
        Assert.Equal(4, PlayerPrefs.GetInt("DESCENT_SECTION_NUMBER"));
        Assert.Equal(movedTo.transform.position, player.transform.position);
        // The flashlight comes back on because hasFlashlight was set before the walk.
        Assert.True(ed.roomHasPuzzle && ed.playerFlashlight.GetBool("On"));
        Assert.True(Camera.main.enabled);
        Engine.Frame(2);
        Assert.Equal(new[] { "SECTION_3" }, SteamClient.StoredAchievements);
        NoErrors();
    }

    RainController Rain(int i)
    {
        RainController rc = Add<RainController>("Rain " + i);
        rc.gameObject.AddComponent<CameraFilterPack_Atmosphere_Rain_Pro_3D>();
        rc.rainSound = Source(rc.gameObject);
        rc.rainOn = true;
        return rc;
    }

    I2FadeInOut Fader()
    {
        I2FadeInOut fader = Add<I2FadeInOut>("Fade Panel");
        // The fade panel carries an Image beside the fader.
        fader.gameObject.AddComponent<Image>();
        return fader;
    }

    [Fact]
    public void G8_FallingThroughTheFloorSavesTheNextSectionAndTeleportsAfterTheFade()
    {
        globals = MakeGlobals(20);
        FallTrigger fall = Solid("Fall Trigger", new Vector3(0, -3, 0), true).AddComponent<FallTrigger>();
        fall.globals = globals;
        fall.fader = Fader();
        fall.player = player;
        fall.teleportPoint = Obj("Fall Teleport Point", new Vector3(50, 0, 0)).transform;
        Engine.Frame(15);

        Walk(new Vector3(0, -3, 0));
        // The next section, 20 + 1, is saved as soon as the player falls in, before any teleport.
        Assert.Equal(21, PlayerPrefs.GetInt("DESCENT_SECTION_NUMBER"));
        Assert.True(fall.fader.fadeOut);
        // The teleport lands between 2.9 s and 3.1 s after the fall, once the fade out is done.
        Engine.Run(2.9f);
        Assert.NotEqual(fall.teleportPoint.position, player.transform.position);
        Engine.Run(0.2f);

        Assert.Equal(new Vector3(50, 0, 0), player.transform.position);
        Assert.True(fall.fader.fadeIn);
        // Unity's null comparison: the fall trigger has destroyed itself after one use.
        Assert.True(fall == null);
        NoErrors();
    }

    EndTeleportArea Teleport()
    {
        EndTeleportArea t = Solid("End Teleport Area", new Vector3(0, 0, 5), true).AddComponent<EndTeleportArea>();
        t.globals = globals;
        t.unlocker = unlocker;
        t.player = player;
        t.vpCam = Camera.main.GetComponent<vp_FPCamera>();
        t.teleportPoint = Obj("Teleport Point", new Vector3(0, 0, 100));
        t.startUpSound = Source(t.gameObject, Clip("start up", 10));
        t.chargeDownSound = Source(Obj("Charge Down"), Clip("charge down"));
        t.csc = Add<I2CameraShakeController>("Camera Shake");
        t.gt = Add<GlitchTimer>("Glitch Timer");
        t.gt.glitch = t.gt.gameObject.AddComponent<CameraFilterPack_FX_Glitch1>();
        t.gt.glitch2 = t.gt.gameObject.AddComponent<CameraFilterPack_Real_VHS>();
        return t;
    }

    [Fact]
    public void G8_G10_StandingFiveSecondsInTheEndTeleportReachesTheLastSection()
    {
        globals = MakeGlobals(44);
        EndTeleportArea t = Teleport();
        Engine.Frame();

        Walk(new Vector3(0, 0, 5));
        Assert.True(t.startUpSound.isPlaying && t.csc.hasStarted);
        // Standing five seconds, here 5.1, completes the charge.
        Engine.Run(5.1f);

        Assert.Equal(t.teleportPoint.transform.position, player.transform.position);
        // As with the end doors, the section left is turned off and the one before it kept, giving
        // {43, 45}.
        Assert.Equal(new[] { 43, 45 }, Active());
        Assert.Equal(45, globals.sectionNumber);
        AssertView(45);
        Engine.Frame(2);
        Assert.Equal(new[] { "SECTION_44" }, SteamClient.StoredAchievements);
        NoErrors();
    }

    [Fact]
    public void G8_LeavingTheEndTeleportEarlyDropsTheCharge()
    {
        globals = MakeGlobals(44);
        EndTeleportArea t = Teleport();
        Engine.Frame();

        // 200 frames inside, then out: the charge sound drops and the camera shake stops.
        Walk(new Vector3(0, 0, 5), 200);
        Walk(Vector3.zero);
        Assert.True(t.chargeDownSound.isPlaying);
        Assert.False(t.csc.hasStarted);
        // A hundred frames back inside do not finish a new charge, so the section and its full
        // window stay as they were.
        Walk(new Vector3(0, 0, 5), 100);

        Assert.Equal(44, globals.sectionNumber);
        Assert.Equal(new[] { 43, 44, 45 }, Active());
        NoErrors();
    }

    [Fact]
    public void G10_AnAchievementAskedBeforeTheStatsArriveIsSetAndStoredOnceTheyDo()
    {
        // The stats on an object of their own: the unlocker finds them in the scene.
        Component stats = unlocker.GetComponent(typeof(AchievementUnlocker).Assembly.GetType("SteamStatsAndAchievements"));
        UnityEngine.Object.DestroyImmediate(stats);
        Obj("Steam Stats").AddComponent(stats.GetType());
        AchievementUnlocker late = Add<AchievementUnlocker>("Note Unlocker");

        // Three requests go in, one of them by enum, and only two names come out.
        late.UnlockAchivementValue(51);
        late.UnlockAchivementValue(AchievementType.AchievementList.SECRETS_2);
        late.UnlockAchivementValue(99);
        // Nothing is stored until frames run and the stats arrive.
        Assert.Empty(SteamClient.StoredAchievements);
        Engine.Frame(3);

        // Sorted, since only the set of stored names is checked, not their order.
        Assert.Equal(new[] { "FLASHLIGHT", "FULL_NOTES" }, SteamClient.StoredAchievements.OrderBy(s => s));
        Assert.Contains("Achievement 'FULL_NOTES' unlocked!", Engine.log);
        NoErrors();
    }
}
