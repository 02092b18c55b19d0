// P12: the map painting (MapPaintingController, MapStartLever, MapButton, and the I2 lever and
// buttons, which the I2 scripts wire to the base controller): the lever shows the map through a
// cutscene camera and starts the puzzle; three stages of map blocks open the chest with the front
// door key and end the house.
using System.Collections.Generic;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

public class P12MapPaintingTests : P11P12CutsceneScene
{
    /// <summary>
    /// Block ids for the three stages. A block's grid place is column (id-1)%12 and row (id-1)/12,
    /// so 13 is column 0, row 1, and 65 is column 4, row 5.
    /// </summary>
    static readonly int[][] stages =
    {
        new[] { 13, 25, 37, 49, 61, 62, 63, 64, 65 },
        new[] { 66, 54, 42, 43, 31, 19, 20, 21 },
        new[] { 33, 45, 44, 56, 68, 69, 70, 58, 59 },
    };
    /// <summary>
    /// Belongs to no stage; the controller gets it only through otherBlocks.
    /// </summary>
    const int stray = 14;
    readonly Dictionary<int, GameObject> blocks = new Dictionary<int, GameObject>();
    readonly GameObject lever, frontDoor, saveSpot, musicTriggers;

    public P12MapPaintingTests()
    {
        map.beep = Source(map.gameObject, Clip("beep", 0.3f));
        map.successSound = Source(Obj("Map Success"), Clip("chime"));
        map.eot = Add<EndObjectTimer>("End Object Timer");
        map.eot.enabled = false;        // its countdown is the ending's
        map.chest = Add<Animator>("Map Chest", new Vector3(3, 0, 3));
        Source(map.chest.gameObject, Clip("chest"));
        // Collider and OldChest are added so AssertChestOpened can check that the collider is
        // removed and lockedSound is cleared.
        map.chest.gameObject.AddComponent<BoxCollider>();
        var chest = map.chest.gameObject.AddComponent<OldChest>();
        chest.lockedSound = Clip("locked"); chest.GUIName = "Chest";
        foreach (string bulb in new[] { "bulb1", "bulb2", "bulb3" })
        {
            // The bulb fields are found by name; each On object starts hidden, so its activeSelf
            // shows how many stages are done.
            typeof(MapPaintingController).GetField(bulb + "_Off").SetValue(map, Obj(bulb + " Off"));
            GameObject on = Obj(bulb + " On");
            on.SetActive(false);
            typeof(MapPaintingController).GetField(bulb + "_On").SetValue(map, on);
        }
        map.startingBlockHighlightedColor = Color.yellow;
        foreach (int id in stages.SelectMany(s => s).Append(stray))
        {
            // Integer division sets the row before scaling. For id 13: column 0, row 1, so x =
            // -0.55 and y = 1.3 - 0.1 = 1.2.
            GameObject b = Solid(id.ToString(), new Vector3(-0.55f + (id - 1) % 12 * 0.1f, 1.3f - (id - 1) / 12 * 0.1f, 1.2f));
            b.transform.localScale = Vector3.one * 0.08f;
            b.AddComponent<MeshRenderer>();
            blocks[id] = b;
        }
        // Block 13 is also the first block of stage 1; it is the one expected to turn yellow once
        // the map starts.
        map.startingBlock = blocks[13];
        map.stage1Blocks = stages[0].Select(id => blocks[id]).ToArray();
        map.stage2Blocks = stages[1].Select(id => blocks[id]).ToArray();
        map.stage3Blocks = stages[2].Select(id => blocks[id]).ToArray();
        map.otherBlocks = new[] { blocks[stray] };
        lever = Part("Map Start Lever", 0.7f, 0.4f);
        // The front door, save spot and music triggers exist so the ending can be seen to remove
        // them.
        frontDoor = Obj("12 - Entrance - Front Door");
        saveSpot = Solid("Save Point", new Vector3(5, 0, 5));
        saveSpot.tag = "Save";
        saveSpot.AddComponent<SavePopUp>().enabled = false;
        musicTriggers = Obj("_Music Triggers");
    }

    /// <summary>The map blocks as the scene wires them, base or I2, then the first frame.</summary>
    void Wire<TButton>() where TButton : Component
    {
        foreach (GameObject b in blocks.Values)
        {
            var button = b.AddComponent<TButton>();
            // Set by reflection because MapButton and I2MapButton share these field names but not
            // a type.
            typeof(TButton).GetField("mpc").SetValue(button, map);
            typeof(TButton).GetField("click").SetValue(button, Source(b, Clip("click", 0.1f)));
            typeof(TButton).GetField("selectedColor").SetValue(button, Color.red);
        }
        // One frame lets the buttons start before any click.
        Engine.Frame();
    }

