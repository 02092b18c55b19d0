// P13-P18: the owls (RotateOwl, OwlController), the statues (StatueReturnController), the pillars and
// glowing objects (SpecialObjectPlacementController, SpecialObjectController, SpecialObject), the
// stained glass (StainedGlassLever, StainedGlassPuzzleController), the pressure pads (PressurePad,
// PressurePadFail, PressurePadSwitch, PressurePadController) and the rotating pictures (RotatePicture,
// RotatePicturePuzzleController), each with its I2 twin: solved as the player plays them, after the
// wrong attempt that the puzzle's code checks for.
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

/// <summary>
/// Puzzle-room tests on the G1G4ItemsScene fixture. Each puzzle runs as one generic helper, and two
/// facts call it: one with the base component types and one with the I2 types.
/// </summary>
public class P13P18PuzzleRoomTests : G1G4ItemsScene
{
    /// <summary>
    /// Five-second fanfare that Rewarded expects to be playing once a puzzle is solved. xUnit
    /// builds a new instance for each fact, so every test gets its own.
    /// </summary>
    readonly AudioSource triumph;
    /// <summary>
    /// Looked up on every read by the child name "FPSCamera" under the player. The owl test expects
    /// it to be disabled once the owl cutscene camera is on.
    /// </summary>
    Camera PlayerCam => player.transform.Find("FPSCamera").GetComponent<Camera>();

    public P13P18PuzzleRoomTests() { triumph = Source(Obj("Triumph"), Clip("fanfare", 5f)); }

    /// <summary>The i-th of n places on a ring around the player at eye height, within reach.</summary>
    static Vector3 Ring(int i, int n) { float a = i * 2f * Mathf.PI / n; return new Vector3(1.3f * Mathf.Sin(a), 0.8f, 1.3f * Mathf.Cos(a)); }

    /// <summary>
    /// Puts a solid at ring place i of n and shrinks it to 0.3 so neighbours stay apart. With n = 8
    /// they sit 45 degrees apart on the 1.3-unit ring, about a unit from each other.
    /// </summary>
    static GameObject Part(string name, int i, int n)
    {
        GameObject p = Solid(name, Ring(i, n));
        p.transform.localScale = Vector3.one * 0.3f;
        return p;
    }

    /// <summary>
    /// The object is switched off as soon as it is made, for pieces that the puzzle code is
    /// expected to switch on. Without a position it sits at the origin.
    /// </summary>
    static GameObject Hidden(string name, Vector3 at = default) { GameObject o = Obj(name, at); o.SetActive(false); return o; }

    /// <summary>
    /// Builds a locked cabinet door four units behind the player, with an Animator and an audio
    /// source. The fields are set through dynamic so one helper serves both door types, which the
    /// MonoBehaviour constraint alone cannot reach.
    /// </summary>
    static T Door<T>(string name) where T : MonoBehaviour
    {
        GameObject d = Obj(name, new Vector3(0, 0.8f, -4f));
        var door = d.AddComponent<T>();
        dynamic dd = door;
        dd.anim = d.AddComponent<Animator>();
        dd.source = Source(d);
        dd.isLocked = true;
        return door;
    }

    /// <summary>The cutscene cameras as CustceneCameraController finds them.</summary>
    CustceneCameraController Cutscenes()
    {
        Obj("Candle Puzzle Controller");
        Obj("Map Painting Controller");
        var ccc = Add<CustceneCameraController>("CutsceneCamerasController");
        // Every public Camera field except playerCam gets its own camera object named after the
        // field. That is how owlCam and lowerOwlCam exist without being listed one by one.
        foreach (var f in typeof(CustceneCameraController).GetFields().Where(f => f.FieldType == typeof(Camera) && f.Name != "playerCam"))
            f.SetValue(ccc, Add<Camera>(f.Name));
        ccc.hallB = Obj("Hall B"); ccc.livingRoom = Obj("Living Room"); ccc.entrance = Obj("Entrance"); ccc.spyRoom = Obj("Spy Room");
        // The controller shares the fixture's inventory, globals and smm objects, so the tests can
        // read the same state the puzzle changes.
        ccc.ic = ic; ccc.gv = gv; ccc.smm = smm;
        return ccc;
    }

