/*
 * Saves and restores a four-slot book puzzle through PlayerPrefs by reading and writing the slot
 * objects held by an I2BookPuzzleController found in the scene. Start caches that controller and
 * resets every slot to its empty look, so Save and Load depend on Start having run first. Save
 * turns each slot's active object into an integer (0 for empty, 1 to 4 for the book shown) and
 * stores a completion flag. Load reads those integers back and shows one object per slot for each
 * value from 0 to 4. It also marks correctly placed books and, for a finished puzzle, unlocks both
 * cabinet doors and removes the pickup books and the slots' interaction components.
 */
using UnityEngine;

public class I2SaveBookPuzzleController : MonoBehaviour {
	/// <summary>
	/// Overwritten in Start by a scene lookup, so any value assigned in the Inspector is replaced.
	/// Load uses it outside any try block, so a missing controller throws there.
	/// </summary>
	public I2BookPuzzleController bpc; //BookPuzzleController in Scene
	//Slots
	public int bookInSlot1;
	public int bookInSlot2;
	public int bookInSlot3;
	public int bookInSlot4;
	//Puzzle State
	public bool isComplete;
	//Pickup books
	public GameObject pickupBook1;
	public GameObject pickupBook2;
	public GameObject pickupBook3;
	public GameObject pickupBook4;
	//Cabinet doors
	public GameObject leftCabinetDoor;
	public GameObject rightCabinetDoor;

	/// <summary>
	/// Finds the object named exactly BookPuzzleController and caches its controller. If no object
	/// has that name, Find returns null and the GetComponent call throws. It then shows all four
	/// empty-slot objects and hides all sixteen slot-book objects, giving the empty layout that
	/// Load later overrides.
	/// </summary>
	void Start(){
		bpc = GameObject.Find("BookPuzzleController").GetComponent<I2BookPuzzleController>();

		//Book Holes Empties
		bpc.book_1_empty_slot.SetActive(true);
		bpc.book_2_empty_slot.SetActive(true);
		bpc.book_3_empty_slot.SetActive(true);
		bpc.book_4_empty_slot.SetActive(true);
		//Book Hole Slot 1
		bpc.slot_1_book_1.SetActive(false);
		bpc.slot_1_book_2.SetActive(false);
		bpc.slot_1_book_3.SetActive(false);
		bpc.slot_1_book_4.SetActive(false);
		//Book Hole Slot 2
		bpc.slot_2_book_1.SetActive(false);
		bpc.slot_2_book_2.SetActive(false);
		bpc.slot_2_book_3.SetActive(false);
		bpc.slot_2_book_4.SetActive(false);
		//Book Hole Slot 3
		bpc.slot_3_book_1.SetActive(false);
		bpc.slot_3_book_2.SetActive(false);
		bpc.slot_3_book_3.SetActive(false);
		bpc.slot_3_book_4.SetActive(false);
		//Book Hole Slot 4
		bpc.slot_4_book_1.SetActive(false);
		bpc.slot_4_book_2.SetActive(false);
		bpc.slot_4_book_3.SetActive(false);
		bpc.slot_4_book_4.SetActive(false);
	}

