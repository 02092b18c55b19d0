// P9: the lever and lamp rooms. The flip room (FlipButtonController, FlipSwitchLever, LightFlipBulb)
// opens its lock (LockScript); the left area (I2FlipButtonController, I2FlipSwitchLever) and the right
// area (LetterLeverController, LetterPuzzleLever) light their rooms' buttons (ButtonLeftArea,
// ButtonRightArea), which open the gate (GatePuzzleController); the letter lights (LetterLightController,
// LetterLightOnOff) end the room's puzzle for its end door.
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

public class P9LeverLampRoomsTests : G1G4ItemsScene
{
    /// <summary>
    /// The fanfare source named Triumph, which xUnit builds anew for each test through the
    /// constructor.
    /// </summary>
    readonly AudioSource triumph;

    public P9LeverLampRoomsTests() { triumph = Source(Obj("Triumph"), Clip("fanfare")); }

    /// <summary>
    /// Makes count lamps named from Lamp 0 onward, each with a renderer and its own on and off
    /// materials.
    /// </summary>
    static LightFlipBulb[] Bulbs(int count)
    {
        return Enumerable.Range(0, count).Select(i =>
        {
            var b = Add<LightFlipBulb>("Lamp " + i);
            b.gameObject.AddComponent<MeshRenderer>();
            b.OnMat = new Material((Shader)null); b.OffMat = new Material((Shader)null);
            return b;
        }).ToArray();
    }

    /// <summary>
    /// Works for either flip controller by reflection on public fields: bulbs[0] goes to mainBulb
    /// and bulbs[1] to bulbs[12] go to bulb1 to bulb12, so bulbs needs at least 13 entries.
    /// </summary>
    static void SetBulbs(object fbc, LightFlipBulb[] bulbs)
    {
        fbc.GetType().GetField("mainBulb").SetValue(fbc, bulbs[0]);
        for (int n = 1; n <= 12; n++) fbc.GetType().GetField("bulb" + n).SetValue(fbc, bulbs[n]);
    }

    /// <summary>
    /// Sets levers[0] to levers[5] into switch1 to switch6 by reflection, so six levers are needed.
    /// </summary>
    static void SetSwitches(object fbc, Component[] levers)
    {
        for (int n = 1; n <= 6; n++) fbc.GetType().GetField("switch" + n).SetValue(fbc, levers[n - 1]);
    }

    [Fact]
    public void P9_LightingAllTwelveLampsUnlocksTheFlipRoomLock()
    {
        var fbc = Add<FlipButtonController>("Light Flip Puzzle Controller");
        LightFlipBulb[] bulbs = Bulbs(13);
        SetBulbs(fbc, bulbs);
        // Six levers stand 0.15 apart, from x = -0.35 for lever 1 to 0.4 for lever 6, each valued
        // by its number.
        var levers = Enumerable.Range(1, 6).Select(n => Part("Flip Lever " + n, -0.5f + n * 0.15f).AddComponent<FlipSwitchLever>()).ToArray();
        for (int n = 1; n <= 6; n++) levers[n - 1].leverValue = n;
        SetSwitches(fbc, levers);
        // The lock holds the lock animator, the gate animator on its own object, and one source
        // that plays the unlock clip and then the gate clip.
        fbc.ls = Add<LockScript>("Flip Room Lock");
        fbc.ls.lockAnim = fbc.ls.gameObject.AddComponent<Animator>();
        fbc.ls.doorAnim = Add<Animator>("Flip Room Gate");
        fbc.ls.source = Source(fbc.ls.gameObject);
        fbc.ls.clipLock = Clip("unlock"); fbc.ls.clipGate = Clip("gate", 3f);
        Engine.Frame();
        Assert.All(levers, l => Assert.True(l.isOn));     // Start turns the levers the other way

        // Lever 6 alone lights lamps 1, 5 and 8, and a second click puts them out again.
        Click(levers[5].gameObject);
        Engine.Frame();
        Assert.Equal(new[] { 1, 5, 8 }, Enumerable.Range(1, 12).Where(n => bulbs[n].isOn));
        Assert.False(fbc.isComplete || fbc.ls.start);
        Click(levers[5].gameObject);
        Engine.Frame();
        Assert.DoesNotContain(bulbs, b => b.isOn);

        // Levers 1 and 2 then complete the puzzle, and each lamp, the main one included, shows its
        // on material.
        Click(levers[0].gameObject);
        Click(levers[1].gameObject);
        Engine.Frame();

        Assert.True(fbc.isComplete);
        Assert.All(bulbs, b => Assert.Same(b.OnMat, b.rend.material));
        // The finished levers lose their colliders.
        Assert.All(levers, l => Assert.Null(l.GetComponent<BoxCollider>()));
        Assert.True(triumph.isPlaying);
        // The lock opens at once with the unlock clip, and the gate follows after 2.1 s with the
        // gate clip on the same source.
        Assert.True(fbc.ls.lockAnim.GetBool("LockOpen"));
        Assert.Same(fbc.ls.clipLock, fbc.ls.source.clip);
        Engine.Run(2.1f);
        Assert.True(fbc.ls.doorAnim.GetBool("GateOpen"));
        Assert.Same(fbc.ls.clipGate, fbc.ls.source.clip);
        Assert.Contains("SECTION_13", SteamClient.StoredAchievements);
        NoErrors();
    }