    void Rewarded(string achievement)
    {
        // Two frames pass before the checks, and only then are the fanfare and the stored
        // achievement asserted.
        Engine.Frame(2);
        Assert.True(triumph.isPlaying);
        Assert.Contains(achievement, SteamClient.StoredAchievements);
        NoErrors();
    }

    // ---- P13 owls: each owl turns a quarter a press; all eight at their marks open the cabinet ----

    static readonly int[] owlMarks = { 2, 3, 4, 1, 2, 3, 4, 1 };

    /// <summary>
    /// Eight owls on a ring are wired in as owl1..owl8, and the six hidden statue bases as
    /// statueBase1..statueBase6. Owl 0 is turned past its mark while the others reach theirs, the
    /// test checks that nothing opens, and then owl 0 is brought round to finish.
    /// </summary>
    void OwlsTurnedToTheirMarksOpenTheCabinet<TController, TOwl>() where TController : MonoBehaviour where TOwl : MonoBehaviour
    {
        CustceneCameraController ccc = Cutscenes();
        var oc = Add<TController>("Owl Puzzle Controller");
        var lcd = Door<LeftCabinetDoor>("Owl Cabinet Left");
        var rcd = Door<RightCabinetDoor>("Owl Cabinet Right");
        Set(oc, "lcd", lcd); Set(oc, "rcd", rcd);
        // The bases start hidden; after the solve every one of them is expected to be shown.
        GameObject[] bases = Enumerable.Range(1, 6).Select(i => Hidden("StatueBase" + i)).ToArray();
        var owls = new dynamic[8];
        for (int i = 0; i < 8; i++)
        {
            GameObject o = Part("Owl " + i, i, 8);
            Source(o, Clip("scrape"));
            owls[i] = o.AddComponent<TOwl>();
            owls[i].correctPosition = owlMarks[i];
            // A half-second turn finishes well inside the 0.7 s that Turn waits after each press.
            owls[i].rotateTime = 0.5f;
            Set(oc, "owl" + (i + 1), owls[i]);
            if (i < 6) Set(oc, "statueBase" + (i + 1), bases[i]);
        }
        // Kept before solving, because the LeftCabinetDoor component is expected to be removed
        // from its object by then.
        GameObject lcdObject = lcd.gameObject;
        // The owl components are expected to be removed on solve (checked below), so their objects
        // are collected now.
        GameObject[] owlObjects = owls.Select(o => ((Component)o).gameObject).ToArray();
        Engine.Frame();
        void Turn(int i, int presses) { for (int n = 0; n < presses; n++) { Click(owlObjects[i]); Engine.Run(0.7f); } }

        // The asserts fix the scale: two presses give count 3 at 180 degrees, so each press adds
        // one and 90 degrees from count 1 at 0.
        Turn(0, 2);                                        // past its mark: no longer ready
        Assert.Equal(3, (int)owls[0].currentCount);
        Assert.Equal(180f, owlObjects[0].transform.eulerAngles.y, 1);
        // Presses are (mark + 2) % 4 + 1, and the count wraps after 4. Mark 3 takes 2 presses
        // (count 1 to 3), while mark 1 takes 4 presses, a full turn back to count 1.
        for (int i = 1; i < 8; i++) Turn(i, (owlMarks[i] + 2) % 4 + 1);
        Assert.False((bool)owls[0].isReady);
        Assert.True(lcd.isLocked && !bases[0].activeSelf && !ccc.owlCam.enabled);

        // From count 3, three presses go 4, 1, 2, landing on owl 0's mark of 2.
        Turn(0, 3);                                        // round again to its mark

        Assert.False(lcd.isLocked || rcd.isLocked);
        Assert.True(lcd.anim.GetBool("DoorOpen") && rcd.anim.GetBool("DoorOpen"));
        Assert.Null(lcdObject.GetComponent<LeftCabinetDoor>());
        Assert.All(bases, b => Assert.True(b.activeSelf));
        Assert.All(owlObjects, o => Assert.Null(o.GetComponent<TOwl>()));
        // The owl cutscene camera takes over from the player's camera.
        Assert.True(ccc.owlCam.enabled && !PlayerCam.enabled);
        Rewarded("SECTION_8");
    }