	/// <summary>
	/// Each slot is checked in a fixed order: first the empty-slot object, then books 1 to 4. Every
	/// active object overwrites the earlier write, so if two are active at once the
	/// highest-numbered one is the value kept.
	/// </summary>
	public void Save(){
		//Delete Key to prevent unnecessary memory taking
		PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1");
		PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2");
		PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3");
		PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4");
		PlayerPrefs.DeleteKey("INITIATE_BOOK_PUZZLE_CONTROLLER_IS_COMPLETE");

		//Save Slot 1
		try{
			if(bpc.book_1_empty_slot.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 0); //0 is no book
			}
		}catch{print("save Book Puzzle 0");}
		try{
			if(bpc.slot_1_book_1.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 1);
			}
		}catch{print("save Book Puzzle 1");}
		try{
			if(bpc.slot_1_book_2.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 2);
			}
		}catch{print("save Book Puzzle 2");}
		try{
			if(bpc.slot_1_book_3.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 3);
			}
		}catch{print("save Book Puzzle 4");}
		try{
			if(bpc.slot_1_book_4.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1", 4);
			}
		}catch{print("save Book Puzzle 4");}

		//Save Slot 2
		try{
			if(bpc.book_2_empty_slot.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 0); //0 is no book
			}
		}catch{print("save Book Puzzle 5");}
		try{
			if(bpc.slot_2_book_1.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 1);
			}
		}catch{print("save Book Puzzle 6");}
		try{
			if(bpc.slot_2_book_2.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 2);
			}
		}catch{print("save Book Puzzle 7");}
		try{
			if(bpc.slot_2_book_3.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 3);
			}
		}catch{print("save Book Puzzle 8");}
		try{
			if(bpc.slot_2_book_4.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2", 4);
			}
		}catch{print("save Book Puzzle 9");}

		//Save Slot 3
		try{
			if(bpc.book_3_empty_slot.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 0); //0 is no book
			}
		}catch{print("save Book Puzzle 10");}
		try{
			if(bpc.slot_3_book_1.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 1);
			}
		}catch{print("save Book Puzzle 11");}
		try{
			if(bpc.slot_3_book_2.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 2);
			}
		}catch{print("save Book Puzzle 12");}
		try{
			if(bpc.slot_3_book_3.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 3);
			}
		}catch{print("save Book Puzzle 13");}
		try{
			if(bpc.slot_3_book_4.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3", 4);
			}
		}catch{print("save Book Puzzle 14");}

		//Save Slot 4
		try{
			if(bpc.book_4_empty_slot.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 0); //0 is no book
			}
		}catch{print("save Book Puzzle 15");}
		try{
			if(bpc.slot_4_book_1.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 1);
			}
		}catch{print("save Book Puzzle 16");}
		try{
			if(bpc.slot_4_book_2.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 2);
			}
		}catch{print("save Book Puzzle 17");}
		try{
			if(bpc.slot_4_book_3.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 3);
			}
		}catch{print("save Book Puzzle 18");}
		try{
			if(bpc.slot_4_book_4.activeInHierarchy){ 
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4", 4);
			}
		}catch{print("save Book Puzzle 19");}

		//Save isComplete as 1 = true
		try{
			// The controller's flag is copied into this component's own field before it is tested.
			isComplete = bpc.isComplete;
			if(isComplete){
				PlayerPrefs.SetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_IS_COMPLETE",1); //1 = true
			}
		}catch{print("save Book Puzzle 20");}
	}

	/// <summary>
	/// Does nothing unless the saved-game key equals 1. Slots are applied one after another, and a
	/// stored number outside 0 to 4 matches no case. That slot's objects are then left as they
	/// were, which is the empty layout from Start if nothing else changed them.
	/// </summary>
	public void Load(){
		// Set which slot contains which book.
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME")==1){ //load only works if key was saved, therefore, 1 = true
			// Each case activates one of the slot's five objects and deactivates the other four,
			// so the slot never shows an empty hole and a book together.
			int slot1State = 0;
			slot1State = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_1");
			switch(slot1State){
			case 0: //not any books inserted
				bpc.book_1_empty_slot.SetActive(true);
				bpc.slot_1_book_1.SetActive(false);
				bpc.slot_1_book_2.SetActive(false);
				bpc.slot_1_book_3.SetActive(false);
				bpc.slot_1_book_4.SetActive(false);
				break;
			case 1:
				bpc.book_1_empty_slot.SetActive(false);
				bpc.slot_1_book_1.SetActive(true);
				bpc.slot_1_book_2.SetActive(false);
				bpc.slot_1_book_3.SetActive(false);
				bpc.slot_1_book_4.SetActive(false);
				// A correct flag is set only when the book number matches the slot number. Other
				// books are shown without touching any flag, and since Load never sets a flag to
				// false, a flag that was already true stays true. Example: a stored 3 for slot 1
				// shows slot_1_book_3 and sets nothing, while a stored 3 for slot 3 also sets
				// book3Correct.
				bpc.book1Correct = true;
				break;
			case 2:
				bpc.book_1_empty_slot.SetActive(false);
				bpc.slot_1_book_1.SetActive(false);
				bpc.slot_1_book_2.SetActive(true); //enable book in slot
				bpc.slot_1_book_3.SetActive(false);
				bpc.slot_1_book_4.SetActive(false);
				break;
			case 3:
				bpc.book_1_empty_slot.SetActive(false);
				bpc.slot_1_book_1.SetActive(false);
				bpc.slot_1_book_2.SetActive(false);
				bpc.slot_1_book_3.SetActive(true); //enable book in slot
				bpc.slot_1_book_4.SetActive(false);
				break;
			case 4:
				bpc.book_1_empty_slot.SetActive(false);
				bpc.slot_1_book_1.SetActive(false);
				bpc.slot_1_book_2.SetActive(false);
				bpc.slot_1_book_3.SetActive(false);
				bpc.slot_1_book_4.SetActive(true); //enable book in slot
				break;
			}
			// Same encoding as slot 1; here only book 2 sets the correct flag.
			int slot2State = 0;
			slot2State = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_2");
			switch(slot2State){
			case 0: //not any books inserted
				bpc.book_2_empty_slot.SetActive(true);
				bpc.slot_2_book_1.SetActive(false);
				bpc.slot_2_book_2.SetActive(false);
				bpc.slot_2_book_3.SetActive(false);
				bpc.slot_2_book_4.SetActive(false);
				break;
			case 1:
				bpc.book_2_empty_slot.SetActive(false);
				bpc.slot_2_book_1.SetActive(true); 
				bpc.slot_2_book_2.SetActive(false);
				bpc.slot_2_book_3.SetActive(false);
				bpc.slot_2_book_4.SetActive(false);
				break;
			case 2:
				bpc.book_2_empty_slot.SetActive(false);
				bpc.slot_2_book_1.SetActive(false);
				bpc.slot_2_book_2.SetActive(true); //enable book in slot
				bpc.slot_2_book_3.SetActive(false);
				bpc.slot_2_book_4.SetActive(false);
				bpc.book2Correct = true;
				break;
			case 3:
				bpc.book_2_empty_slot.SetActive(false);
				bpc.slot_2_book_1.SetActive(false);
				bpc.slot_2_book_2.SetActive(false);
				bpc.slot_2_book_3.SetActive(true); //enable book in slot
				bpc.slot_2_book_4.SetActive(false);
				break;
			case 4:
				bpc.book_2_empty_slot.SetActive(false);
				bpc.slot_2_book_1.SetActive(false);
				bpc.slot_2_book_2.SetActive(false);
				bpc.slot_2_book_3.SetActive(false);
				bpc.slot_2_book_4.SetActive(true); //enable book in slot
				break;
			}
			// Same encoding; here only book 3 sets the correct flag.
			int slot3State = 0;
			slot3State = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_3");
			switch(slot3State){
			case 0: //not any books inserted
				bpc.book_3_empty_slot.SetActive(true);
				bpc.slot_3_book_1.SetActive(false);
				bpc.slot_3_book_2.SetActive(false);
				bpc.slot_3_book_3.SetActive(false);
				bpc.slot_3_book_4.SetActive(false);
				break;
			case 1:
				bpc.book_3_empty_slot.SetActive(false);
				bpc.slot_3_book_1.SetActive(true);
				bpc.slot_3_book_2.SetActive(false);
				bpc.slot_3_book_3.SetActive(false);
				bpc.slot_3_book_4.SetActive(false);
				break;
			case 2:
				bpc.book_3_empty_slot.SetActive(false);
				bpc.slot_3_book_1.SetActive(false);
				bpc.slot_3_book_2.SetActive(true); //enable book in slot
				bpc.slot_3_book_3.SetActive(false);
				bpc.slot_3_book_4.SetActive(false);
				break;
			case 3:
				bpc.book_3_empty_slot.SetActive(false);
				bpc.slot_3_book_1.SetActive(false);
				bpc.slot_3_book_2.SetActive(false);
				bpc.slot_3_book_3.SetActive(true); //enable book in slot
				bpc.slot_3_book_4.SetActive(false);
				bpc.book3Correct = true;
				break;
			case 4:
				bpc.book_3_empty_slot.SetActive(false);
				bpc.slot_3_book_1.SetActive(false);
				bpc.slot_3_book_2.SetActive(false);
				bpc.slot_3_book_3.SetActive(false);
				bpc.slot_3_book_4.SetActive(true); //enable book in slot
				break;
			}
			// Same encoding; here only book 4 sets the correct flag.
			int slot4State = 0;
			slot4State = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_BOOK_IN_SLOT_4");
			switch(slot4State){
			case 0: //not any books inserted
				bpc.book_4_empty_slot.SetActive(true);
				bpc.slot_4_book_1.SetActive(false);
				bpc.slot_4_book_2.SetActive(false);
				bpc.slot_4_book_3.SetActive(false);
				bpc.slot_4_book_4.SetActive(false);
				break;
			case 1:
				bpc.book_4_empty_slot.SetActive(false);
				bpc.slot_4_book_1.SetActive(true);
				bpc.slot_4_book_2.SetActive(false);
				bpc.slot_4_book_3.SetActive(false);
				bpc.slot_4_book_4.SetActive(false);
				break;
			case 2:
				bpc.book_4_empty_slot.SetActive(false);
				bpc.slot_4_book_1.SetActive(false);
				bpc.slot_4_book_2.SetActive(true); //enable book in slot
				bpc.slot_4_book_3.SetActive(false);
				bpc.slot_4_book_4.SetActive(false);
				break;
			case 3:
				bpc.book_4_empty_slot.SetActive(false);
				bpc.slot_4_book_1.SetActive(false);
				bpc.slot_4_book_2.SetActive(false);
				bpc.slot_4_book_3.SetActive(true); //enable book in slot
				bpc.slot_4_book_4.SetActive(false);
				break;
			case 4:
				bpc.book_4_empty_slot.SetActive(false);
				bpc.slot_4_book_1.SetActive(false);
				bpc.slot_4_book_2.SetActive(false);
				bpc.slot_4_book_3.SetActive(false);
				bpc.slot_4_book_4.SetActive(true); //enable book in slot
				bpc.book4Correct = true;
				break;
			}
			//isComplete
			int isCompleteState = 0;
			isCompleteState = PlayerPrefs.GetInt("INITIATE_BOOK_PUZZLE_CONTROLLER_IS_COMPLETE");
			// A missing key reads as 0 and skips this whole block, so the doors, pickup books and
			// slot components keep their current state.
			if(isCompleteState == 1){
				//isCompleteState == 1 that means State was saved/set to 1 = true
				bpc.isComplete = true; //BookPuzzleController's isComplete variable set to true
				// The doors are unlocked before anything is destroyed, so a failure in the
				// removals below does not keep them locked.
				leftCabinetDoor.GetComponent<LeftCabinetDoor>().isLocked = false; //Left Cabinet Door is unlocked/false
				rightCabinetDoor.GetComponent<RightCabinetDoor>().isLocked = false; //Right Cabinet Door is unlocked/false

				//Setup of savable puzzle when load Activated
				try{
					Destroy(pickupBook1);
				}catch{
				}
				try{
					Destroy(pickupBook2);
				}catch{
				}
				try{
					Destroy(pickupBook3);
				}catch{
				}
				try{
					Destroy(pickupBook4);
				}catch{
				}
				// Removes InventoryOpenClose from all four empty-slot objects and I2PickupItem
				// from all sixteen slot-book objects, hidden ones included. These calls have no
				// try block, so a missing slot object throws here and the remaining removals do
				// not run.
				Destroy (bpc.book_1_empty_slot.GetComponent<InventoryOpenClose> ());
				Destroy (bpc.book_2_empty_slot.GetComponent<InventoryOpenClose> ());
				Destroy (bpc.book_3_empty_slot.GetComponent<InventoryOpenClose> ());
				Destroy (bpc.book_4_empty_slot.GetComponent<InventoryOpenClose> ());
				Destroy (bpc.slot_1_book_1.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_1_book_2.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_1_book_3.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_1_book_4.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_2_book_1.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_2_book_2.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_2_book_3.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_2_book_4.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_3_book_1.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_3_book_2.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_3_book_3.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_3_book_4.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_4_book_1.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_4_book_2.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_4_book_3.GetComponent<I2PickupItem> ());
				Destroy (bpc.slot_4_book_4.GetComponent<I2PickupItem> ());
			}
		}
	}
}