    GatePuzzleController gate;
    ButtonLeftArea left;
    ButtonRightArea right;

    /// <summary>The gate and the unlit button of each area room, beside the levers at the player's eye height.</summary>
    void Gate()
    {
        gate = Add<GatePuzzleController>("Gate Puzzle Controller");
        gate.gateAnimator = Add<Animator>("Area Gate");
        gate.leftBulbOff = Obj("Left Bulb Off"); gate.leftBulbOn = Obj("Left Bulb On");
        gate.rightBulbOff = Obj("Right Bulb Off"); gate.rightBulbOn = Obj("Right Bulb On");
        GameObject l = Part("Left Area Button", 0.5f, 0.5f), r = Part("Right Area Button", 0.7f, 0.5f);
        l.AddComponent<MeshRenderer>(); r.AddComponent<MeshRenderer>();
        left = l.AddComponent<ButtonLeftArea>();
        right = r.AddComponent<ButtonRightArea>();
        left.gpc = right.gpc = gate;
        left.source = l.GetComponent<AudioSource>(); right.source = r.GetComponent<AudioSource>();
        left.player = right.player = player;
        // Sets the five GameObject fields of each button by reflection, each to a new object named
        // after the side and the field, such as "Left roomBulbOn".
        foreach (var (b, side) in new (MonoBehaviour, string)[] { (left, "Left"), (right, "Right") })
            foreach (string part in new[] { "roomBulbOn", "roomBulbOff", "buttonOn", "bulbOn", "bulbOff" })
                b.GetType().GetField(part).SetValue(b, Obj(side + " " + part));
    }

