// P10: the light pictures (LightPictureController, LightPicture, LightPictureLever and its I2 twin):
// each lever steps its picture's lamps red, blue, yellow, green; all four at their colours open the
// lock (LockScript) and then the gate.
using System.Linq;
using UnityEngine;
using Xunit;

public class P10LightPicturesTests : World
{
    /// <summary>
    /// Pulls needed per picture, with one pull red, two blue, three yellow and four green; picture
    /// 0 needs 2, so blue.
    /// </summary>
    static readonly int[] correct = { 2, 3, 1, 4 };
    readonly LightPictureController lpc;
    readonly LightPicture[] pictures = new LightPicture[4];
    readonly GameObject[] levers = new GameObject[4];
    readonly AudioSource triumph;

    public P10LightPicturesTests()
    {
        GameObject player = Player(Vector3.zero);
        PickupCanvas();
        triumph = Source(Obj("Triumph"), Clip("fanfare"));
        lpc = Add<LightPictureController>("LightPictureController");
        lpc.ls = Add<LockScript>("Picture Room Lock");
        lpc.ls.lockAnim = lpc.ls.gameObject.AddComponent<Animator>();
        lpc.ls.doorAnim = Add<Animator>("Picture Room Gate");
        lpc.ls.source = Source(lpc.ls.gameObject);
        lpc.ls.clipLock = Clip("unlock"); lpc.ls.clipGate = Clip("gate", 3f);
        for (int i = 0; i < 4; i++)
        {
            string letter = ((char)('A' + i)).ToString();
            // Pictures sit 1 unit apart on x, levers 0.3 apart, each lever index matching its
            // picture.
            GameObject pic = Obj("Light Picture " + letter, new Vector3(-1.5f + i, 2f, 4f));
            Source(pic, Clip("hum", 2f));
            pictures[i] = pic.AddComponent<LightPicture>();
            pictures[i].correctValue = correct[i];
            // Each picture gets an Off child and four hidden colour children, so Shown can tell
            // its state from the one active child.
            pictures[i].bulbsOff = Obj("Off", default, pic);
            foreach (string c in new[] { "Red", "Blue", "Yellow", "Green" })
            {
                GameObject bulbs = Obj(c, default, pic);
                bulbs.SetActive(false);
                // The colour objects go into bulbsOnRed, bulbsOnBlue, bulbsOnYellow and
                // bulbsOnGreen, found by name through reflection.
                typeof(LightPicture).GetField("bulbsOn" + c).SetValue(pictures[i], bulbs);
            }
            levers[i] = Solid("Light Picture Lever " + letter, new Vector3(-0.45f + i * 0.3f, 0.8f, 1.2f));
            levers[i].transform.localScale = Vector3.one * 0.2f;
            Source(levers[i], Clip("lever", 0.3f));
            levers[i].AddComponent<Animator>();
        }
    }

    void Pull(int picture, int times)
    {
        // A frame after each click lets that pull be handled before the next one.
        for (int i = 0; i < times; i++) { Click(levers[picture]); Engine.Frame(); }
    }

    string Shown(int picture)
    {
        // Single throws unless exactly one child is active, so this also checks that Off and the
        // colours never show together.
        return pictures[picture].transform.Cast<Transform>().Single(t => t.gameObject.activeSelf).name;
    }

    void AssertOpened()
    {
        Assert.True(lpc.isComplete && lpc.ls.lockAnim.GetBool("LockOpen"));
        Assert.True(triumph.isPlaying);
        // Solving takes the BoxCollider off every lever, so none can be clicked again.
        Assert.All(levers, l => Assert.Null(l.GetComponent<BoxCollider>()));
        // The gate opens about 2 s after the lock, with the source switched to the gate clip.
        Engine.Run(2.1f);
        Assert.True(lpc.ls.doorAnim.GetBool("GateOpen"));
        Assert.Same(lpc.ls.clipGate, lpc.ls.source.clip);
    }

    [Fact]
    public void P10_EachPictureAtItsColourOpensTheGateAndAnOvershotOneWrapsRound()
    {
        foreach (GameObject l in levers) l.AddComponent<LightPictureLever>().lp = pictures[System.Array.IndexOf(levers, l)];
        Engine.Frame();

        // Picture 2 needs one pull (red); two pulls leave it on blue.
        Pull(2, 2);         // one past red
        Pull(0, 2); Pull(1, 3); Pull(3, 4);
        Assert.Equal(new[] { "Blue", "Yellow", "Blue", "Green" }, Enumerable.Range(0, 4).Select(Shown));
        Assert.True(pictures[0].source.isPlaying && pictures[0].source.loop);
        // Pictures 0, 1 and 3 are right, so three ready flags are set and only americaReady, for
        // picture 2, is missing.
        Assert.True(lpc.russiaReady && lpc.germanyReady && lpc.walesReady);
        Assert.False(lpc.isComplete || lpc.americaReady);
        Assert.False(lpc.ls.lockAnim.GetBool("LockOpen"));

        // Traced: pulls 3, 4 and 5 give yellow, green and then red again, which is picture 2's
        // colour.
        Pull(2, 3);         // yellow, green, then round to red

        Assert.Equal("Red", Shown(2));
        AssertOpened();
        Assert.All(levers, l => Assert.Null(l.GetComponent<LightPictureLever>()));
        NoErrors();
    }

    [Fact]
    public void P10_I2LeversSetThePicturesAndOpenTheGate()
    {
        foreach (GameObject l in levers) l.AddComponent<I2LightPictureLever>().lp = pictures[System.Array.IndexOf(levers, l)];
        Engine.Frame();

        // Each lever is pulled exactly its picture's count, so every picture lands on its colour
        // at the first pass.
        for (int i = 0; i < 4; i++) Pull(i, correct[i]);

        Assert.Equal(new[] { "Blue", "Yellow", "Red", "Green" }, Enumerable.Range(0, 4).Select(Shown));
        AssertOpened();
        Click(levers[0]);
        Engine.Frame();
        // Picture 0 was at 2 and stays there after another click.
        Assert.Equal(2, pictures[0].count);     // the levers take no more pulls
        NoErrors();
    }
}