    [Fact]
    public void P13_OwlsTurnedToTheirMarksOpenTheCabinet() { OwlsTurnedToTheirMarksOpenTheCabinet<OwlController, RotateOwl>(); }

    [Fact]
    public void P13_I2OwlsTurnedToTheirMarksOpenTheCabinet() { OwlsTurnedToTheirMarksOpenTheCabinet<I2OwlController, I2RotateOwl>(); }

    // ---- P14 statues: each statue used on its base; all six right open the lower owl cabinet ----

    static readonly int[] statueOnBase = { 4, 2, 6, 1, 5, 3 };

    /// <summary>
    /// Six bases each carry six hidden statue pieces, registered as areaBstatueS. Placing statue S
    /// on base B is expected to show that piece and hide the base.
    /// </summary>
    void StatuesOnTheirBasesOpenTheLowerCabinet<T, TItem>() where T : MonoBehaviour where TItem : MonoBehaviour
    {
        CustceneCameraController ccc = Cutscenes();
        ccc.unlockSound = Source(ccc.gameObject, Clip("unlock"));
        ccc.lcd = Door<LeftCabinetDoor>("Lower Cabinet Left");
        ccc.rcd = Door<RightCabinetDoor>("Lower Cabinet Right");
        var src = Add<T>("StatueReturnController");
        Source(src.gameObject, Clip("place"));
        dynamic d = src;
        d.cutsceneController = ccc;
        var bases = new GameObject[6];
        // Indexed [base, statue], both from zero, so statues[0, 3] is statue 4 on base 1.
        var statues = new GameObject[6, 6];
        for (int b = 0; b < 6; b++)
        {
            bases[b] = Part("StatueBase" + (b + 1), b, 6);
            bases[b].AddComponent<InventoryOpenClose>();
            Set(src, "statue" + (b + 1) + "Base", bases[b]);
            for (int s = 0; s < 6; s++)
            {
                GameObject st = statues[b, s] = Part("Area " + (b + 1) + " Statue " + (s + 1), b, 6);
                dynamic item = st.AddComponent<TItem>();
                item.itemName = "Statue " + (s + 1);
                item.shouldAlsoTurnOn = true;
                item.gameObjectName = "StatueReturnController";
                // Each piece points back to StatueReturnController and to its base's name, so
                // clicking a placed piece hands the statue back.
                item.objectName = "Base " + (b + 1);
                st.SetActive(false);
                Set(src, "area" + (b + 1) + "statue" + (s + 1), st);
            }
        }
        // The player holds all six statues before any placement.
        ic.hasStatue1 = ic.hasStatue2 = ic.hasStatue3 = ic.hasStatue4 = ic.hasStatue5 = ic.hasStatue6 = true;
        Engine.Frame();
        // Clicks the base, checks that the inventory recorded that base, then calls PlaceStatue
        // with the statue number as text, as its item button would.
        void Place(int b, int s)
        {
            Click(bases[b - 1]);
            Assert.Equal("StatueBase" + b, ic.whatWorldObjectClicked);
            d.PlaceStatue(s.ToString());                   // the statue's item button
            Engine.Frame();
        }

        // Base 1 wants statue 4 (statueOnBase[0]), so statue 1 there is placed but not correct.
        Place(1, 1);
        Assert.True(statues[0, 0].activeSelf && !bases[0].activeSelf && !ic.hasStatue1 && !ic.isOpen);
        Assert.False((bool)d.statue1Correct || (bool)d.isComplete);
        // Clicking the placed piece returns statue 1 to the inventory and shows base 1 again.
        Click(statues[0, 0]);                              // picked up again: the base is back
        Assert.True(ic.hasStatue1 && bases[0].activeSelf && !statues[0, 0].activeSelf);
        for (int b = 1; b <= 6; b++) Place(b, statueOnBase[b - 1]);

        Assert.True((bool)d.isComplete);
        // The right statue on base 1 is expected to be locked in place after completion, with its
        // item script and collider disabled.
        Assert.False(statues[0, 3].GetComponent<TItem>().enabled || statues[0, 3].GetComponent<BoxCollider>().enabled);
        Assert.True(ccc.lowerOwlCam.enabled && ccc.unlockSound.isPlaying);
        Assert.False(ccc.lcd.isLocked || ccc.rcd.isLocked);
        Rewarded("SECTION_7");
    }

