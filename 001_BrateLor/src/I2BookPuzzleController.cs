/*
 * Runs a bookshelf puzzle of four empty slots, each able to take any of four inventory books, and
 * unlocks two cabinet doors once every slot holds the book of its own number. InsertBook reads the
 * clicked slot from the InventoryController and the pressed book button. It swaps the empty slot
 * for the matching placed-book object, takes the book out of the inventory and always calls
 * TestPuzzleSolved. Activate is the reverse path: it shows an empty slot again and clears its
 * flag. Start must run first, because InsertBook relies on the controller and audio source it
 * fills in.
 */
using UnityEngine;
using UnityEngine.UI;

public class I2BookPuzzleController : MonoBehaviour
{
    public AudioSource source;
    public AudioClip placeBook;
    public AudioClip takeBook;
    public AudioClip unlockedSound;
    public Text examineItemText;

    /// <summary>
    /// Each empty slot is paired with four placed-book objects, where slot_S_book_B shows book B
    /// sitting in slot S. InsertBook turns one of them on and turns the empty slot off.
    /// </summary>
    public GameObject book_1_empty_slot;

    public GameObject slot_1_book_1;
    public GameObject slot_1_book_2;
    public GameObject slot_1_book_3;
    public GameObject slot_1_book_4;

    public GameObject book_2_empty_slot;
    public GameObject slot_2_book_1;
    public GameObject slot_2_book_2;
    public GameObject slot_2_book_3;
    public GameObject slot_2_book_4;
    public GameObject book_3_empty_slot;
    public GameObject slot_3_book_1;
    public GameObject slot_3_book_2;
    public GameObject slot_3_book_3;
    public GameObject slot_3_book_4;
    public GameObject book_4_empty_slot;
    public GameObject slot_4_book_1;
    public GameObject slot_4_book_2;
    public GameObject slot_4_book_3;
    public GameObject slot_4_book_4;

    public InventoryController ic;
    public LeftCabinetDoor lcd;
    public RightCabinetDoor rcd;

    /// <summary>
    /// bookNCorrect becomes true only when book N is placed in slot N. A wrong book in slot N
    /// leaves the flag unchanged, and Activate on that slot resets it to false.
    /// </summary>
    public bool book1Correct;
    public bool book2Correct;
    public bool book3Correct;
    public bool book4Correct;
    /// <summary>
    /// Set once all four flags are true; the doors are unlocked in the same call.
    /// </summary>
    public bool isComplete;

	// Use this for initialization
	void Start ()
    {
        // Looks the examine text up by name only when nothing was assigned in the inspector; a
        // failed lookup is logged and leaves the field null.
        if (examineItemText == null)
        {
            try
            {
                examineItemText = GameObject.Find("Examine Item Text").GetComponent<Text>();
            }
            catch
            {
                print("no global variables set on " + this.gameObject.name);
            }
        }

        // Overrides any inspector value, so every clip change below plays through the AudioSource
        // on this same object.
        source = this.gameObject.GetComponent<AudioSource>();

        // Missing doors are only logged here, but TestPuzzleSolved sets isLocked on both when the
        // puzzle is solved, so they must be assigned by then.
        if (lcd == null)
        {
            print("No LEFT CABINATE DOOR on " + this.gameObject.name);
        }

        if (rcd == null)
        {
            print("No RIGHT CABINATE DOOR on " + this.gameObject.name);
        }

        // Unlike the other lookups, this one has no try block and replaces any inspector value, so
        // an object named exactly InventoryController with that component must exist.
        ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
    }

    /// <summary>
    /// Checks the four correct flags and acts only when all are true. It then unlocks achievement
    /// 5, plays the unlock sound, unlocks both doors, sets isComplete and removes the slot and book
    /// interaction components.
    /// </summary>
    public void TestPuzzleSolved()
    {
        if ( book1Correct == true && book2Correct == true && book3Correct == true && book4Correct == true)
        {
            // The achievement call sits in its own try block, so a missing Unlocker object is
            // logged and does not stop the doors from unlocking below.
            try
            {
                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(5); // see bookshelf puzzle
            }
            catch
            {
                print("Cant find unlocked");
            }
            // The shared source is given the unlock clip here; placeBook is set again on the next
            // InsertBook before playing.
            source.clip = unlockedSound;
            source.Play();
            lcd.isLocked = false;
            rcd.isLocked = false;
            isComplete = true;

            // Removes InventoryOpenClose from each empty slot and I2PickupItem from all sixteen
            // placed-book objects, whether or not each one is currently shown, so those behaviours
            // stop once the puzzle is solved.
            Destroy(book_1_empty_slot.GetComponent<InventoryOpenClose>());
            Destroy(book_2_empty_slot.GetComponent<InventoryOpenClose>());
            Destroy(book_3_empty_slot.GetComponent<InventoryOpenClose>());
            Destroy(book_4_empty_slot.GetComponent<InventoryOpenClose>());

            Destroy(slot_1_book_1.GetComponent<I2PickupItem>());
            Destroy(slot_1_book_2.GetComponent<I2PickupItem>());
            Destroy(slot_1_book_3.GetComponent<I2PickupItem>());
            Destroy(slot_1_book_4.GetComponent<I2PickupItem>());

            Destroy(slot_2_book_1.GetComponent<I2PickupItem>());
            Destroy(slot_2_book_2.GetComponent<I2PickupItem>());
            Destroy(slot_2_book_3.GetComponent<I2PickupItem>());
            Destroy(slot_2_book_4.GetComponent<I2PickupItem>());

            Destroy(slot_3_book_1.GetComponent<I2PickupItem>());
            Destroy(slot_3_book_2.GetComponent<I2PickupItem>());
            Destroy(slot_3_book_3.GetComponent<I2PickupItem>());
            Destroy(slot_3_book_4.GetComponent<I2PickupItem>());

            Destroy(slot_4_book_1.GetComponent<I2PickupItem>());
            Destroy(slot_4_book_2.GetComponent<I2PickupItem>());
            Destroy(slot_4_book_3.GetComponent<I2PickupItem>());
            Destroy(slot_4_book_4.GetComponent<I2PickupItem>());

            // The triumph sound is optional: a missing Triumph object is only logged.
            try {
                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
            }
            catch { print("cant find triumph sound"); }
        }

        
    }

