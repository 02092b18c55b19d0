// P23: the props the player works with Look + Fire1: the piano button (MovePianoButton), the tap
// (Tap), the guitar, the laptop, the old TV, the painting that slides (MovePainting), the room
// buttons that open the end door (RoomButton, RoomButtonController), their I2 twins, and the
// secret button of the menu (SecretButton, a UI button).
using System.Linq;
using UnityEngine;
using Xunit;

public class P23PropTests : CutsceneWorld
{
    /// <summary>
    /// The pickup canvas whose itemText shows the prompt for the prop being looked at.
    /// </summary>
    readonly PickupUIContoller pc;

    public P23PropTests() { pc = PickupCanvas(); }

    /// <summary>A small prop at eye height in front of the player.</summary>
    static T Prop<T>(string name, float x) where T : Component
    {
        // Every prop sits at (x, 0.8, 1.2), in front of a player standing at the origin.
        GameObject p = Solid(name, new Vector3(x, 0.8f, 1.2f));
        p.transform.localScale = Vector3.one * 0.2f;
        return p.AddComponent<T>();
    }

    /// <summary>The tap over the sink, its water stream drawn up into the spout (off) at start.</summary>
    void TapRunsItsWaterOverFiveSeconds<T>() where T : MonoBehaviour
    {
        // dynamic lets the same steps drive Tap and I2Tap, which share field names; a wrong field
        // name fails only when the test runs.
        dynamic tap = Prop<T>("Kitchen Tap", 0f);
        GameObject water = Obj("Tap Water", new Vector3(0, 0.6f, 1.2f));
        tap.water = water;
        // The water starts at the off point (y = 0.6) and must travel down to the on point (y =
        // 0.2).
        tap.offPoint = Obj("Water Off", new Vector3(0, 0.6f, 1.2f)).transform;
        tap.onPoint = Obj("Water On", new Vector3(0, 0.2f, 1.2f)).transform;
        tap.source = Source(tap.gameObject, Clip("water", 5));
        player.transform.position = new Vector3(0, 0, -1.2f);
        Engine.Frame();

        Click(tap.gameObject);                             // 2.5 units away: the tap is out of reach
        Assert.False(tap.isOn);

        player.transform.position = Vector3.zero;
        Click(tap.gameObject);
        Assert.True(tap.isOn);
        Assert.Equal("Tap", pc.itemText.text);
        Engine.Run(2.5f);                                  // easeInOutSine over the tap's 5 s, not 1 s
        // easeInOutSine is at half its distance at half its time: at 2.5 s of 5 s the water is
        // near 0.6 - 0.2 = 0.4. The range 0.3 to 0.5 allows for frame timing.
        Assert.InRange(water.transform.position.y, 0.3f, 0.5f);
        Engine.Run(2.6f);
        // After 5.1 s in all the stream has reached the on point, at full length.
        Assert.Equal(0.2f, water.transform.position.y, 3);
        Assert.Equal(1f, water.transform.localScale.y, 2);
        NoErrors();
    }

    [Fact]
    public void P23_TheTapRunsItsWaterOverFiveSeconds() { TapRunsItsWaterOverFiveSeconds<Tap>(); }

    [Fact]
    public void P23_I2TapRunsItsWaterOverFiveSeconds() { TapRunsItsWaterOverFiveSeconds<I2Tap>(); }

    /// <summary>The button on the wall that slides the piano aside, once.</summary>
    (dynamic button, GameObject piano) Piano<T>() where T : Component
    {
        dynamic button = Prop<T>("Piano Button", -0.5f);
        // A renderer is added so the button has one whose material can be swapped from off to on.
        button.gameObject.AddComponent<MeshRenderer>();
        button.sound = Source(button.gameObject, Clip("click", 0.1f));
        // Two separate materials, so Assert.Same can tell whether the on material was applied.
        button.off = new Material((Shader)null); button.on = new Material((Shader)null);
        // The piano starts at x = 2; ending at x = 3 after the second click shows it moved one
        // unit, once.
        GameObject piano = Obj("Piano", new Vector3(2, 0, 2));
        button.piano = piano;
        button.pianoMoveSound = Source(piano, Clip("scrape", 3));
        button.GUIName = "Push";
        return (button, piano);
    }