    [Fact]
    public void P14_StatuesOnTheirBasesOpenTheLowerCabinet() { StatuesOnTheirBasesOpenTheLowerCabinet<StatueReturnController, PickupItem>(); }

    [Fact]
    public void P14_I2StatuesOnTheirBasesOpenTheLowerCabinet() { StatuesOnTheirBasesOpenTheLowerCabinet<I2StatueReturnController, I2PickupItem>(); }

    // ---- P15 pillars and glowing objects: each shape on its pillar, then each glow turned to its colour ----

    void ShapesOnPillarsThenGlowsOpenTheWall<TPlace, TController, TGlow, TItem>()
        where TPlace : MonoBehaviour where TController : MonoBehaviour where TGlow : MonoBehaviour where TItem : MonoBehaviour
    {
        // The shake controller and the music manager are checked only at the end. The solve is
        // expected to start the shake and play the second story tune on track2.
        var shake = player.AddComponent<I2CameraShakeController>();
        var mm = Add<MusicManager>("MusicManager");
        mm.track1 = Source(mm.gameObject); mm.track2 = Source(mm.gameObject); mm.track3 = Source(mm.gameObject, Clip("ambience"));
        mm.anytimeTunes = new[] { Clip("anytime") };
        mm.storyTunes = new[] { Clip("story 0"), Clip("story 1") };
        var soc = Add<TController>("Special Object Controller");
        Source(soc.gameObject);
        dynamic c = soc;
        c.clips = new[] { Clip("rise"), Clip("rumble") };
        c.oldWall = Obj("Old Wall"); c.newWall = Hidden("New Wall");
        c.leftDoor = Obj("Left Door"); c.leftDoor.AddComponent<Animator>();
        c.rightDoor = Obj("Right Door"); c.rightDoor.AddComponent<Animator>();
        var sopc = Add<TPlace>("SpecialObjectPlacementController");
        Source(sopc.gameObject);
        dynamic p = sopc;
        string[] shapes = { "triangle", "square", "pentagon" }, glows = { "Triangle", "Square", "Octagon" };
        // The cycle implied by these numbers: 4 goes to 5, then wraps to 1, so one turn gives 5,
        // two give 1 and four give 3.
        int[] colours = { 5, 1, 3 };                       // from 4 at the start: 1, 2 and 4 turns
        var pillars = new GameObject[3];
        var glow = new dynamic[3];
        for (int n = 0; n < 3; n++)
        {
            pillars[n] = Part("Empty Pillar " + (n + 1), n, 3);
            pillars[n].AddComponent<InventoryOpenClose>();
            // Each empty pillar's collider is registered as pillarNBC. A wrong or right placement
            // is expected to turn it off.
            Set(sopc, "pillar" + (n + 1) + "BC", pillars[n].GetComponent<BoxCollider>());
            for (int s = 0; s < 3; s++)
            {
                GameObject shape = Part("Pillar " + (n + 1) + " " + shapes[s], n, 3);
                dynamic item = shape.AddComponent<TItem>();
                item.itemName = "Special Object " + (s + 1);
                item.shouldAlsoTurnOn = true;
                item.gameObjectName = "SpecialObjectPlacementController";
                item.objectName = "Pillar " + (n + 1);
                shape.SetActive(false);
                Set(sopc, "pillar_" + (n + 1) + "_" + shapes[s], shape);
            }
            GameObject g = Part("Done " + glows[n], n, 3);
            glow[n] = g.AddComponent<TGlow>();
            glow[n].source = Source(g);
            glow[n].l = g.AddComponent<Light>();
            glow[n].clip = Clip("hum");
            glow[n].correctColor = colours[n];
            // The two-second wait is covered by the 2.1 s run before each click on a glow.
            glow[n].defaultWaitTimer = 2f;
            g.SetActive(false);
            Set(soc, "done" + glows[n], g);
            Light light = Add<Light>("Pillar Light " + n);
            light.enabled = false;
            // Light field names use the glow word in lower case, e.g. pillar_1_triangle_light.
            Set(soc, "pillar_" + (n + 1) + "_" + glows[n].ToLower() + "_light", light);
        }
        ic.hasSpecialObject1 = ic.hasSpecialObject2 = ic.hasSpecialObject3 = true;
        Engine.Frame();
        void Place(int n, int s) { Click(pillars[n - 1]); p.PlaceObject("Special Object " + s); Engine.Frame(); }

        // Special Object 1 is the triangle, and pillar 2 wants the square. The test expects the
        // triangle to be taken and the collider turned off, yet not marked correct.
        Place(2, 1);                                       // the triangle on the square's pillar
        Assert.False((bool)p.specialObject1Correct || pillars[1].GetComponent<BoxCollider>().enabled || ic.hasSpecialObject1);
        // Clicking the wrongly placed triangle returns it to the inventory and turns pillar 2's
        // collider back on.
        Click(p.pillar_2_triangle);
        Assert.True(ic.hasSpecialObject1 && pillars[1].GetComponent<BoxCollider>().enabled);
        for (int n = 1; n <= 3; n++) Place(n, n);

        Assert.True((bool)p.allObjectsPlaced);
        // Once all three shapes are placed, the placed shapes are hidden and the done glows appear
        // with their pillar lights.
        Assert.False(p.pillar_1_triangle.activeSelf || p.pillar_3_pentagon.activeSelf);
        Assert.True(((GameObject)c.doneTriangle).activeSelf && c.pillar_1_triangle_light.enabled);
        int[] turns = { 1, 2, 4 };
        for (int n = 0; n < 3; n++)
            for (int t = 0; t < turns[n]; t++) { Engine.Run(2.1f); Click(((Component)glow[n]).gameObject); }

        Assert.True((bool)c.isComplete && gv.specialObjectPuzzleSolved && ((GameObject)c.newWall).activeSelf && !((GameObject)c.oldWall).activeSelf);
        Assert.True(c.leftDoor.GetComponent<Animator>().GetBool("DoorOpen") && c.rightDoor.GetComponent<Animator>().GetBool("DoorOpen"));
        Assert.True(mm.track2.isPlaying && mm.track2.clip.name == "story 1" && shake.hasStarted);
        Rewarded("SECTION_6");
        // After a further 1.5 s, every glow component is expected to have switched itself off.
        Engine.Run(1.5f);
        Assert.All(glow, g => Assert.False(((Behaviour)g).enabled));
    }

