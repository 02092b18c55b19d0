// P21: the boarded doors (BreakPlankController, BreakPlank, I2BreakPlankController): the hammer used
// on each plank smashes it; the eighth unlocks the door of the plank controller the plank names.
// I2BreakPlankController smashes through the planks' BreakPlank, as it is written.
using System.Linq;
using UnityEngine;
using Xunit;

public class P21PlankTests : G1G4ItemsScene
{
    /// <summary>
    /// The door the eight planks board up; Boards leaves it locked, and the tests read isLocked to
    /// see whether the eighth plank has opened it.
    /// </summary>
    DoorOpenClose door;
    BreakPlankController plankCounter;
    GameObject[] planks, pieces;

    /// <summary>Eight planks "Break Plank {id}" with their hidden pieces, and the door they board up.</summary>
    void Boards(string controllerName, params string[] ids)
    {
        door = Thing("Boarded Door", 0f, 2.4f).AddComponent<DoorOpenClose>();
        door.gameObject.AddComponent<Animator>();
        door.gameObject.AddComponent<InventoryOpenClose>().uiInfoText = "Use an item";
        door.isLocked = true;
        plankCounter = Add<BreakPlankController>(controllerName);
        plankCounter.door = door;
        // One hidden piece per id, matched to its plank by index; Smash expects pieces[i] to
        // appear when planks[i] is smashed.
        pieces = ids.Select(id => Obj("Break Pieces " + id)).ToArray();
        planks = ids.Select((id, i) =>
        {
            // Planks stand 0.2 apart from x = -0.7, so eight ids span -0.7 to 0.7.
            GameObject p = Thing("Break Plank " + id, -0.7f + i * 0.2f, 1.5f);
            p.transform.localScale = Vector3.one * 0.15f;
            p.AddComponent<Rigidbody>().isKinematic = true;
            p.AddComponent<InventoryOpenClose>().uiInfoText = "Use an item";
            p.AddComponent<BreakPlank>().breakSound = Source(p, Clip("crack"));
            return p;
        }).ToArray();
        // Every smash below goes through the hammer, so it must be in the inventory before the
        // first frame.
        ic.hasHammer = true;
        Engine.Frame();
        // The test expects each piece to be inactive once the first frame has run.
        Assert.All(pieces, p => Assert.False(p.activeSelf));
    }

    /// <summary>
    /// Smashes planks from index from up to, but not including, to. Each plank's popup must name
    /// that plank, and the hammer must show its piece, play its crack and close the popup. The
    /// plank must be gone one frame later; Unity's == null is true for a destroyed object.
    /// </summary>
    void Smash(System.Action hammer, int from, int to)
    {
        for (int i = from; i < to; i++)
        {
            Click(planks[i]);
            Assert.Equal(planks[i].name, ic.whatWorldObjectClicked);
            hammer();                                      // the hammer's item button
            Assert.True(pieces[i].activeSelf && planks[i].GetComponent<AudioSource>().isPlaying && !ic.isOpen);
            Engine.Frame();
            Assert.True(planks[i] == null);
        }
    }

    [Fact]
    public void P21_TheEighthPlankSmashedUnlocksTheBasementDoor()
    {
        Boards("Basement Break Plank Controller", "A", "B", "C", "D", "E", "F", "G", "H");
        // The hammer here is simply the base controller's own BreakPlank method.
        BreakPlankController hammer = plankCounter;
        // Indices 0 to 6 are seven planks: the count reaches 7 and the door stays locked until
        // index 7 is smashed.
        Smash(hammer.BreakPlank, 0, 7);
        Assert.Equal(7, plankCounter.count);
        Assert.True(door.isLocked);
        Smash(hammer.BreakPlank, 7, 8);
        Assert.False(door.isLocked);
        // Smashing does not use up the hammer, and the player's state must be restored afterwards.
        Assert.True(ic.hasHammer && Restored());
        NoErrors();
    }

    [Fact]
    public void P21_I2HammerSmashesTheEntrancePlanks()
    {
        Boards("Entrance Break Plank Controller", "1", "2", "3", "4", "5", "6", "7", "8");
        var hammer = Add<I2BreakPlankController>("I2 Break Plank Controller");
        // One frame runs after the I2 controller is added and before the first smash.
        Engine.Frame();
        Smash(hammer.BreakPlank, 0, 8);
        // The count read is the base controller's, so the I2 hammer's smashes are counted there.
        Assert.Equal(8, plankCounter.count);
        Assert.False(door.isLocked);
        NoErrors();
    }

    [Fact]
    public void P21_TheHammerOnTheDoorItselfBreaksNothingAndClosesThePopup()
    {
        Boards("Basement Break Plank Controller", "A", "B", "C", "D", "E", "F", "G", "H");
        // The popup opened on the door itself, not on a plank, so BreakPlank finds no plank to
        // smash.
        Click(door.gameObject);
        Assert.Equal("Boarded Door", ic.whatWorldObjectClicked);
        plankCounter.BreakPlank();
        Assert.False(ic.isOpen);
        Assert.Equal(0, plankCounter.count);
        Assert.True(door.isLocked && planks.All(p => p != null));
        NoErrors();
    }
}
