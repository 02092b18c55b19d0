// P8: the memory colours board (MemoryPuzzleController, MemoryPuzzleButton, MemoryPuzzleNumberButton,
// ClockHand), the hidden lever it raises (HiddenMemoryLeverController) and the floor handle on it
// (FloorHandle); the I2 board, buttons, clock and lever, which an I2 scene holds in their place.
using System;
using System.Collections.Generic;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

public class P8MemoryColoursTests : G1G4ItemsScene
{
    /// <summary>
    /// Index 0 is off and 1 to 7 are the colours in press order, so a square pressed c times from
    /// off shows colours[c], and eight presses bring it back to off.
    /// </summary>
    static readonly string[] colours = { "off", "red", "blue", "green", "yellow", "aqua", "orange", "purple" };
    // the squares each stage shows, as button id → presses (its colour's place in the cycle)
    static readonly Dictionary<int, int>[] shown =
    {
        new Dictionary<int, int> { [1] = 1, [5] = 3, [8] = 4 },
        new Dictionary<int, int> { [3] = 2, [4] = 6, [6] = 1, [8] = 5 },
        new Dictionary<int, int> { [2] = 5, [3] = 7, [4] = 3, [6] = 6, [8] = 1, [9] = 4 },
    };

    dynamic mpc, hmlc, clock;     // the base scripts or their I2 twins, as the scene holds them
    GameObject start, triumph;
    readonly GameObject[] numbers = new GameObject[10];
    /// <summary>
    /// Indexed as [button 1 to 9, colour 0 to 7]; row 0 is left unused.
    /// </summary>
    readonly GameObject[,] squares = new GameObject[10, 8];

    /// <summary>The board, its start and number buttons, the clock and the hidden lever; with i2 the I2 scripts.</summary>
    void Scene(bool i2)
    {
        triumph = Obj("Triumph");
        Source(triumph, Clip("fanfare"));
        mpc = Twin<MemoryPuzzleController>(Obj("MemoryPuzzleController"), i2);
        for (int n = 1; n <= 9; n++)
            for (int c = 0; c < 8; c++)
            {
                // Each square is a child of the controller, named colour plus button number, such
                // as red5, and only the off square starts shown.
                squares[n, c] = Obj(colours[c] + n, Vector3.zero, mpc.gameObject);
                squares[n, c].SetActive(c == 0);
                Set(mpc, colours[c] + n, squares[n, c]);
            }
        // There is one bulb pair per stage: the Off object is shown, and the On object stays
        // hidden until that stage is solved.
        foreach (string bulb in new[] { "bulb1", "bulb2", "bulb3" })
        {
            Set(mpc, bulb + "Off", Obj(bulb + "Off"));
            GameObject on = Obj(bulb + "On");
            on.SetActive(false);
            Set(mpc, bulb + "On", on);
        }
        mpc.successSound = Source(mpc.gameObject, Clip("chime"));

        start = Thing("Memory Start Button", 0.7f, 1.2f);
        start.AddComponent<MeshRenderer>();
        start.transform.localScale = Vector3.one * 0.2f;
        clock = Twin<ClockHand>(Obj("Clock"), i2);
        // The hand is a child of the clock object.
        clock.hand = Obj("Clock Hand", Vector3.zero, clock.gameObject);
        // The start button's script is reached through the controller's mpb field; it holds the
        // clock and swaps its renderer between the off and on materials.
        mpc.mpb = (dynamic)Twin<MemoryPuzzleButton>(start, i2);
        mpc.mpb.ch = clock; mpc.mpb.sound = Source(start, Clip("buzz"));
        mpc.mpb.off = new Material((Shader)null); mpc.mpb.on = new Material((Shader)null);
        for (int n = 1; n <= 9; n++)
        {
            // The buttons form a 3 × 3 grid 0.3 apart, with column (n - 1) % 3 and row (n - 1) /
            // 3, so button 5 sits at (0, 0.8) and button 9 at (0.3, 0.5).
            numbers[n] = Solid("Memory Button " + n, new Vector3(-0.3f + (n - 1) % 3 * 0.3f, 1.1f - (n - 1) / 3 * 0.3f, 1.2f));
            numbers[n].transform.localScale = Vector3.one * 0.15f;
            numbers[n].AddComponent<Animator>();
            dynamic nb = Twin<MemoryPuzzleNumberButton>(numbers[n], i2);
            // Each number button carries its id from 1 to 9, which is the key used in shown.
            nb.id = n; nb.sound = Source(numbers[n], Clip("click"));
            Set(mpc, "button" + n, nb);
        }

        hmlc = Twin<HiddenMemoryLeverController>(Obj("Memory Hidden Lever Controller"), i2);
        // paining holds the painting body; it starts kinematic, and solving the board turns
        // kinematic off.
        hmlc.paining = Add<Rigidbody>("Memory Painting");
        hmlc.paining.isKinematic = true;
        hmlc.placesound = Source(hmlc.gameObject, Clip("clunk"));
        // Both lever objects share one place and start hidden; the solved board shows the one
        // without a handle, and placing the handle shows the other.
        hmlc.leverNoHandle = Thing("Memory Hidden Lever No Handle", -0.8f, 1.2f);
        hmlc.leverNoHandle.transform.localScale = Vector3.one * 0.3f;
        hmlc.leverNoHandle.AddComponent<InventoryOpenClose>().uiInfoText = "Use an item";
        hmlc.leverNoHandle.SetActive(false);
        hmlc.leverWithHandle = Thing("Memory Hidden Lever", -0.8f, 1.2f);
        hmlc.leverWithHandle.transform.localScale = Vector3.one * 0.3f;
        hmlc.leverWithHandle.SetActive(false);
        mpc.hmlc = hmlc;
        Engine.Frame();
    }