    [Fact]
    public void P15_ShapesOnTheirPillarsAndGlowsTurnedToTheirColoursOpenTheWall()
    {
        ShapesOnPillarsThenGlowsOpenTheWall<SpecialObjectPlacementController, SpecialObjectController, SpecialObject, PickupItem>();
    }

    [Fact]
    public void P15_I2ShapesOnTheirPillarsAndGlowsTurnedToTheirColoursOpenTheWall()
    {
        ShapesOnPillarsThenGlowsOpenTheWall<I2SpecialObjectPlacementController, I2SpecialObjectController, I2SpecialObject, I2PickupItem>();
    }

    // ---- P16 stained glass: the main switch lights the windows red; each lever turns its window's colour ----

    void LeversTurnTheWindowsToTheirColoursOpenTheChest<TController, TLever>() where TController : MonoBehaviour where TLever : MonoBehaviour
    {
        var sg = Add<TController>("Stained Glass Puzzle Controller");
        dynamic c = sg;
        // Six windows with five colour objects each, set as fields like crossRed. Only the base
        // colour starts shown.
        foreach (string w in new[] { "hearts", "cross", "robe", "star", "modern", "owl" })
            foreach (string colour in new[] { "Base", "Red", "Yellow", "White", "Blue" })
                Set(sg, w + colour, colour == "Base" ? Obj(w + colour) : Hidden(w + colour));
        c.mainOff = Obj("Main Off"); c.mainOn = Hidden("Main On");
        GameObject chest = Solid("Round Chest", new Vector3(0, 0.5f, -3f));
        chest.AddComponent<Animator>();
        Source(chest);
        c.chest = chest; c.rc = chest.AddComponent<RoundChest>();
        c.mapCollider = Solid("Map", new Vector3(0, 2f, -3f)).GetComponent<BoxCollider>();
        c.mapCollider.enabled = false;
        // Index 0 is the main switch. Levers 1 to 6 are Cross, Robe, Heart, Star, Modern and Owl,
        // and each lever's glassName matches one of these.
        string[] names = { "Main Switch", "Cross", "Robe", "Heart", "Star", "Modern", "Owl" };
        var levers = new GameObject[7];
        for (int i = 0; i < 7; i++)
        {
            levers[i] = Part(i == 0 ? names[i] : names[i] + " Lever", i, 7);
            levers[i].AddComponent<Animator>();
            Source(levers[i], Clip("lever"));
            dynamic l = levers[i].AddComponent<TLever>();
            l.bc = levers[i].GetComponent<BoxCollider>();
            l.glassName = names[i];
            // The 0.3 s lever timer ends before the 0.4 s run that follows each pull.
            l.defaultTimer = 0.3f;
        }
        // The main switch lever is the one the controller holds as stg.
        c.stg = levers[0];
        Engine.Frame();
        void Pull(int i, int times) { for (int n = 0; n < times; n++) { Click(levers[i]); Engine.Run(0.4f); } }

        Pull(1, 1);                                        // before the main switch: nothing changes
        Assert.True(c.crossBase.activeSelf && !c.crossRed.activeSelf && !c.crossYellow.activeSelf);
        // The main switch shows red on the windows, replacing their base colour.
        Pull(0, 1);
        Assert.True((bool)c.hasStarted && c.mainOn.activeSelf && c.crossRed.activeSelf && c.heartsRed.activeSelf && c.robeRed.activeSelf);
        Assert.True(levers[0].GetComponent<Animator>().GetBool("Pulled"));
        // Each pull steps one colour: red, yellow, white, blue. Cross takes one pull to yellow,
        // Heart two to white, Modern one to yellow and Star two to white, while Robe stays red.
        Pull(1, 1); Pull(3, 2); Pull(5, 1); Pull(4, 2);
        Assert.True(c.crossYellow.activeSelf && c.heartsWhite.activeSelf && c.modernYellow.activeSelf && c.starWhite.activeSelf);
        Assert.False((bool)c.isComplete || chest.GetComponent<Animator>().GetBool("Open"));

        Pull(4, 1);                                        // the star blue: cross yellow, robe red, hearts white

        Assert.True((bool)c.isComplete && c.starBlue.activeSelf && c.mapCollider.enabled);
        Assert.True(chest.GetComponent<Animator>().GetBool("Open"));
        // On completion the chest script and the main switch's lever script are expected to be
        // removed.
        Assert.Null(chest.GetComponent<RoundChest>());
        Assert.Null(levers[0].GetComponent<TLever>());
        Rewarded("SECTION_14");
    }

