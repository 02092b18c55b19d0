/*
 * Saves and restores the four-slot book puzzle through PlayerPrefs by reading and toggling
 * GameObjects held on a BookPuzzleController found in the scene. Start resets that shared
 * controller so every slot shows only its empty marker. Save encodes each slot as 0 for empty or 1
 * to 4 for whichever book object is active, plus a completion flag. Load reverses that encoding by
 * activating exactly one object per slot and setting the controller's per-book correct flags. When
 * the saved completion flag is 1, Load also unlocks both cabinet doors and removes pickup and
 * inventory components from the puzzle objects. Load must run after Start, because Start
 * overwrites any slot layout with the empty one.
 */
using UnityEngine;

/// <summary>
/// Holds no slot state of its own; the layout lives in the referenced controller's GameObjects, and
/// this class mirrors it to and from PlayerPrefs.
/// </summary>
public class SaveBookPuzzleController : MonoBehaviour
{
    /// <summary>
    /// Shared controller whose slot objects and flags are read by Save and written by Load; Start
    /// replaces any Inspector value with a scene lookup.
    /// </summary>
    public BookPuzzleController bpc;
    public int bookInSlot1;
    public int bookInSlot2;
    public int bookInSlot3;
    public int bookInSlot4;
    /// <summary>
    /// Set only by Save, as a copy of the controller's completion flag at the moment of saving;
    /// Load writes the controller's flag directly and leaves this field alone.
    /// </summary>
    public bool isComplete;
    //BOOK PICK UP OBJECTS
    public GameObject pickupBook1;
    public GameObject pickupBook2;
    public GameObject pickupBook3;
    public GameObject pickupBook4;
    /// <summary>
    /// The door objects must carry LeftCabinetDoor and RightCabinetDoor components, since Load
    /// unlocks them through those components when the puzzle was saved as complete.
    /// </summary>
    public GameObject leftCabinetDoor;
    public GameObject rightCabinetDoor;

    /// <summary>
    /// Puts every slot into the empty layout: each slot's empty marker on and all sixteen
    /// slot-and-book objects off. It runs once when the component starts, so a later Load is what
    /// restores a saved layout on top of this reset.
    /// </summary>
    void Start()
    {
        // GameObject.Find matches by exact name and returns only an active object, so the
        // controller must be active in the scene when Start runs.
        bpc = GameObject.Find("BookPuzzleController").GetComponent<BookPuzzleController>();

        bpc.book_1_empty_slot.SetActive(true);
        bpc.book_2_empty_slot.SetActive(true);
        bpc.book_3_empty_slot.SetActive(true);
        bpc.book_4_empty_slot.SetActive(true);

        // In each slot_S_book_B name, S is the slot index and B the book shown in it; these
        // sixteen objects plus the four empty markers are the only layout state Save encodes.
        bpc.slot_1_book_1.SetActive(false);
        bpc.slot_1_book_2.SetActive(false);
        bpc.slot_1_book_3.SetActive(false);
        bpc.slot_1_book_4.SetActive(false);

        bpc.slot_2_book_1.SetActive(false);
        bpc.slot_2_book_2.SetActive(false);
        bpc.slot_2_book_3.SetActive(false);
        bpc.slot_2_book_4.SetActive(false);

        bpc.slot_3_book_1.SetActive(false);
        bpc.slot_3_book_2.SetActive(false);
        bpc.slot_3_book_3.SetActive(false);
        bpc.slot_3_book_4.SetActive(false);

        bpc.slot_4_book_1.SetActive(false);
        bpc.slot_4_book_2.SetActive(false);
        bpc.slot_4_book_3.SetActive(false);
        bpc.slot_4_book_4.SetActive(false);
    }
    /// <summary>
    /// Encodes each slot as one integer key: 0 when its empty marker is active, B when
    /// slot_S_book_B is active. Each slot is checked in the order empty, book 1, 2, 3, 4, and every
    /// match calls SetInt on the same key, so if several objects in one slot were active, the last
    /// one in that order is the value stored. Example: slot 2 with only slot_2_book_3 active stores
    /// 3 under the SLOT_2 key.
    /// </summary>
    public void Save()
    {
        //DeleteKey() will delete the desired Key/Value pair
        PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1");
        // Deleting all five keys first means a slot with none of its objects active leaves its key
        // absent, and GetInt then reads it back as the default 0, the empty case. Likewise, an
        // incomplete puzzle leaves the completion key absent and Load reads 0.
        PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2");
        PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3");
        PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4");
        PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_IS_COMPLETE");

        // Each check sits in its own try, so an exception from one object reference skips only
        // that check and prints a marker, while the remaining checks still run.
        try
        {
            if (bpc.book_1_empty_slot.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 0);
            }
        }
        catch
        {
            print("save Book Puzzle 0");
        }