    /// <summary>
    /// Returns the index of the one square shown for button n; Single throws if no square or more
    /// than one is shown.
    /// </summary>
    int Shown(int n) { return Enumerable.Range(0, 8).Single(c => squares[n, c].activeSelf); }

    /// <summary>Presses the start button, waits out the show, then sets each square of the stage to its colour.</summary>
    void PlayStage(Dictionary<int, int> answer, Action start, Action<int> press, Func<bool> ready = null)
    {
        // The start action may be empty, as when the show has already begun.
        start();
        // Waits until input begins, or until the given condition holds, for at most 3 s.
        Engine.RunUntil(ready ?? (() => mpc.beginInput), 3f);
        foreach (var square in answer)
            for (int i = 0; i < square.Value; i++) press(square.Key);
    }

    void Solve()
    {
        foreach (var stage in shown)
        {
            // Waits up to 11 s for the clock's timer to stop before pressing start for each stage.
            Engine.RunUntil(() => !clock.timerStarted, 11f);
            PlayStage(stage, () => Click(start), n => Click(numbers[n]));
        }
    }

    void AssertRewarded()
    {
        Assert.True(mpc.isComplete);
        Assert.True(mpc.bulb1On.activeSelf && mpc.bulb2On.activeSelf && mpc.bulb3On.activeSelf);
        Assert.False(mpc.bulb3Off.activeSelf);
        Assert.True(hmlc.hasStarted && hmlc.leverNoHandle.activeSelf);
        Assert.False(hmlc.paining.isKinematic);
        Assert.True(triumph.GetComponent<AudioSource>().isPlaying);
        Assert.True(mpc.button5 == null);     // the buttons are removed
        // Five frames pass before the stored achievement is checked.
        Engine.Frame(5);
        Assert.Contains("SECTION_11", SteamClient.StoredAchievements);
    }

    [Fact]
    public void P8_TheThreeShownPatternsSolveTheBoardAndShowTheHiddenLever()
    {
        Scene(i2: false);
        Click(start);
        Engine.Frame();
        Assert.True(clock.timerStarted);
        // During the show of stage 1, squares 1, 5 and 8 show red, green and yellow, which are
        // colours 1, 3 and 4.
        Assert.Equal(new[] { 1, 3, 4 }, new[] { Shown(1), Shown(5), Shown(8) });
        // The start button shows its on material during the show and its off material once input
        // begins.
        Assert.Same(mpc.mpb.on, mpc.mpb.rend.material);
        Engine.Run(2.1f);
        Assert.True(mpc.beginInput);
        // After 2.1 s the shown squares are back to off, each at 0, and the board takes input.
        Assert.Equal(0, Shown(1) + Shown(5) + Shown(8));
        Assert.Same(mpc.mpb.off, mpc.mpb.rend.material);
        // Solve still waits for the clock's timer to stop before each stage's start press.
        Engine.Run(8f);

        Solve();

        AssertRewarded();
        NoErrors();
    }