    [Fact]
    public void P16_LeversTurnTheWindowsToTheirColoursOpenTheChest() { LeversTurnTheWindowsToTheirColoursOpenTheChest<StainedGlassPuzzleController, StainedGlassLever>(); }

    [Fact]
    public void P16_I2LeversTurnTheWindowsToTheirColoursOpenTheChest() { LeversTurnTheWindowsToTheirColoursOpenTheChest<I2StainedGlassPuzzleController, I2StainedGlassLever>(); }

    // ---- P17 pressure pads: the lever starts the run; the 22 pads in their order open the gate ----

    void PadsWalkedInOrderOpenTheGate<TController, TPad, TFail, TSwitch>()
        where TController : MonoBehaviour where TPad : MonoBehaviour where TFail : MonoBehaviour where TSwitch : MonoBehaviour
    {
        var ppc = Add<TController>("PressurePadController");
        AudioSource source = Source(ppc.gameObject);
        dynamic c = ppc;
        c.unlockSound = Clip("gate"); c.failSound = Clip("buzz");
        c.anim = Obj("Gate").AddComponent<Animator>();
        var pads = new TPad[22];
        for (int i = 0; i < 22; i++)
        {
            // Since 5 and 22 share no factor, i * 5 % 22 visits every slot once, laying the pads 2
            // units apart in another order. Pad 0 is at z 5, pad 1 at 15, pad 4 at 45 and pad 5 at
            // 11.
            GameObject pad = Solid("Pad " + i, new Vector3(0, 0, 5 + 2 * (i * 5 % 22)), true);  // walked in another order than laid
            pad.AddComponent<MeshRenderer>();
            Source(pad);
            dynamic p = pads[i] = pad.AddComponent<TPad>();
            // A pad's value is its place in the order the pads must be walked.
            p.value = i;
            p.correctSound = Clip("ding"); p.failSound = Clip("fail");
            p.offMat = new Material((Shader)null); p.correctMat = new Material((Shader)null); p.failMat = new Material((Shader)null);
        }
        GameObject failPad = Solid("Fail Pad", new Vector3(3, 0, 5), true);
        Source(failPad, Clip("fail"));
        var fails = new[] { failPad.AddComponent<TFail>() };
        GameObject lever = Part("Pad Lever", 0, 1);
        lever.AddComponent<Animator>();
        Source(lever, Clip("lever"));
        dynamic sw = lever.AddComponent<TSwitch>();
        // The switch's half-second timer is covered by the 1.1 s wait in Pull.
        sw.defaultTimer = 0.5f;
        c.pads = pads; c.failPads = fails; c.pps = sw;
        Engine.Frame();
        // Puts the player on the pad and lets two frames pass for the pad to react.
        void Step(GameObject on) { player.transform.position = on.transform.position; Engine.Frame(2); }
        // Brings the player back to the origin and waits out the switch timer before clicking,
        // then asserts that the run has started.
        void Pull() { player.transform.position = Vector3.zero; Engine.Run(1.1f); Click(lever); Assert.True((bool)c.hasStarted && (bool)sw.isOn); }

        Pull();
        Step(pads[0].gameObject); Step(pads[1].gameObject);
        Assert.Equal(2, (int)c.counter);
        Assert.True((bool)((dynamic)pads[1]).padCorrect && !pads[1].GetComponent<BoxCollider>().enabled);
        // Skipping pad 2 ends the run. The switch goes off, pad 1 loses its correct mark and pad
        // 2's collider is expected to be off.
        Step(pads[3].gameObject);                          // out of order
        Assert.False((bool)sw.isOn || (bool)((dynamic)pads[1]).padCorrect || pads[2].GetComponent<BoxCollider>().enabled);
        // After 1.1 s the controller is expected to be stopped, with its counter reset to 0 and
        // the fail clip loaded.
        Engine.Run(1.1f);
        Assert.False((bool)c.hasStarted);
        Assert.Equal(0, (int)c.counter);
        Assert.Same(c.failSound, source.clip);

        Pull();
        // Stepping on the fail pad plays its sound and starts the controller's timer; after 1.1 s
        // the run is over.
        Step(pads[0].gameObject); Step(failPad);           // off the path
        Assert.True(failPad.GetComponent<AudioSource>().isPlaying && (bool)c.timerStarted);
        Engine.Run(1.1f);
        Assert.False((bool)c.hasStarted);

        Pull();
        // All 22 pads in value order, which is not the order they are laid out.
        foreach (TPad pad in pads) Step(pad.gameObject);

        Assert.True((bool)c.isPuzzleComplete && c.anim.GetBool("GateOpen"));
        Assert.Same(c.unlockSound, source.clip);
        // After the gate opens, the switch is off and the fail pad's collider is disabled.
        Assert.False((bool)sw.isOn || failPad.GetComponent<BoxCollider>().enabled);
        Engine.Frame(2);
        Assert.Contains("SECTION_15", SteamClient.StoredAchievements);
        NoErrors();
    }

