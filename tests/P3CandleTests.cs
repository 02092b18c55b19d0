// P3: the candles (CandlePuzzleController and its I2 twin, with the cutscene cameras): a candle put
// on each candlestick by using it on the empty stick; when each stands on its own colour the
// cutscene lights all but the purple one, which the player lights; then the TV cabinet opens.
using System.Linq;
using UnityEngine;
using Xunit;

public class P3CandleTests : P2P7PuzzleScene
{
    /// <summary>
    /// Sticks and candles share these six names. The spelling Torquoise gives the field names
    /// through ToLower, and the index plus one is the candle's item number.
    /// </summary>
    static readonly string[] colours = { "Red", "Green", "Orange", "Purple", "Blue", "Torquoise" };

    Component cpc, ccc;
    Camera candle1Cam, tvCam;
    Animator leftDoor, rightDoor;
    AudioSource ignite;

    void Candlesticks(bool i2)
    {
        GameObject controller = Obj("Candle Puzzle Controller");
        cpc = Twin<CandlePuzzleController>(controller, i2);
        Set(cpc, "placeSound", Clip("place"));
        Set(cpc, "igniteSound", Clip("ignite"));
        for (int s = 0; s < 6; s++)
        {
            // low builds the controller's field names, e.g. redMissing, redOn and redSource.
            string stick = colours[s], low = stick.ToLower();
            // Sticks stand 0.3 apart from x = -0.75 to 0.75.
            float x = -0.75f + 0.3f * s;
            GameObject missing = Spot(stick + " Candlestick Missing", x);
            missing.AddComponent<InventoryOpenClose>().uiInfoText = "Place candle";
            Set(cpc, low + "Missing", missing);
            Set(cpc, low + "On", Obj(stick + " Candle Lit"));
            Set(cpc, low + "Source", Source(missing));
            for (int c = 0; c < 6; c++)
            {
                // Six candles per stick, 36 in all, each in field colourOnStick (e.g. greenOnRed).
                // Taking one back gives the item Candle c+1 and tells the controller that stick's
                // place is empty again.
                GameObject candle = PlacedItem(colours[c] + " On " + stick, x, i2, "Candle " + (c + 1), "Candle Puzzle Controller", stick + " Candle Missing");
                if (c == s)     // its Start comes after the cutscene hid the pickup canvas: the scene sets it
                    candle.AddComponent<InventoryOpenClose>().pc = this.pc;
                Set(cpc, colours[c].ToLower() + "On" + stick, candle);
            }
        }
        GameObject livingRoom = Obj("Living Room");
        Set(cpc, "livingRoom", livingRoom);
        Set(cpc, "leftDoor", Cabinet<KitchenCabinetLeft>("TV Cabinet Left", out leftDoor));
        Set(cpc, "rightDoor", Cabinet<KitchenCabinetRight>("TV Cabinet Right", out rightDoor));

        // Nine cameras are only set for the cutscene controller; candle1Cam and tvCam are kept
        // because the tests check them.
        ccc = Twin<CustceneCameraController>(Obj("CutsceneCamerasController"), i2);
        Add<MapPaintingController>("Map Painting Controller");
        ignite = Source(Obj("Ignite"), Clip("whoosh"));
        foreach (string cam in new[] { "owlCam", "mapCam", "lowerOwlCam", "spyroomCam", "candle2Cam", "candle3Cam", "candle4Cam", "candle5Cam", "candle6Cam" })
            Set(ccc, cam, Add<Camera>(cam));
        Set(ccc, "candle1Cam", candle1Cam = Add<Camera>("candle1Cam"));
        Set(ccc, "tvCam", tvCam = Add<Camera>("tvCam"));
        Set(ccc, "livingRoom", livingRoom);
        Set(ccc, "entrance", Obj("Entrance"));
        Set(ccc, "ic", ic); Set(ccc, "gv", gv); Set(ccc, "smm", smm);
        // All six candles and the lighter are in the inventory from the start.
        ic.hasCandle1 = ic.hasCandle2 = ic.hasCandle3 = ic.hasCandle4 = ic.hasCandle5 = ic.hasCandle6 = true;
        ic.hasLighter = true;
        Engine.Frame();
        // as the scene's save controller starts it: every stick empty
        foreach (string stick in colours)
        {
            Get<GameObject>(cpc, stick.ToLower() + "On").SetActive(false);
            foreach (string candle in colours) Get<GameObject>(cpc, candle.ToLower() + "On" + stick).SetActive(false);
        }
    }

    static GameObject Cabinet<T>(string name, out Animator anim) where T : Component
    {
        GameObject door = Obj(name);
        anim = door.AddComponent<Animator>();
        Source(door);
        door.AddComponent<T>();
        // Both cabinet doors start locked; the solved puzzle must open and unlock them.
        Set(door.GetComponent<T>(), "isLocked", true);
        return door;
    }