    [Fact]
    public void P8_AnExtraLitSquareOrAPressDuringTheShowKeepsTheStage()
    {
        Scene(i2: false);
        Click(start);
        Click(numbers[2]);
        Assert.Equal(0, Shown(2));          // the board takes no input while it shows the pattern
        Engine.Run(2.1f);

        // This extra press turns square 2 red, a square that stage 1 does not show.
        Click(numbers[2]);
        // The start action is empty because the show is already over; stage 1 is played out, but
        // the extra red square keeps the stage at 1.
        PlayStage(shown[0], () => { }, n => Click(numbers[n]));
        Assert.Equal(1, mpc.stage);
        Assert.False(mpc.bulb1On.activeSelf);

        // Square 2 was pressed once before, and seven more presses make eight, a full cycle of
        // eight colours, so it is off again and stage 1 matches.
        for (int i = 0; i < 7; i++) Click(numbers[2]);     // round the cycle to off again
        Assert.Equal(2, mpc.stage);
        Assert.True(mpc.bulb1On.activeSelf && mpc.successSound.isPlaying);
        Assert.Equal(0, Shown(1));
        NoErrors();
    }

    /// <summary>The lever shown by the solved board, its use-item popup and the floor panel it opens.</summary>
    (FloorHandle fh, Rigidbody panel) ShowLever()
    {
        Scene(i2: false);
        // FloorHandle goes on the lever with the handle, together with the floor panel it moves,
        // its dust and a dust node placed at the panel.
        FloorHandle fh = hmlc.leverWithHandle.AddComponent<FloorHandle>();
        hmlc.leverWithHandle.AddComponent<Animator>();
        fh.GUIName = "Pull";
        GameObject floor = Obj("Floor Panel", new Vector3(0, -0.5f, 3f));
        var panel = floor.AddComponent<Rigidbody>();
        // The panel starts kinematic, and pulling the handle frees it.
        panel.isKinematic = true;
        Source(floor, Clip("scrape", 3f));
        fh.floorPanel = floor;
        fh.dust = Obj("Dust");
        fh.dustNode = Obj("Dust Node", floor.transform.position);
        ic.hasFloorHandle = true;
        Engine.Frame();
        return (fh, panel);
    }

    [Fact]
    public void P8_TheFloorHandleOnTheHiddenLeverSlidesTheFloorPanelAndSettlesIt()
    {
        var (fh, panel) = ShowLever();
        // Init is called directly, because this test does not solve the board.
        hmlc.Init();

        // Clicking the bare lever opens the inventory and records its name as the clicked object.
        Click(hmlc.leverNoHandle);
        Assert.True(ic.isOpen);
        Assert.Equal("Memory Hidden Lever No Handle", ic.whatWorldObjectClicked);
        // PlaceLever is called directly once the inventory is open for the bare lever.
        hmlc.PlaceLever();
        Engine.Frame();
        Assert.False(ic.isOpen || ic.hasFloorHandle || hmlc.leverNoHandle.activeSelf);
        Assert.True(hmlc.leverPlaced && hmlc.leverWithHandle.activeSelf && gv.t59);
        Assert.True(hmlc.placesound.isPlaying);

        Click(hmlc.leverWithHandle);
        Assert.True(fh.isComplete && fh.anim.GetBool("LeverUsed") && gv.t81);
        Assert.False(panel.isKinematic);
        Assert.True(triumph.GetComponent<AudioSource>().isPlaying);
        Engine.Run(3.1f);

        // The panel starts at x = 0 and ends 1.5 along x after 3.1 s.
        Assert.Equal(1.5f, panel.transform.position.x, 2);
        Assert.True(panel.isKinematic);     // the tween's oncomplete reaches FloorHandle.SetKinematic
        NoErrors();
    }

    [Fact]
    public void P8_TheI2BoardButtonsAndLeverRunTheSameStagesAndTakeTheHandle()
    {
        Scene(i2: true);
        // The handle is in hand from the start, ready for the lever step after the board is
        // solved.
        ic.hasFloorHandle = true;

        Solve();
        AssertRewarded();

        Click(hmlc.leverNoHandle);
        // Makes the same two calls as the base lever test, this time against the I2 lever
        // controller.
        hmlc.PlaceLever();
        Assert.True(hmlc.leverPlaced && hmlc.leverWithHandle.activeSelf && gv.t59);
        Assert.False(ic.isOpen || ic.hasFloorHandle);
        NoErrors();
    }
}