    [Fact]
    public void P17_PadsWalkedInOrderOpenTheGate() { PadsWalkedInOrderOpenTheGate<PressurePadController, PressurePad, PressurePadFail, PressurePadSwitch>(); }

    [Fact]
    public void P17_I2PadsWalkedInOrderOpenTheGate() { PadsWalkedInOrderOpenTheGate<I2PressurePadController, I2PressurePad, I2PressurePadFail, I2PressurePadSwitch>(); }

    // ---- P18 rotating pictures: each picture turned a quarter a press to its position ----

    static void TurnPictures(dynamic[] pictures, int[] marks)
    {
        // Each press is followed by 3.1 s, longer than a picture's 3 s timer, so presses never
        // overlap.
        void Turn(int i, int presses) { for (int n = 0; n < presses; n++) { Click(((Component)pictures[i]).gameObject); Engine.Run(3.1f); } }
        // One press past its mark leaves picture A wrong, so the puzzle must still be unsolved.
        Turn(0, marks[0] + 1);                             // past its position
        for (int i = 1; i < pictures.Length; i++) Turn(i, marks[i]);
        Assert.False((bool)pictures[0].rppc.pictureACorrect);
        Assert.False((bool)pictures[0].rppc.PuzzleSolved);
        // Three more presses make marks[0] + 4 in all, a full round of four positions plus the
        // mark.
        Turn(0, 3);                                        // round again to it
    }

