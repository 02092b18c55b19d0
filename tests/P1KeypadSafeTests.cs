// P1: the keypad safe (Safe, SafeButton), opened by its code through the pointer and Fire1.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each fact builds a keypad safe with ten buttons and six digit displays, then drives it by
/// clicking buttons.
/// </summary>
public class P1KeypadSafeTests : World
{
    readonly Safe safe;
    readonly SafeButton[] buttons = new SafeButton[10];
    readonly GameObject[][] displays = new GameObject[6][];
    readonly AudioSource triumph;

    public P1KeypadSafeTests()
    {
        Player(new Vector3(0, 0, 0));
        Add<VoiceManager>("Voice Manager");
        PickupCanvas();
        triumph = Source(Obj("Triumph"), Clip("fanfare"));
        safe = Add<Safe>("Attic Safe", new Vector3(0, 0.8f, 1.5f));
        safe.openSequence = "314159";
        safe.source = Source(safe.gameObject);
        safe.beepSound = Clip("beep", 0.1f);
        safe.unlockSound = Clip("unlock");
        safe.failSound = Clip("fail");
        for (int d = 0; d < 6; d++)
            displays[d] = Enumerable.Range(0, 10).Select(n => Obj(n.ToString(), default, safe.gameObject)).ToArray();
        safe.Value1Numbers = displays[0]; safe.Value2Numbers = displays[1]; safe.Value3Numbers = displays[2];
        safe.Value4Numbers = displays[3]; safe.Value5Numbers = displays[4]; safe.Value6Numbers = displays[5];
        for (int n = 0; n < 10; n++)
        {
            // Ten buttons 0.1 apart, from x -0.45 to 0.45, one unit in front of the player.
            GameObject b = Solid("Button " + n, new Vector3(-0.45f + n * 0.1f, 0.8f, 1f));
            b.transform.localScale = Vector3.one * 0.05f;
            buttons[n] = b.AddComponent<SafeButton>();
            buttons[n].value = n;
        }
        Engine.Frame();
    }

    /// <summary>
    /// Maps each character to a button by c - '0', so "3" clicks buttons[3]. Any character that is
    /// not a digit would index outside the array.
    /// </summary>
    void Type(string code) { foreach (char c in code) Click(buttons[c - '0'].gameObject); }

    /// <summary>
    /// Single throws unless exactly one child of the display is active. The digit is read from that
    /// child's first character.
    /// </summary>
    static int Shown(GameObject[] display) { return display.Single(d => d.activeSelf).name[0] - '0'; }

    [Fact]
    public void P1_TheRightCodeLightsTheDisplaysAndUnlocks()
    {
        GameObject player = GameObject.FindGameObjectWithTag("Player");
        Look(buttons[7].gameObject);                         // the player points at a button, steps back and looks away
        Engine.Frame();
        player.transform.position = new Vector3(0, 0, -1.5f);
        Engine.Frame();
        Look(safe.gameObject);
        Engine.Frame();
        player.transform.position = Vector3.zero;
        Type("314159");

        Assert.True(safe.isComplete);
        Assert.Equal(new[] { 3, 1, 4, 1, 5, 9 }, displays.Select(Shown));
        Assert.Same(safe.unlockSound, safe.source.clip);
        Assert.True(triumph.isPlaying);
        NoErrors();
    }

    [Fact]
    public void P1_AWrongCodeResetsTheDisplaysAfterHalfASecond()
    {
        // Only the last digit differs, 8 against 9. Six digits start the end check, and the 8
        // still shows until the reset.
        Type("314158");
        Assert.True(safe.endStarted);
        Assert.Equal(8, Shown(displays[5]));

        // 0.6 s is past the half-second reset, after which every display shows 0 again.
        Engine.Run(0.6f);

        Assert.False(safe.isComplete);
        Assert.Equal("", safe.currentSequence);
        Assert.All(displays, d => Assert.Equal(0, Shown(d)));
        Assert.Same(safe.failSound, safe.source.clip);
    }
}