	/// <summary>
	/// Called with the name of the pressed book button. The outer branch picks the slot from
	/// ic.whatWorldObjectClicked and the inner checks pick the book. For example, Book3Button with
	/// Book 3 Empty Slot clicked shows slot_3_book_3 and sets book3Correct. A button name that
	/// matches no book changes nothing, but TestPuzzleSolved still runs.
	/// </summary>
	public void InsertBook(string buttonName)
    {
        
        if ( ic.whatWorldObjectClicked == "Book 1 Empty Slot")
        {
            if (buttonName == "Book1Button")
            {
                book_1_empty_slot.SetActive(false);
                slot_1_book_1.SetActive(true);
                source.clip = placeBook;
                source.Play();
                // Marks book 1 as no longer held by the inventory before the popup closes.
                ic.hasBook1 = false;
                ic.InventoryPopupClose();
                // t60 records that book 1 was placed, in any slot, and t61 to t63 do the same for
                // books 2 to 4. Only the matching slot, here slot 1, also sets the correct flag.
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t60 = true;
                book1Correct = true;
            }

            // The button checks are separate ifs rather than else-ifs, but buttonName can equal
            // only one of them, so at most one book is placed per call.
            if (buttonName == "Book2Button")
            {
                book_1_empty_slot.SetActive(false);
                slot_1_book_2.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook2 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t61 = true;
            }

            if (buttonName == "Book3Button")
            {
                book_1_empty_slot.SetActive(false);
                slot_1_book_3.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook3 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t62 = true;
            }

            if (buttonName == "Book4Button")
            {
                book_1_empty_slot.SetActive(false);
                slot_1_book_4.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook4 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t63 = true;
            }
        }

        else if (ic.whatWorldObjectClicked == "Book 2 Empty Slot")
        {
            if (buttonName == "Book1Button")
            {
                book_2_empty_slot.SetActive(false);
                slot_2_book_1.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook1 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t60 = true;
            }

            if (buttonName == "Book2Button")
            {
                book_2_empty_slot.SetActive(false);
                slot_2_book_2.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook2 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t61 = true;
                book2Correct = true;
            }

            if (buttonName == "Book3Button")
            {
                book_2_empty_slot.SetActive(false);
                slot_2_book_3.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook3 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t62 = true;
            }

            if (buttonName == "Book4Button")
            {
                book_2_empty_slot.SetActive(false);
                slot_2_book_4.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook4 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t63 = true;
            }
        }

        else if (ic.whatWorldObjectClicked == "Book 3 Empty Slot")
        {
            if (buttonName == "Book1Button")
            {
                book_3_empty_slot.SetActive(false);
                slot_3_book_1.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook1 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t60 = true;
            }

            if (buttonName == "Book2Button")
            {
                book_3_empty_slot.SetActive(false);
                slot_3_book_2.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook2 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t61 = true;
            }

            if (buttonName == "Book3Button")
            {
                book_3_empty_slot.SetActive(false);
                slot_3_book_3.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook3 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t62 = true;
                book3Correct = true;
            }

            if (buttonName == "Book4Button")
            {
                book_3_empty_slot.SetActive(false);
                slot_3_book_4.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook4 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t63 = true;
            }
        }

        else if (ic.whatWorldObjectClicked == "Book 4 Empty Slot")
        {
            if (buttonName == "Book1Button")
            {
                book_4_empty_slot.SetActive(false);
                slot_4_book_1.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook1 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t60 = true;
            }

            if (buttonName == "Book2Button")
            {
                book_4_empty_slot.SetActive(false);
                slot_4_book_2.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook2 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t61 = true;
            }

            if (buttonName == "Book3Button")
            {
                book_4_empty_slot.SetActive(false);
                slot_4_book_3.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook3 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t62 = true;
            }

            if (buttonName == "Book4Button")
            {
                book_4_empty_slot.SetActive(false);
                slot_4_book_4.SetActive(true);
                source.clip = placeBook;
                source.Play();
                ic.hasBook4 = false;
                ic.InventoryPopupClose();
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t63 = true;
                book4Correct = true;
            }
        }

        else
        {
            // Reached only when the clicked world object is none of the four slots; the fail sound
            // plays and no book is used.
            ic.PlayFailSound();
        }

        // Runs after every call, including failed ones, so completion is checked as soon as the
        // fourth correct book is placed.
        TestPuzzleSolved();
    }

    /// <summary>
    /// Reverse of placing a book: shows the named empty slot again and clears that slot's correct
    /// flag. The placed-book object is not hidden here, and a name that matches no slot does
    /// nothing.
    /// </summary>
    public void Activate(string _name)
    {
        if (_name == "Book 1 Empty Slot")
        {
            book_1_empty_slot.SetActive(true);
            book1Correct = false;
        }
        if (_name == "Book 2 Empty Slot")
        {
            book_2_empty_slot.SetActive(true);
            book2Correct = false;
        }
        if (_name == "Book 3 Empty Slot")
        {
            book_3_empty_slot.SetActive(true);
            book3Correct = false;
        }
        if (_name == "Book 4 Empty Slot")
        {
            book_4_empty_slot.SetActive(true);
            book4Correct = false;
        }
    }

}