    GameObject Stick(string colour) { return Get<GameObject>(cpc, colour.ToLower() + "Missing"); }

    /// <summary>
    /// Each candle is used on its stick's empty object with the item name, e.g. Red Candle.
    /// </summary>
    void Place(string candle, string stick) { UseItem(Stick(stick), cpc, "PlaceCandle", candle + " Candle"); }

    bool Lit(string colour) { return Get<bool>(cpc, colour.ToLower() + "LitAndComplete"); }

    bool PlayerCamera { get { return player.GetComponentInChildren<Camera>().enabled; } }

    [Fact]
    public void P3_EachCandleOnItsStickThenTheLastLitOpensTheTVCabinet() { EachOnItsStick(false); }

    [Fact]
    public void P3_I2EachCandleOnItsStickThenTheLastLitOpensTheTVCabinet() { EachOnItsStick(true); }

    void EachOnItsStick(bool i2)
    {
        Candlesticks(i2);
        foreach (string c in colours) Place(c, c);

        // The last candle placed, Torquoise (Candle 6), has left the inventory and the popup is
        // closed.
        Assert.False(ic.isOpen || ic.hasCandle6);
        Assert.True(triumph.isPlaying && Achieved(10));
        Assert.True(candle1Cam.enabled && Lit("Red") && ignite.isPlaying);
        Assert.False(PlayerCamera);
        // 12.5 s covers the lighting cutscene, after which every candle but purple is lit.
        Engine.Run(12.5f);
        Assert.True(colours.All(c => Lit(c) == (c != "Purple")));
        Assert.True(PlayerCamera && Restored());
        Assert.False(Get<bool>(cpc, "isComplete") || leftDoor.GetBool("DoorOpen"));

        // The lighter is used on the purple candle standing on the purple stick.
        UseItem(Get<GameObject>(cpc, "purpleOnPurple"), cpc, "PlaceCandle", "Lighter");
        Assert.True(Lit("Purple") && Get<GameObject>(cpc, "purpleOn").activeSelf);
        Assert.True(Get<bool>(cpc, "isComplete") && tvCam.enabled);
        Assert.True(leftDoor.GetBool("DoorOpen") && rightDoor.GetBool("DoorOpen"));
        Assert.False(leftDoor.GetComponent<KitchenCabinetLeft>().isLocked || rightDoor.GetComponent<KitchenCabinetRight>().isLocked);
        // The TV camera shows for a while, then control returns to the player camera.
        Engine.Run(5.5f);
        Assert.True(PlayerCamera && !tvCam.enabled);
        NoErrors();
    }

    [Fact]
    public void P3_AWrongCandleIsNoMatchAndTakingItBackEmptiesTheStick()
    {
        Candlesticks(false);
        // Green is Candle 2: placed on the red stick it shows as greenOnRed, hides the empty stick
        // and leaves the inventory, but does not count as correct.
        Place("Green", "Red");
        Assert.True(Get<GameObject>(cpc, "greenOnRed").activeSelf);
        Assert.False(Stick("Red").activeSelf || ic.hasCandle2 || Get<bool>(cpc, "redCandleCorrectPlaced"));

        // Clicking the wrongly placed candle picks it up again and shows the empty stick.
        Click(Get<GameObject>(cpc, "greenOnRed"));
        Assert.True(ic.hasCandle2 && Stick("Red").activeSelf);
        Place("Red", "Red");
        // The remaining sticks are filled in reverse order with Green and Purple swapped, so two
        // sticks are wrong: no triumph and no cutscene, though red counts as correct.
        foreach (string c in colours.Skip(1).Reverse()) Place(c == "Green" ? "Purple" : c == "Purple" ? "Green" : c, c);
        Assert.False(triumph.isPlaying || candle1Cam.enabled);
        Assert.True(Get<bool>(cpc, "redCandleCorrectPlaced"));
        NoErrors();
    }

    [Fact]
    public void P3_I2AWrongCandleIsNoMatchAndTakenBackAndPlacedRightSolves()
    {
        Candlesticks(true);
        Place("Torquoise", "Blue");
        Assert.True(Get<GameObject>(cpc, "torquoiseOnBlue").activeSelf);
        Assert.False(Get<bool>(cpc, "blueCandleCorrectPlaced") || ic.hasCandle6);

        Click(Get<GameObject>(cpc, "torquoiseOnBlue"));
        Assert.True(ic.hasCandle6 && Stick("Blue").activeSelf);
        // OrderBy puts false before true and is stable, so Blue is placed first and the others
        // follow in their usual order.
        foreach (string c in colours.OrderBy(c => c != "Blue")) Place(c, c);
        Engine.Frame();
        Assert.True(Get<bool>(cpc, "blueCandleCorrectPlaced") && triumph.isPlaying && candle1Cam.enabled);
        NoErrors();
    }
}