        try
        {
            if (bpc.slot_1_book_1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 1);
            }
        }
        catch
        {
            print("save Book Puzzle 1");
        }

        try
        {
            if (bpc.slot_1_book_2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 2);
            }
        }
        catch
        {
            print("save Book Puzzle 2");
        }

        try
        {
            if (bpc.slot_1_book_3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 3);
            }
        }
        catch
        {
            print("save Book Puzzle 4");
        }

        try
        {
            if (bpc.slot_1_book_4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 4);
            }
        }
        catch
        {
            print("save Book Puzzle 4");
        }

        // Slot 2 follows the same pattern with its own key; the four slot groups write separate
        // keys and do not affect one another.
        try
        {
            if (bpc.book_2_empty_slot.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 0);
            }
        }
        catch
        {
            print("save Book Puzzle 5");
        }

        try
        {
            if (bpc.slot_2_book_1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 1);
            }
        }
        catch
        {
            print("save Book Puzzle 6");
        }

        try
        {
            if (bpc.slot_2_book_2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 2);
            }
        }
        catch
        {
            print("save Book Puzzle 7");
        }
        try
        {
            if (bpc.slot_2_book_3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 3);
            }
        }
        catch
        {
            print("save Book Puzzle 8");
        }

        try
        {
            if (bpc.slot_2_book_4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 4);
            }
        }
        catch
        {
            print("save Book Puzzle 9");
        }

        try
        {
            if (bpc.book_3_empty_slot.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 0);
            }
        }
        catch
        {
            print("save Book Puzzle 10");
        }

        try
        {
            if (bpc.slot_3_book_1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 1);
            }
        }
        catch
        {
            print("save Book Puzzle 11");
        }

        try
        {
            if (bpc.slot_3_book_2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 2);
            }
        }
        catch
        {
            print("save Book Puzzle 12");
        }
        try
        {
            if (bpc.slot_3_book_3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 3);
            }
        }
        catch
        {
            print("save Book Puzzle 13");
        }

        try
        {
            if (bpc.slot_3_book_4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 4);
            }
        }
        catch
        {
            print("save Book Puzzle 14");
        }
        try
        {
            if (bpc.book_4_empty_slot.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 0);
            }
        }
        catch
        {
            print("save Book Puzzle 15");
        }

        try
        {
            if (bpc.slot_4_book_1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 1);
            }
        }
        catch
        {
            print("save Book Puzzle 16");
        }

        try
        {
            if (bpc.slot_4_book_2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 2);
            }
        }
        catch
        {
            print("save Book Puzzle 17");
        }
        try
        {
            if (bpc.slot_4_book_3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 3);
            }
        }
        catch
        {
            print("save Book Puzzle 18");
        }

        try
        {
            if (bpc.slot_4_book_4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 4);
            }
        }
        catch
        {
            print("save Book Puzzle 19");
        }



        // Completion is written only as 1; a false flag leaves the key deleted, which Load treats
        // the same as never completed.
        try
        {
            // The controller's flag is copied into this component's field before the test, so the
            // field reflects the state at the last save.
            isComplete = bpc.isComplete;
            if (isComplete)
            {
                PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_IS_COMPLETE", 1);
            }
        }
        catch
        {
            print("save Book Puzzle 20");
        }
    }
    /// <summary>
    /// Restores the layout written by Save, one switch per slot, and then applies the completion
    /// effects. Each case activates exactly one of the five objects for its slot and deactivates
    /// the other four, so the result does not depend on what was active before. A stored value
    /// outside 0 to 4 matches no case and leaves that slot as it was, which after Start is the
    /// empty layout.
    /// </summary>
    public void Load()
    {
        // Nothing is restored unless INITIATE_HAS_SAVED_GAME holds 1, and this class never writes
        // that key. When the key is absent, GetInt returns 0 and the scene keeps the layout Start
        // gave it.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            int playerPrefInt = 0;
            // A missing key reads as 0 and selects the empty case below.
            playerPrefInt = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1");
            switch (playerPrefInt)
            {
                case 0:
                    {
                        bpc.book_1_empty_slot.SetActive(true);
                        bpc.slot_1_book_1.SetActive(false);
                        bpc.slot_1_book_2.SetActive(false);
                        bpc.slot_1_book_3.SetActive(false);
                        bpc.slot_1_book_4.SetActive(false);
                        break;
                    }
                case 1:
                    {
                        bpc.book_1_empty_slot.SetActive(false);
                        bpc.slot_1_book_1.SetActive(true);
                        bpc.slot_1_book_2.SetActive(false);
                        bpc.slot_1_book_3.SetActive(false);
                        bpc.slot_1_book_4.SetActive(false);
                        // Book 1 in slot 1 is the only combination in this switch that sets
                        // book1Correct; the same pairing holds for book 2 in slot 2, book 3 in
                        // slot 3 and book 4 in slot 4. Load only ever sets these flags to true, so
                        // a mismatched book leaves the controller's flag at whatever value it
                        // already had.
                        bpc.book1Correct = true;
                        break;
                    }
                case 2:
                    {
                        bpc.book_1_empty_slot.SetActive(false);
                        bpc.slot_1_book_1.SetActive(false);
                        bpc.slot_1_book_2.SetActive(true);
                        bpc.slot_1_book_3.SetActive(false);
                        bpc.slot_1_book_4.SetActive(false);
                        break;
                    }
                case 3:
                    {
                        bpc.book_1_empty_slot.SetActive(false);
                        bpc.slot_1_book_1.SetActive(false);
                        bpc.slot_1_book_2.SetActive(false);
                        bpc.slot_1_book_3.SetActive(true);
                        bpc.slot_1_book_4.SetActive(false);
                        break;
                    }
                case 4:
                    {
                        bpc.book_1_empty_slot.SetActive(false);
                        bpc.slot_1_book_1.SetActive(false);
                        bpc.slot_1_book_2.SetActive(false);
                        bpc.slot_1_book_3.SetActive(false);
                        bpc.slot_1_book_4.SetActive(true);
                        break;
                    }



            }
            playerPrefInt = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2");
            switch (playerPrefInt)
            {
                case 0:
                    {
                        bpc.book_2_empty_slot.SetActive(true);
                        bpc.slot_2_book_1.SetActive(false);
                        bpc.slot_2_book_2.SetActive(false);
                        bpc.slot_2_book_3.SetActive(false);
                        bpc.slot_2_book_4.SetActive(false);
                        break;
                    }
                case 1:
                    {
                        bpc.book_2_empty_slot.SetActive(false);
                        bpc.slot_2_book_1.SetActive(true);
                        bpc.slot_2_book_2.SetActive(false);
                        bpc.slot_2_book_3.SetActive(false);
                        bpc.slot_2_book_4.SetActive(false);
                        break;
                    }
                case 2:
                    {
                        bpc.book_2_empty_slot.SetActive(false);
                        bpc.slot_2_book_1.SetActive(false);
                        bpc.slot_2_book_2.SetActive(true);
                        bpc.slot_2_book_3.SetActive(false);
                        bpc.slot_2_book_4.SetActive(false);
                        // Value 2 is the matching book for slot 2, so only a save made while
                        // slot_2_book_2 was active marks book 2 correct.
                        bpc.book2Correct = true;
                        break;
                    }
                case 3:
                    {
                        bpc.book_2_empty_slot.SetActive(false);
                        bpc.slot_2_book_1.SetActive(false);
                        bpc.slot_2_book_2.SetActive(false);
                        bpc.slot_2_book_3.SetActive(true);
                        bpc.slot_2_book_4.SetActive(false);
                        break;
                    }
                case 4:
                    {
                        bpc.book_2_empty_slot.SetActive(false);
                        bpc.slot_2_book_1.SetActive(false);
                        bpc.slot_2_book_2.SetActive(false);
                        bpc.slot_2_book_3.SetActive(false);
                        bpc.slot_2_book_4.SetActive(true);
                        break;
                    }


            }
            // Slot 3 decodes the same way with case 3 as its match. Example: a save with book 1 in
            // slot 3 stored 1, which reloads with slot_3_book_1 shown and book3Correct untouched.
            playerPrefInt = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3");
            switch (playerPrefInt)
            {
                case 0:
                    {
                        bpc.book_3_empty_slot.SetActive(true);
                        bpc.slot_3_book_1.SetActive(false);
                        bpc.slot_3_book_2.SetActive(false);
                        bpc.slot_3_book_3.SetActive(false);
                        bpc.slot_3_book_4.SetActive(false);
                        break;
                    }
                case 1:
                    {
                        bpc.book_3_empty_slot.SetActive(false);
                        bpc.slot_3_book_1.SetActive(true);
                        bpc.slot_3_book_2.SetActive(false);
                        bpc.slot_3_book_3.SetActive(false);
                        bpc.slot_3_book_4.SetActive(false);
                        break;
                    }
                case 2:
                    {
                        bpc.book_3_empty_slot.SetActive(false);
                        bpc.slot_3_book_1.SetActive(false);
                        bpc.slot_3_book_2.SetActive(true);
                        bpc.slot_3_book_3.SetActive(false);
                        bpc.slot_3_book_4.SetActive(false);
                        break;
                    }
                case 3:
                    {
                        bpc.book_3_empty_slot.SetActive(false);
                        bpc.slot_3_book_1.SetActive(false);
                        bpc.slot_3_book_2.SetActive(false);
                        bpc.slot_3_book_3.SetActive(true);
                        bpc.slot_3_book_4.SetActive(false);
                        bpc.book3Correct = true;
                        break;
                    }
                case 4:
                    {
                        bpc.book_3_empty_slot.SetActive(false);
                        bpc.slot_3_book_1.SetActive(false);
                        bpc.slot_3_book_2.SetActive(false);
                        bpc.slot_3_book_3.SetActive(false);
                        bpc.slot_3_book_4.SetActive(true);
                        break;
                    }


            }
            playerPrefInt = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4");
            switch (playerPrefInt)
            {
                case 0:
                    {
                        bpc.book_4_empty_slot.SetActive(true);
                        bpc.slot_4_book_1.SetActive(false);
                        bpc.slot_4_book_2.SetActive(false);
                        bpc.slot_4_book_3.SetActive(false);
                        bpc.slot_4_book_4.SetActive(false);
                        break;
                    }
                case 1:
                    {
                        bpc.book_4_empty_slot.SetActive(false);
                        bpc.slot_4_book_1.SetActive(true);
                        bpc.slot_4_book_2.SetActive(false);
                        bpc.slot_4_book_3.SetActive(false);
                        bpc.slot_4_book_4.SetActive(false);
                        break;
                    }
                case 2:
                    {
                        bpc.book_4_empty_slot.SetActive(false);
                        bpc.slot_4_book_1.SetActive(false);
                        bpc.slot_4_book_2.SetActive(true);
                        bpc.slot_4_book_3.SetActive(false);
                        bpc.slot_4_book_4.SetActive(false);
                        break;
                    }
                case 3:
                    {
                        bpc.book_4_empty_slot.SetActive(false);
                        bpc.slot_4_book_1.SetActive(false);
                        bpc.slot_4_book_2.SetActive(false);
                        bpc.slot_4_book_3.SetActive(true);
                        bpc.slot_4_book_4.SetActive(false);
                        break;
                    }
                case 4:
                    {
                        bpc.book_4_empty_slot.SetActive(false);
                        bpc.slot_4_book_1.SetActive(false);
                        bpc.slot_4_book_2.SetActive(false);
                        bpc.slot_4_book_3.SetActive(false);
                        bpc.slot_4_book_4.SetActive(true);
                        // Slot 4 matches only on value 4, the last of the four pairings.
                        bpc.book4Correct = true;

                        break;
                    }


            }
            // The completion key is read after all four slots, so the saved layout is already in
            // place before the completion changes below are made.
            playerPrefInt = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_IS_COMPLETE");
            if (playerPrefInt == 1)
            {
                // This only sets the flag to true; any stored value other than 1 skips this block
                // and leaves the controller's flag unchanged.
                bpc.isComplete = true;
                // Clears isLocked on both door components, so the cabinet is unlocked after
                // reloading a solved puzzle without placing the books again.
                leftCabinetDoor.GetComponent<LeftCabinetDoor>().isLocked = false;
                rightCabinetDoor.GetComponent<RightCabinetDoor>().isLocked = false;

                // The four loose pickup books are destroyed, each in its own try with an empty
                // catch, so a failure on one does not stop the rest. Unity applies Destroy at the
                // end of the current frame, not immediately.
                try
                {
                    Destroy(pickupBook1);
                }
                catch
                {
                }

                try
                {
                    Destroy(pickupBook2);
                }
                catch
                {
                }

                try
                {
                    Destroy(pickupBook3);
                }
                catch
                {
                }

                try
                {
                    Destroy(pickupBook4);
                }
                catch
                {
                }

                // These removals have no try, so an exception on one slot object ends Load before
                // the later removals run. InventoryOpenClose is removed from the empty markers
                // whether or not they are active.
                Destroy(bpc.book_1_empty_slot.GetComponent<InventoryOpenClose>());
                Destroy(bpc.book_2_empty_slot.GetComponent<InventoryOpenClose>());
                Destroy(bpc.book_3_empty_slot.GetComponent<InventoryOpenClose>());
                Destroy(bpc.book_4_empty_slot.GetComponent<InventoryOpenClose>());

                // All sixteen slot objects lose PickupItem, including the inactive ones, not only
                // the book shown in each slot.
                Destroy(bpc.slot_1_book_1.GetComponent<PickupItem>());
                Destroy(bpc.slot_1_book_2.GetComponent<PickupItem>());
                Destroy(bpc.slot_1_book_3.GetComponent<PickupItem>());
                Destroy(bpc.slot_1_book_4.GetComponent<PickupItem>());

                Destroy(bpc.slot_2_book_1.GetComponent<PickupItem>());
                Destroy(bpc.slot_2_book_2.GetComponent<PickupItem>());
                Destroy(bpc.slot_2_book_3.GetComponent<PickupItem>());
                Destroy(bpc.slot_2_book_4.GetComponent<PickupItem>());

                Destroy(bpc.slot_3_book_1.GetComponent<PickupItem>());
                Destroy(bpc.slot_3_book_2.GetComponent<PickupItem>());
                Destroy(bpc.slot_3_book_3.GetComponent<PickupItem>());
                Destroy(bpc.slot_3_book_4.GetComponent<PickupItem>());

                Destroy(bpc.slot_4_book_1.GetComponent<PickupItem>());
                Destroy(bpc.slot_4_book_2.GetComponent<PickupItem>());
                Destroy(bpc.slot_4_book_3.GetComponent<PickupItem>());
                Destroy(bpc.slot_4_book_4.GetComponent<PickupItem>());

                
            }

            
        }
        
    }
}
