// P19: the picture tiles (PictureSection ×36, PicturePuzzleController) and the door button they
// light (OpenDoorPuzzleButton). A tile shows "on" at start though its isOn is false, so its first
// click keeps the flag it started with and the second turns it; the picture is right when every
// tile that starts unready is turned off and every ready one is left on.
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

public class P19PictureTilesTests : CutsceneWorld
{
    readonly PicturePuzzleController ppc;
    readonly OpenDoorPuzzleButton button;
    readonly PictureSection[] tiles = new PictureSection[37];

    public P19PictureTilesTests()
    {
        ppc = Add<PicturePuzzleController>("Picture Puzzle Controller");
        ppc.unlocker = Unlocker();
        ppc.completeSound = Source(ppc.gameObject, Clip("chime"));
        foreach (string f in new[] { "doorRedLight", "doorGreenLight", "deathTrigger", "monster", "buttonReady", "redLight", "greenLight" })
            typeof(PicturePuzzleController).GetField(f).SetValue(ppc, Obj(f));
        for (int n = 1; n <= 36; n++)
        {
            GameObject t = Solid("Picture Section " + n, new Vector3(-0.75f + (n - 1) % 6 * 0.3f, 1.55f - (n - 1) / 6 * 0.3f, 1.2f));
            t.transform.localScale = Vector3.one * 0.2f;
            t.AddComponent<MeshRenderer>();
            tiles[n] = t.AddComponent<PictureSection>();
            tiles[n].rpc = ppc; tiles[n].player = player; tiles[n].value = n;
            tiles[n].sound = Source(t, Clip("click", 0.1f));
            tiles[n].onColor = Color.white; tiles[n].offColor = Color.black;
        }
        GameObject b = Solid("Door Puzzle Button", new Vector3(1.2f, 0.8f, 1f));
        b.transform.localScale = Vector3.one * 0.2f;
        button = b.AddComponent<OpenDoorPuzzleButton>();
        button.ppc = ppc; button.player = player; button.completeSound = ppc.completeSound;
        button.deathTrigger = ppc.deathTrigger; button.doorRedLight = ppc.doorRedLight; button.doorGreenLight = ppc.doorGreenLight;
        button.onButton = Obj("Button On");
        button.onButton.SetActive(false);
        ppc.buttonDead = b; ppc.odpb = button; ppc.bc = b.GetComponent<BoxCollider>();
        Engine.Frame();
    }

    bool Ready(int n) { return (bool)typeof(PicturePuzzleController).GetField("p" + n + "_ready").GetValue(ppc); }

    /// <summary>Turns off (two clicks: the first keeps the start) every tile that starts unready.</summary>
    void TurnOffTheUnready()
    {
        foreach (int n in Enumerable.Range(1, 36).Where(n => !Ready(n)).ToList()) { Click(tiles[n].gameObject); Click(tiles[n].gameObject); }
    }

    bool Lit() { return ppc.greenLight.activeSelf && !ppc.redLight.activeSelf && button.enabled && ppc.bc.enabled; }

    [Fact]
    public void P19_TheRightPictureLightsTheButtonAndItOpensTheDoor()
    {
        Assert.False(button.enabled || ppc.bc.enabled || ppc.monster.activeSelf || ppc.deathTrigger.activeSelf);
        Assert.Equal(12, Enumerable.Range(1, 36).Count(Ready));

        TurnOffTheUnready();

        Assert.True(Lit());
        Assert.Equal(Color.black, tiles[1].GetComponent<Renderer>().material.color);
        Assert.True(ppc.completeSound.isPlaying);
        Engine.Frame(2);
        Assert.Contains("PICTURE_PUZZLE", SteamClient.StoredAchievements);

        Click(button.gameObject);
        Assert.True(ppc.isComplete && button.isComplete && button.onButton.activeSelf && ppc.deathTrigger.activeSelf);
        Assert.True(ppc.doorGreenLight.activeSelf && !ppc.doorRedLight.activeSelf && !button.gameObject.activeSelf);
        Click(tiles[4].gameObject);                        // the finished picture takes no more clicks
        Assert.False(tiles[4].isOn);
        NoErrors();
    }

    [Fact]
    public void P19_AReadyTileTurnedOffKeepsTheButtonDeadUntilItIsOnAgain()
    {
        Click(tiles[4].gameObject);
        Assert.True(tiles[4].isOn && Ready(4));           // the first click keeps the start
        Click(tiles[4].gameObject);
        Assert.False(tiles[4].isOn || Ready(4));

        TurnOffTheUnready();
        Assert.False(Lit());
        Assert.Empty(ppc.completeSound.played);

        Click(tiles[4].gameObject);
        Assert.True(Lit());
        NoErrors();
    }
}