    [Fact]
    public void P9_I2LeftRoomAfterItsThirteenthLeverPullLetsItsButtonLightTheRoom()
    {
        Gate();
        var fbc = Add<I2FlipButtonController>("Left Area Flip Controller");
        SetBulbs(fbc, Bulbs(13));
        // The I2 levers hold their controller in fbc and take their values 1 to 6 from their
        // order.
        var levers = Enumerable.Range(1, 6).Select(n => Part("Left Lever " + n, -0.5f + n * 0.15f).AddComponent<I2FlipSwitchLever>()).ToArray();
        foreach (var l in levers) { l.fbc = fbc; l.leverValue = System.Array.IndexOf(levers, l) + 1; }
        SetSwitches(fbc, levers);
        fbc.bulbOn = Obj("Left Lamp On"); fbc.bulbOff = Obj("Left Lamp Off");
        // The unlit left button serves as the controller's buttonOff object, and its script serves
        // as buttonOffScript.
        fbc.buttonOn = Obj("Left Button On"); fbc.buttonOff = left.gameObject;
        fbc.buttonOffScript = left;
        fbc.completeSound = Source(fbc.gameObject, Clip("done"));
        // The achievement unlocker is found on the scene object named Unlocker.
        fbc.unlocker = GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>();
        left.fbc = fbc;
        // The right button needs a letter controller; it is disabled so that only the left room
        // acts.
        right.llc = Add<LetterLeverController>("Letter Lever Controller");
        right.llc.enabled = false;
        Engine.Frame();

        // Before the lamps are done, the click disables the left button and the gate count stays
        // 0.
        Click(left.gameObject);
        Assert.False(left.enabled);
        Assert.Equal(0, gate.count);
        for (int pull = 1; pull < 25; pull++) Click(levers[0].gameObject);     // on and off: twelve counted
        Engine.Frame();
        Assert.Equal(12, fbc.counter);
        Assert.False(fbc.isComplete);
        // The 25th pull is the thirteenth one counted, and it completes the left room.
        Click(levers[0].gameObject);

        Assert.True(fbc.isComplete && fbc.bulbOn.activeSelf && left.enabled);
        Assert.False(fbc.bulbOff.activeSelf);
        Assert.True(fbc.completeSound.isPlaying);
        Engine.Frame();
        Assert.All(levers, l => Assert.Null(l.GetComponent<BoxCollider>()));
        Assert.Contains("LEFT_AREA_PUZZLE", SteamClient.StoredAchievements);

        // Now the left button lights its room, plays its sound and turns off its collider and
        // renderer; one lit room raises the gate count to 1, which is not enough to open it.
        Click(left.gameObject);
        Assert.True(left.roomBulbOn.activeSelf && left.buttonOn.activeSelf && left.source.isPlaying);
        Assert.False(left.GetComponent<BoxCollider>().enabled || left.GetComponent<MeshRenderer>().enabled);
        Assert.Equal(1, gate.count);
        Assert.False(gate.gateAnimator.GetBool("GateOpen"));
        NoErrors();
    }

    [Fact]
    public void P9_TheRightLetterLeversLetItsButtonOpenTheGate()
    {
        Gate();
        var llc = Add<LetterLeverController>("Letter Lever Controller");
        // Eight letter levers stand 0.15 apart, from x = -0.55 for lever 1 to 0.5 for lever 8.
        var levers = Enumerable.Range(1, 8).Select(n => Part("Letter Lever " + n, -0.7f + n * 0.15f).AddComponent<LetterPuzzleLever>()).ToArray();
        for (int n = 1; n <= 8; n++)
        {
            LetterPuzzleLever l = levers[n - 1];
            l.leverValue = n; l.llc = llc; l.player = player;
            l.anim = l.GetComponent<Animator>(); l.source = l.GetComponent<AudioSource>();
            // Lever n fills the field named lever plus the letter 'A' + n - 1, so lever 1 is
            // leverA and lever 8 is leverH.
            llc.GetType().GetField("lever" + (char)('A' + n - 1)).SetValue(llc, l);
        }
        // buttonOff is the right button's own collider, which the completed levers enable;
        // buttonOn is the collider of a lit button placed far off at (3, 0, 0).
        llc.buttonOff = right.GetComponent<BoxCollider>();
        llc.buttonOn = Solid("Right Button Lit", new Vector3(3, 0, 0)).GetComponent<BoxCollider>();
        llc.readyBulbOn = Obj("Ready Bulb On"); llc.readyBulbOff = Obj("Ready Bulb Off");
        llc.completeSound = Source(llc.gameObject, Clip("done"));
        llc.unlocker = GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>();
        right.llc = llc;
        // The left button needs a flip controller; it is disabled so that only the right room
        // acts.
        left.fbc = Add<I2FlipButtonController>("Left Area Flip Controller");
        left.fbc.enabled = false;
        gate.count = 1;         // the left room is lit
        Engine.Frame();

        // Levers 1, 2, 4, 5 and 8 are pulled once each, and lever 1 now shows IsOn.
        foreach (int n in new[] { 1, 2, 4, 5, 8 }) Click(levers[n - 1].gameObject);
        Assert.True(levers[0].isOn && levers[0].GetComponent<Animator>().GetBool("IsOn"));
        Assert.False(llc.isComplete);       // lever 1 was right as it stood
        Click(levers[0].gameObject);
        Assert.True(levers[0].isOn);        // a lever rests 0.6 s after a pull
        Click(right.gameObject);
        Assert.Equal(1, gate.count);        // its collider is off until the levers are right
        Engine.Run(0.6f);
        // Pulled again after its 0.6 s rest, lever 1 is back where it stood.
        Click(levers[0].gameObject);
        Assert.False(llc.isComplete);       // lever 3 is still wrong
        // With levers 2, 3, 4, 5 and 8 pulled once each and lever 1 pulled twice, the levers are
        // right.
        Click(levers[2].gameObject);

        Assert.True(llc.isComplete && llc.readyBulbOn.activeSelf && llc.buttonOff.enabled);
        Assert.True(llc.completeSound.isPlaying);
        Assert.All(levers, l => Assert.False(l.enabled));
        Engine.Frame(5);
        Assert.Contains("RIGHT_AREA_PUZZLE", SteamClient.StoredAchievements);

        // This is the second lit room, so the count reaches 2 and the gate opens.
        Click(right.gameObject);
        Assert.True(right.roomBulbOn.activeSelf && right.bulbOn.activeSelf);
        Assert.Equal(2, gate.count);
        Assert.True(gate.gateAnimator.GetBool("GateOpen"));
        NoErrors();
    }

