// P7: the frame pieces (FramePuzzleController and its I2 twin): the three map pieces used on the
// frame; with the third in place the metal cabinet door swings open.
using UnityEngine;
using Xunit;

public class P7FramePieceTests : P2P7PuzzleScene
{
    /// <summary>
    /// The frame controller, either the base script or its I2 twin, set and read by field name.
    /// </summary>
    Component fpc;
    GameObject frame, door;
    GameObject[] pieces;
    AudioSource metal;

    /// <summary>
    /// Builds the frame spot with its InventoryOpenClose and collider, the metal cabinet door and
    /// three hidden frame pieces, all wired into the controller, with all three map pieces in hand.
    /// </summary>
    void Wall(bool i2)
    {
        GameObject controller = Obj("Frame Puzzle Controller");
        Source(controller, Clip("place"));
        fpc = Twin<FramePuzzleController>(controller, i2);
        frame = Spot("Frame Puzzle", 0f);
        var ioc = frame.AddComponent<InventoryOpenClose>();
        ioc.uiInfoText = "Place piece";
        Set(fpc, "ioc", ioc);
        Set(fpc, "box", frame.GetComponent<BoxCollider>());
        // The metal sound has its own source on the controller, separate from the source that
        // holds the place clip.
        Set(fpc, "metalCabinetSound", metal = Source(controller, Clip("metal")));
        Set(fpc, "cabinetDoor", door = Obj("Metal Cabinet Door", new Vector3(0.6f, 0.8f, 1.5f)));
        pieces = new GameObject[3];
        for (int p = 0; p < 3; p++)
        {
            pieces[p] = Obj("Frame Piece " + (p + 1));
            pieces[p].SetActive(false);
            // The fields piece1 to piece3 hold the hidden pieces, which are shown as they are
            // placed.
            Set(fpc, "piece" + (p + 1), pieces[p]);
        }
        ic.hasMapPiece1 = ic.hasMapPiece2 = ic.hasMapPiece3 = true;
        Engine.Frame();
    }

    /// <summary>
    /// Uses map piece N, passed by number, through the controller's PlacePiece on the frame, or on
    /// another object when one is given.
    /// </summary>
    void Place(int piece, GameObject on = null) { UseItem(on ?? frame, fpc, "PlacePiece", piece); }

    [Fact]
    public void P7_TheThreePiecesOpenTheMetalCabinet() { ThreePieces(false); }

    [Fact]
    public void P7_I2TheThreePiecesOpenTheMetalCabinet() { ThreePieces(true); }

    void ThreePieces(bool i2)
    {
        Wall(i2);
        // The pieces go in out of order, 2 then 1, and each shows its own piece.
        Place(2);
        Place(1);
        Assert.True(pieces[0].activeSelf && pieces[1].activeSelf && !pieces[2].activeSelf);
        Assert.False(Get<bool>(fpc, "isComplete") || ic.hasMapPiece2 || ic.isOpen);
        Assert.True(gv.t64 && gv.t65);

        Place(3);
        // The third piece shows piece 3 and hides pieces 1 and 2.
        Assert.True(pieces[2].activeSelf && !pieces[0].activeSelf && !pieces[1].activeSelf);
        Assert.True(Get<bool>(fpc, "isComplete") && metal.isPlaying && triumph.isPlaying && StoryPlayed(48));
        // The frame's InventoryOpenClose and collider are switched off, so nothing more can be
        // used on it.
        Assert.False(frame.GetComponent<InventoryOpenClose>().enabled || frame.GetComponent<BoxCollider>().enabled);
        Engine.Run(2.1f);
        // After 2.1 s the door has turned to 270 degrees about z, checked to one decimal.
        Assert.Equal(270f, door.transform.eulerAngles.z, 1);
        NoErrors();
    }

    [Fact]
    public void P7_APieceUsedElsewherePlacesNothing() { Elsewhere(false); }

    [Fact]
    public void P7_I2APieceUsedElsewherePlacesNothing() { Elsewhere(true); }

    void Elsewhere(bool i2)
    {
        Wall(i2);
        GameObject drawer = Spot("Desk Drawer", -0.6f);
        drawer.AddComponent<InventoryOpenClose>();
        Engine.Frame();
        // The piece is used on the drawer, not the frame, so it stays in hand, the counter stays 0
        // and piece 1 stays hidden.
        Place(1, drawer);
        Assert.True(ic.isOpen && ic.hasMapPiece1);
        Assert.Equal(0, Get<int>(fpc, "piececounter"));
        Assert.False(pieces[0].activeSelf || gv.t64);
        NoErrors();
    }
}
