// G2: the inventory (InventoryController and its I2 twin, AllowInventory, InventoryOpenClose,
// InventoryButton and their I2 twins, GoldenDresserController): opened by its button once allowed,
// or by using an item on a world object.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the two ways into the inventory. One is the inventory button, once a backpack pickup
/// allows it. The other is clicking a world object that opens the inventory so an item can be used
/// on it. Each test sets the held-item flags and runs a frame, then checks which of the 47 item
/// buttons show, the hover description, the frozen player and the restore on close.
/// </summary>
public class G2InventoryTests : G1G4ItemsScene
{
    string Description { get { return infoText.text; } }

    /// <summary>A locked golden dresser drawer; its lock takes an item from the inventory.</summary>
    static ToiletDresserDrawer Drawer(string name, float x = 0f)
    {
        // The drawer sits 1.2 ahead, within reach; x keeps it clear of another object placed in
        // the same test.
        GameObject d = Thing(name, x, 1.2f);
        d.AddComponent<Animator>();
        var drawer = d.AddComponent<ToiletDresserDrawer>();
        drawer.isLocked = true;
        drawer.source = Source(d);
        drawer.lockedSound = Clip("locked");
        drawer.unlockSound = Clip("unlock");
        return drawer;
    }

    [Fact]
    public void G2_OnceAllowedTheInventoryButtonShowsTheItemsHeldAndTheirDescriptions()
    {
        GameObject bag = Thing("Backpack");
        bag.AddComponent<AllowInventory>().GUIName = "Backpack";
        itemButtons[19].AddComponent<InventoryButton>();
        ic.hasCard1 = true;
        Engine.Frame();
        // Before the backpack is taken, the inventory button does nothing.
        Press("Inventory");
        Assert.False(ic.isOpen);

        Click(bag);
        Assert.True(ic.canUseInventory && gv.t9000);
        Assert.False(bag.activeSelf);
        Assert.Same(ps.generalSound, ps.source.clip);
        Assert.Equal("Press 'Tab' to use Inventory", pc.showInfoText.text);

        Press("Inventory");
        Assert.True(ic.isOpen && ic.inventroyCanvas.activeSelf && Frozen());
        Assert.Same(ic.openSound, ic.source.clip);
        // Only hasCard1 is set, so button 19 (Card1Button) is the only one showing, with the
        // sprite from its matching image slot.
        Assert.Equal(new[] { 19 }, Enumerable.Range(0, 47).Where(i => itemButtons[i].activeSelf));
        Assert.Same(ic.inventoryImages[19], itemButtons[19].GetComponent<Image>().overrideSprite);
        Engine.PointAtUI(itemButtons[19]);
        Assert.Equal("About Card1Button", Description);
        Engine.PointAtUI(null);
        Assert.Equal("", Description);

        Press("Inventory");
        Assert.False(ic.isOpen || ic.inventroyCanvas.activeSelf);
        Assert.True(Restored());
        NoErrors();
    }

    [Fact]
    public void G2_UsingAnItemOnTheGoldenDrawerOpensThePopupAndItsKeyUnlocksIt()
    {
        ToiletDresserDrawer drawer = Drawer("GoldenDrawerC");
        drawer.gameObject.AddComponent<InventoryOpenClose>().uiInfoText = "Use an item";
        var dresser = Add<GoldenDresserController>("Golden Dresser");
        dresser.ic = ic;
        dresser.scriptC = drawer;
        ic.hasGoldenKey = true;
        ic.hasCard1 = true;
        Engine.Frame();

        Click(drawer.gameObject);
        Assert.True(ic.isOpen && ic.inventroyCanvas.activeSelf && Frozen());
        // The clicked drawer's name is kept until Fire2 clears it.
        Assert.Equal("GoldenDrawerC", ic.whatWorldObjectClicked);
        Assert.Equal("Use an item", pc.itemText.text);
        // With the golden key and the card held, buttons 43 and 19 are shown.
        Assert.True(itemButtons[43].activeSelf && itemButtons[19].activeSelf);
        Press("Fire2");
        Assert.False(ic.isOpen);
        Assert.Equal("", ic.whatWorldObjectClicked);
        Assert.True(Restored());

        Click(drawer.gameObject);
        // The clicked drawer is C, so UnlockDrawerB is expected to leave it locked and the
        // inventory open. UnlockDrawerC then unlocks it, uses up the golden key, closes the
        // inventory and removes the drawer's InventoryOpenClose.
        dresser.UnlockDrawerB();
        Assert.True(ic.isOpen && drawer.isLocked);
        dresser.UnlockDrawerC();
        Engine.Frame();

        Assert.False(drawer.isLocked || ic.hasGoldenKey || ic.isOpen);
        Assert.Same(drawer.unlockSound, drawer.source.clip);
        Assert.Null(drawer.GetComponent<InventoryOpenClose>());
        Assert.True(Restored());
        NoErrors();
    }

    [Fact]
    public void G2_I2AllowInventoryUseItemAndButtonReachTheInventory()
    {
        // The backpack and the drawer sit 0.6 to either side of centre, so each click reaches only
        // its own object.
        GameObject bag = Thing("Backpack", -0.6f);
        bag.AddComponent<I2AllowInventory>().GUIName = "Backpack";
        ToiletDresserDrawer drawer = Drawer("GoldenDrawerB", 0.6f);
        drawer.gameObject.AddComponent<I2InventoryOpenClose>().uiInfoText = "Use an item";
        itemButtons[46].AddComponent<I2InventoryButton>();
        ic.hasSilverKey = true;
        Engine.Frame();

        Click(bag);
        Assert.True(ic.canUseInventory);
        Assert.False(bag.activeSelf);
        Click(drawer.gameObject);
        Assert.True(ic.isOpen && Frozen());
        Assert.Equal("GoldenDrawerB", ic.whatWorldObjectClicked);
        Assert.True(itemButtons[46].activeSelf);
        Engine.PointAtUI(itemButtons[46]);
        Assert.Equal("About SilverKeyButton", Description);
        NoErrors();
    }

    [Fact]
    public void G2_I2InventoryControllerOpensAndClosesOnTheInventoryButton()
    {
        // The I2 controller shares the base one's canvas and buttons through Twins. Only the
        // lighter is held, so only its button, 17, shows.
        I2InventoryController i2 = Twins().ic;
        i2.canUseInventory = true;
        i2.hasLighter = true;
        Engine.Frame();

        Press("Inventory");
        Assert.True(i2.isOpen && ic.inventroyCanvas.activeSelf && Frozen());
        Assert.Equal(new[] { 17 }, Enumerable.Range(0, 47).Where(i => itemButtons[i].activeSelf));
        Press("Inventory");
        Assert.False(i2.isOpen || ic.inventroyCanvas.activeSelf);
        Assert.True(Restored());
        NoErrors();
    }
}
