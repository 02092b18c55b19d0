// P5: the book slots (BookPuzzleController and its I2 twin): a book put in each of four slots by
// using it on the empty slot; each book in its own slot unlocks the cabinet doors.
using UnityEngine;
using Xunit;

public class P5BookSlotTests : P2P7PuzzleScene
{
    /// <summary>
    /// The book controller, either the base script or its I2 twin, which the helpers set and read
    /// by field name.
    /// </summary>
    Component bpc;
    LeftCabinetDoor lcd;
    RightCabinetDoor rcd;
    AudioSource source;

    /// <summary>
    /// Builds four slots, each with an empty spot and four hidden books, then two locked cabinet
    /// doors and the controller's sounds, with all four books in hand.
    /// </summary>
    void Shelf(bool i2)
    {
        GameObject controller = Obj("BookPuzzleController");
        source = Source(controller);
        bpc = Twin<BookPuzzleController>(controller, i2);
        Set(bpc, "placeBook", Clip("place"));
        Set(bpc, "unlockedSound", Clip("unlocked"));
        for (int s = 1; s <= 4; s++)
        {
            // Slots sit 0.3 apart: slot 1 is at x = -0.45 and slot 4 at 0.45.
            float x = -0.45f + 0.3f * (s - 1);
            GameObject slot = Spot("Book " + s + " Empty Slot", x);
            slot.AddComponent<InventoryOpenClose>().uiInfoText = "Place book";
            Set(bpc, "book_" + s + "_empty_slot", slot);
            for (int b = 1; b <= 4; b++)
            {
                // Makes sixteen books, one for each book in each slot; book 3 shown in slot 2 is
                // the field slot_2_book_3.
                GameObject book = PlacedItem("Slot " + s + " Book " + b, x, i2, "Book " + b, "BookPuzzleController", "Book " + s + " Empty Slot");
                book.SetActive(false);
                Set(bpc, "slot_" + s + "_book_" + b, book);
            }
        }
        // Door<T> returns the GameObject, so the door script is fetched from it; the left door
        // stands at x = -0.9 and the right door at 0.9.
        lcd = Door<LeftCabinetDoor>("Cabinet Left Door", -0.9f).GetComponent<LeftCabinetDoor>();
        rcd = Door<RightCabinetDoor>("Cabinet Right Door", 0.9f).GetComponent<RightCabinetDoor>();
        // Only the left door gets its animator and sounds wired, because it is the only door these
        // tests click.
        lcd.anim = lcd.GetComponent<Animator>();
        lcd.lockedSound = Clip("locked"); lcd.openSound = Clip("open");
        Set(bpc, "lcd", lcd);
        Set(bpc, "rcd", rcd);
        ic.failSound = Clip("fail");
        ic.hasBook1 = ic.hasBook2 = ic.hasBook3 = ic.hasBook4 = true;
        Engine.Frame();
    }

    /// <summary>
    /// Makes a door spot at the given x and at height 1.6, with an animator, an audio source and
    /// the script T, and sets its isLocked field so it starts locked.
    /// </summary>
    static GameObject Door<T>(string name, float x) where T : Component
    {
        GameObject door = Spot(name, x, 1.6f);
        door.AddComponent<Animator>();
        Source(door);
        Set(door.AddComponent<T>(), "isLocked", true);
        return door;
    }

    GameObject Slot(int s) { return Get<GameObject>(bpc, "book_" + s + "_empty_slot"); }

    /// <summary>
    /// Uses book N on the slot's empty spot through the controller's InsertBook, with the item
    /// named "Book" + N + "Button".
    /// </summary>
    void Insert(int book, int slot) { UseItem(Slot(slot), bpc, "InsertBook", "Book" + book + "Button"); }

    [Fact]
    public void P5_EachBookInItsSlotUnlocksTheCabinet() { EachInItsSlot(false); }

    [Fact]
    public void P5_I2EachBookInItsSlotUnlocksTheCabinet() { EachInItsSlot(true); }

    void EachInItsSlot(bool i2)
    {
        Shelf(i2);
        // Clicked while still locked, the left door only sets DoorLocked and stays shut.
        Click(lcd.gameObject);
        Assert.True(lcd.anim.GetBool("DoorLocked") && !lcd.isOpen);

        // Book b goes into slot b, which is the matching layout.
        for (int b = 1; b <= 4; b++) Insert(b, b);
        Engine.Frame();
        Assert.True(Get<bool>(bpc, "isComplete") && !ic.isOpen && !ic.hasBook4);
        Assert.False(lcd.isLocked || rcd.isLocked);
        Assert.Equal("unlocked", source.clip.name);
        // After completion, slot 1 has lost its InventoryOpenClose, and the book shown there has
        // lost its pickup script.
        Assert.True(Slot(1).GetComponent<InventoryOpenClose>() == null && Get<GameObject>(bpc, "slot_1_book_1").GetComponent(i2 ? typeof(I2PickupItem) : typeof(PickupItem)) == null);
        Assert.True(triumph.isPlaying && Achieved(5));

        Click(lcd.gameObject);
        Assert.True(lcd.isOpen && lcd.anim.GetBool("DoorOpen"));
        NoErrors();
    }

    [Fact]
    public void P5_AWrongBookIsNoMatchAndABookUsedElsewhereFails() { WrongBook(false); }

    [Fact]
    public void P5_I2AWrongBookIsNoMatchAndABookUsedElsewhereFails() { WrongBook(true); }

    void WrongBook(bool i2)
    {
        Shelf(i2);
        // The drawer is a spot the book controller does not know, so a book used there must be
        // kept.
        GameObject drawer = Spot("Desk Drawer", 0f, 0.9f);
        drawer.AddComponent<InventoryOpenClose>();
        Engine.Frame();
        UseItem(drawer, bpc, "InsertBook", "Book1Button");
        Assert.True(ic.hasBook1 && ic.isOpen);
        Assert.Equal("fail", ic.source.clip.name);
        Press("Fire2");

        // Puts book 2 into slot 1; the loop then puts book 1 into slot 2 and books 3 and 4 into
        // their own slots, so slots 1 and 2 hold each other's books.
        Insert(2, 1);
        for (int b = 2; b <= 4; b++) Insert(b == 2 ? 1 : b, b);
        // Slot 1 shows book 2 and hides its empty spot, yet neither slot counts as a match.
        Assert.True(Get<GameObject>(bpc, "slot_1_book_2").activeSelf && !Slot(1).activeSelf);
        Assert.False(Get<bool>(bpc, "isComplete") || Get<bool>(bpc, "book1Correct") || triumph.isPlaying);
        Assert.True(lcd.isLocked && rcd.isLocked);
        NoErrors();
    }
}