    void PianoMovesOnce(dynamic button, GameObject piano)
    {
        Click(button.gameObject);
        // isComeplete is the field name as the button declares it.
        Assert.True(button.isComeplete && button.sound.isPlaying && button.pianoMoveSound.isPlaying);
        Assert.Same(button.on, button.rend.material);
        Click(button.gameObject);
        Engine.Run(3.6f);
        Assert.Equal(3f, piano.transform.position.x, 3);  // one push only
    }

    [Fact]
    public void P23_ThePianoAndThePaintingSlideAsideOnce()
    {
        var (button, piano) = Piano<MovePianoButton>();
        // The painting starts at x = 0.5 and, after two clicks and the 3.6 s run inside
        // PianoMovesOnce, must rest at x = -0.5.
        var painting = Prop<MovePainting>("Painting", 0.5f);
        Source(painting.gameObject, Clip("slide", 2));
        Engine.Frame();

        Click(painting.gameObject);
        Click(painting.gameObject);
        Assert.True(painting.notMoved && painting.source.isPlaying);
        PianoMovesOnce(button, piano);
        Assert.Equal(-0.5f, painting.transform.position.x, 3);
        NoErrors();
    }

    [Fact]
    public void P23_I2PianoButtonSlidesThePianoOnce()
    {
        var (button, piano) = Piano<I2MovePianoButton>();
        Engine.Frame();
        PianoMovesOnce(button, piano);
        NoErrors();
    }

    [Fact]
    public void P23_ThreeRoomButtonsOpenTheEndDoorAndAButtonCountsOnce()
    {
        var rbc = Add<RoomButtonController>("Room Button Controller");
        rbc.ed = Add<EndDoor>("End Door");
        rbc.ed.roomHasPuzzle = true;
        rbc.doorSound = Source(rbc.gameObject, Clip("unlock"));
        RoomButton[] buttons = Enumerable.Range(0, 3).Select(i =>
        {
            var b = Prop<RoomButton>("Room Button " + i, -0.4f + i * 0.4f);
            b.rbc = rbc;
            b.buttonOn1 = Obj("Button On " + i); b.buttonOff1 = Obj("Button Off " + i);
            Source(b.gameObject, Clip("press", 0.2f));
            return b;
        }).ToArray();
        Engine.Frame();
        // Every button's on indicator must be hidden after the first frame.
        Assert.All(buttons, b => Assert.False(b.buttonOn1.activeSelf));

        Click(buttons[0].gameObject);
        Click(buttons[0].gameObject);
        Click(buttons[1].gameObject);
        // Button 0 clicked twice still counts once, so the count is 2 and the door stays locked.
        Assert.Equal(2, rbc.count);
        // A pressed button swaps its off object for its on object.
        Assert.True(rbc.ed.roomHasPuzzle && buttons[1].buttonOn1.activeSelf && !buttons[1].buttonOff1.activeSelf);

        Click(buttons[2].gameObject);
        Assert.False(rbc.ed.roomHasPuzzle);
        Assert.True(rbc.doorSound.isPlaying && buttons[2].source.isPlaying);
        NoErrors();
    }