    void PullLever()
    {
        // A click before the lever is pulled must leave stage1Count at zero.
        Click(blocks[13]);
        Assert.Equal(0, map.stage1Count);      // the map takes nothing before the lever
        Click(lever);
        Assert.True(gv.t83 && lever.GetComponent<Animator>().GetBool("IsOn") && lever.GetComponent<AudioSource>().isPlaying);
        Assert.True(map.hasStarted && InCutscene(ccc.mapCam) && ccc.entrance.activeSelf);
        // After 1.1 s of the cutscene the starting block is highlighted yellow and beeping;
        // control returns 2 s later.
        Engine.Run(1.1f);
        Assert.Equal(Color.yellow, blocks[13].GetComponent<MeshRenderer>().material.color);
        Assert.True(map.beep.isPlaying);
        Engine.Run(2f);
        Assert.True(ControlBack(ccc.mapCam));
        Assert.False(ccc.entrance.activeSelf);
    }

    void AssertChestOpened()
    {
        Assert.True(map.isComplete && map.bulb3_On.activeSelf);
        Assert.True(map.chest.GetBool("ChestOpen") && map.chest.GetComponent<AudioSource>().isPlaying);
        Assert.True(triumph.isPlaying && map.eot.startingWait);
        Assert.Null(map.chest.GetComponent<OldChest>().lockedSound);
        Engine.Frame(5);
        // Unity's bool conversion is false for destroyed objects, so both must be gone within five
        // frames.
        Assert.False(frontDoor || musicTriggers);
        Assert.Null(map.chest.GetComponent<BoxCollider>());
        Assert.Null(saveSpot.GetComponent<SavePopUp>());
        Assert.Null(blocks[stray].GetComponent<BoxCollider>());
        Assert.Contains("SECTION_17", SteamClient.StoredAchievements);
        NoErrors();
    }

    [Fact]
    public void P12_TheLeverStartsTheMapAndItsThreeRegionsOpenTheChest()
    {
        lever.AddComponent<MapStartLever>().cutsceneController = ccc;
        Wire<MapButton>();
        PullLever();
        Assert.Null(lever.GetComponent<MapStartLever>());

        // The stray block is clicked first, then all nine stage 1 blocks; while the stray stays
        // selected, the stage cannot move on.
        foreach (int id in stages[0].Prepend(stray)) Click(blocks[id]);
        Assert.Equal(1, map.stage);         // one block too many
        Assert.Equal(Color.red, blocks[stray].GetComponent<MeshRenderer>().material.color);
        // A second click on the stray block deselects it, and only then does stage 1 count as
        // done.
        Click(blocks[stray]);
        Assert.Equal(2, map.stage);
        Assert.True(map.bulb1_On.activeSelf && map.successSound.isPlaying);
        Engine.Frame();
        // One frame after stage 1, the starting block's MapButton has been removed.
        Assert.Null(blocks[13].GetComponent<MapButton>());

        foreach (int id in stages[1].Concat(stages[2])) Click(blocks[id]);

        AssertChestOpened();
    }

    [Fact]
    public void P12_I2LeverAndButtonsSolveTheMap()
    {
        var i2 = lever.AddComponent<I2MapStartLever>();
        Wire<I2MapButton>();
        i2.cutsceneController = ccc;
        PullLever();

        // All 26 stage blocks in order with no stray, which ends at stage 4.
        foreach (int id in stages.SelectMany(s => s)) Click(blocks[id]);

        Assert.Equal(4, map.stage);
        AssertChestOpened();
    }

    [Fact]
    public void P12_I2MapPaintingControllerTakesTheSameRegions()
    {
        var i2 = map.gameObject.AddComponent<I2MapPaintingController>();
        // Copies every non-primitive public field from the base controller by name; primitive
        // fields such as stage and the flags keep the I2 controller's own values.
        foreach (var f in typeof(I2MapPaintingController).GetFields().Where(f => !f.FieldType.IsPrimitive))
            f.SetValue(i2, typeof(MapPaintingController).GetField(f.Name).GetValue(map));
        Engine.Frame();

        // nothing in the project calls this twin: its methods are called as the base lever and buttons call theirs
        i2.Begin();
        Engine.Run(1.1f);
        Assert.True(i2.beep.isPlaying);
        // Same path as the base lever test: the stray block is active before stage 1, so the stage
        // stays at 1 until Deactivate(stray).
        i2.Activate(stray);
        foreach (int id in stages[0]) i2.Activate(id);
        Assert.Equal(1, i2.stage);
        i2.Deactivate(stray);
        foreach (int id in stages[1].Concat(stages[2])) i2.Activate(id);

        // The I2 controller must open the chest and start the end timer just as the base one does.
        Assert.True(i2.isComplete && i2.chest.GetBool("ChestOpen") && i2.eot.startingWait);
        Assert.True(triumph.isPlaying);
        Engine.Frame();
        Assert.False(frontDoor);
        NoErrors();
    }
}