    [Fact]
    public void P9_LettersOfDeathLitAndInvisibleDarkEndTheRoomPuzzle()
    {
        // The letter controller holds the end door, whose roomHasPuzzle starts true, and clears it
        // when the letters are right.
        var llc = Add<LetterLightController>("Letter Light Controller");
        llc.ed = Add<EndDoor>("End Door Trigger 9");
        llc.ed.roomHasPuzzle = true;
        llc.unlocker = GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>();
        // The Music 0 source holds the sting clip, which the finished puzzle plays.
        AudioSource music = Source(Obj("Music 0"), Clip("sting"));
        var letters = Enumerable.Range(1, 10).Select(n =>
        {
            // Ten letters stand in two rows of five, 0.3 apart from x = -0.8, with letters 1 to 5
            // at height 1 and letters 6 to 10 at 0.6.
            GameObject go = Part("Letter " + n, -0.8f + (n - 1) % 5 * 0.3f, n <= 5 ? 1f : 0.6f);
            go.AddComponent<MeshRenderer>();
            var l = go.AddComponent<LetterLightOnOff>();
            l.value = n; l.llc = llc; l.player = player; l.sound = go.GetComponent<AudioSource>();
            l.onColor = Color.red; l.offColor = Color.black;
            return l;
        }).ToArray();
        Engine.Frame();

        // Letter 6 is lit first, then letters 1 to 5; while letter 6 is lit, the puzzle stays
        // open.
        Click(letters[5].gameObject);
        foreach (int n in new[] { 1, 2, 3, 4, 5 }) Click(letters[n - 1].gameObject);
        Assert.Equal(Color.red, letters[5].GetComponent<Renderer>().material.color);
        Assert.False(llc.isComplete || music.isPlaying);
        Assert.True(llc.ed.roomHasPuzzle);

        // Turning letter 6 back off, with letters 1 to 5 lit, ends the puzzle.
        Click(letters[5].gameObject);

        // An unlit letter's emission colour is the off colour, black.
        Assert.Equal(Color.black, letters[5].GetComponent<Renderer>().material.GetColor("_EmissionColor"));
        Assert.True(llc.isComplete && music.isPlaying);
        Assert.False(llc.ed.roomHasPuzzle);
        Engine.Frame(5);
        Assert.Contains("LETTER_LIGHT_PUZZLE", SteamClient.StoredAchievements);
        NoErrors();
    }
}