    [Fact]
    public void P23_TheSecretButtonUnlocksTheKeysOnItsTenthClick()
    {
        var secret = Add<SecretButton>("Secret Button");
        secret.sound = Source(secret.gameObject, Clip("jingle"));
        PlayerPrefs.SetInt("INITIATE_SECRET_BUTTON", 1);   // left from an earlier game: Start clears it
        Engine.Frame();

        // Nine clicks must leave the key cleared and the button still unfinished; only the tenth
        // sets the key.
        for (int i = 0; i < 9; i++) secret.ButtonClicked();    // its onClick
        Assert.False(PlayerPrefs.HasKey("INITIATE_SECRET_BUTTON"));
        Assert.True(secret.notDone);

        secret.ButtonClicked();
        Assert.Equal(1, PlayerPrefs.GetInt("INITIATE_SECRET_BUTTON"));
        Assert.True(secret.sound.isPlaying && !secret.notDone);
        NoErrors();
    }

    /// <summary>The old TV turned on and through its four cameras, the guitar's two chords, the laptop's error sound.</summary>
    void TvGuitarAndLaptop<TTv, TGuitar, TLaptop>() where TTv : Component where TGuitar : Component where TLaptop : Component
    {
        // TV, guitar and laptop stand at x = -0.5, 0 and 0.5; dynamic lets the base and I2 types
        // share these steps.
        dynamic tv = Prop<TTv>("Old TV", -0.5f);
        tv.signal = Source(tv.gameObject, Clip("static", 30));
        tv.buttonPress = Source(Obj("TV Button"), Clip("click", 0.1f));
        // Screen 0 is the off screen and screens 1 to 4 are the cameras; the channel numbers below
        // index this array.
        GameObject[] screens = { tv.screenOff = Obj("Screen Off"), tv.screenCam1 = Obj("Cam 1"), tv.screenCam2 = Obj("Cam 2"),
            tv.screenCam3 = Obj("Cam 3"), tv.screenCam4 = Obj("Cam 4") };
        dynamic guitar = Prop<TGuitar>("Guitar", 0f);
        guitar.source1 = Source(guitar.gameObject);
        guitar.clips = new[] { Clip("strum", 0.5f), Clip("chord", 0.5f) };
        dynamic laptop = Prop<TLaptop>("Laptop", 0.5f);
        laptop.clips = new[] { Clip("error a"), Clip("error b") };
        AudioSource laptopSound = Source(laptop.gameObject);
        Engine.Frame();
        // At start only the off screen is shown.
        Assert.Equal(new[] { 0 }, Enumerable.Range(0, 5).Where(i => screens[i].activeSelf));

        Look(tv.gameObject);
        // One frame after looking at the TV lets its prompt appear before the first press.
        Engine.Frame();
        Assert.Equal("Turn On TV", pc.itemText.text);
        // The first press turns the TV on to camera 1, each press after that moves to the next
        // camera, and after camera 4 it wraps round to 1.
        foreach (int channel in new[] { 1, 2, 3, 4, 1 })
        {
            Click(tv.gameObject);
            Assert.Equal(new[] { channel }, Enumerable.Range(0, 5).Where(i => screens[i].activeSelf));
        }
        Assert.Equal("Change Channel", pc.itemText.text);
        Assert.True(tv.signal.isPlaying);

        Click(guitar.gameObject);
        // The 0.5 s strum has ended after 0.6 s, so the next press plays the chord.
        Engine.Run(0.6f);
        Click(guitar.gameObject);
        Click(guitar.gameObject);                          // the chord still sounds: nothing new starts
        Assert.Equal(new[] { "strum", "chord" }, ((AudioSource)guitar.source1).played.Select(c => c.name));

        Click(laptop.gameObject);
        // The laptop plays exactly one clip, and it is one of its two error clips.
        Assert.Contains(Assert.Single(laptopSound.played), (AudioClip[])laptop.clips);
        Assert.Equal("Laptop", pc.itemText.text);
        NoErrors();
    }

    [Fact]
    public void P23_TheTvGuitarAndLaptopAnswerEachPress() { TvGuitarAndLaptop<OldTV, Guitar, LaptopNotWorking>(); }

    [Fact]
    public void P23_I2TvGuitarAndLaptopAnswerEachPress() { TvGuitarAndLaptop<I2OldTV, I2Guitar, I2LaptopNotWorking>(); }
}