    dynamic[] Pictures<T>(int n, int[] marks) where T : MonoBehaviour
    {
        return Enumerable.Range(0, n).Select(i =>
        {
            // Pictures are named A, B, C and so on by their index.
            GameObject g = Part("Rotate Picture " + (char)('A' + i), i, n);
            Source(g);
            dynamic pic = g.AddComponent<T>();
            pic.correctPosition = marks[i];
            pic.defaultTimer = 3f;
            pic.clip = Clip("turn");
            return pic;
        }).ToArray();
    }

    [Fact]
    public void P18_PicturesTurnedToTheirPositionsUnlockTheCabinet()
    {
        var rppc = Add<RotatePicturePuzzleController>("Rotate Picture Puzzle Controller");
        var lcd = Door<LeftCabinetDoor>("RoomALockedCabinetLeft");
        var rcd = Door<RightCabinetDoor>("RoomALockedCabinetRight");
        dynamic[] pictures = Pictures<RotatePicture>(4, new[] { 1, 1, 2, 3 });
        Engine.Frame();

        TurnPictures(pictures, new[] { 1, 1, 2, 3 });

        Assert.True(rppc.PuzzleSolved);
        // After its five presses, picture A is expected to rest at 90 degrees about z for its
        // position 1.
        Assert.Equal(90f, ((Component)pictures[0]).transform.eulerAngles.z, 1);
        Assert.False(lcd.isLocked || rcd.isLocked);
        Assert.True(lcd.anim.GetBool("DoorOpen") && rcd.anim.GetBool("DoorOpen"));
        NoErrors();
    }

    [Fact]
    public void P18_I2PicturesTurnedToTheirPositionsOpenTheEndDoor()
    {
        var rppc = Add<I2RotatePicturePuzzleController>("Rotate Picture Puzzle Controller");
        rppc.endDoor = Add<EndDoor>("End Door");
        rppc.endDoor.roomHasPuzzle = true;
        // The Unlocker object comes from the fixture and is looked up by name.
        rppc.unlocker = GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>();
        // The ten-second clip is expected to be playing once the pictures are solved.
        AudioSource music = Source(Obj("Music 0"), Clip("solved", 10f));
        dynamic[] pictures = Pictures<I2RotatePicture>(5, new[] { 1, 2, 1, 3, 1 });
        // The I2 pictures are given their controller and the player directly.
        foreach (dynamic pic in pictures) { pic.rppc = rppc; pic.player = player; }
        Engine.Frame();

        TurnPictures(pictures, new[] { 1, 2, 1, 3, 1 });

        Assert.True(rppc.PuzzleSolved && music.isPlaying);
        Assert.False(rppc.endDoor.roomHasPuzzle);
        // A click after the solve is expected to leave picture B at its position 2.
        Click(((Component)pictures[1]).gameObject);        // solved: the pictures stay
        Assert.Equal(2, (int)pictures[1].position);
        Engine.Frame(2);
        Assert.Contains("HALF_NOTES", SteamClient.StoredAchievements);
        NoErrors();
    }
}
