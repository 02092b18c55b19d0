/*
 * Saves and restores the statue-placement puzzle through PlayerPrefs integer keys, reading and
 * writing the GameObjects and booleans of an I2StatueReturnController held in src. Start switches
 * off each area's base and all six statue slots on src, so the scene begins with nothing placed.
 * Load can then switch on one object per area from the saved codes, which means Load has to run
 * after Start for those SetActive(true) calls to last. Save goes the other way, turning whichever
 * object is active in each of the six areas into a code from 0 to 7. It also stores six per-statue
 * correctness flags and one completion flag. When the completion flag is restored, Load also
 * unlocks both cabinet doors and fixes the finished layout in place.
 */
using UnityEngine;

/// <summary>
/// Apart from three scene references, this class keeps no state of its own. Everything it saves or
/// restores lives on src, so Save and Load depend on src's field names. They also depend on the key
/// strings being spelled the same in both methods.
/// </summary>
public class I2SaveStatueReturnController : MonoBehaviour {

	/// <summary>
	/// Save reads this controller and Load writes to it: the statueNBase and areaNstatueK objects,
	/// statue1Correct to statue6Correct, and isComplete. If it is left empty in the Inspector,
	/// Start tries to find it by GameObject name.
	/// </summary>
	public I2StatueReturnController src;
	/// <summary>
	/// Used only in Load's completion branch, where the door is unlocked and its LeftCabinetDoor
	/// component is then destroyed.
	/// </summary>
	public LeftCabinetDoor lcd;
	/// <summary>
	/// Used only in Load's completion branch, where the door is unlocked and its RightCabinetDoor
	/// component is then destroyed.
	/// </summary>
	public RightCabinetDoor rcd;

	// Use this for initialization
	void Start ()
    {
        // The lookup runs only when no reference was assigned, so an Inspector assignment always
        // takes precedence over the name search.
        if (src == null)
        {
            try
            {
                // GameObject.Find only sees active objects and returns null when none has this
                // name, and calling GetComponent on that null throws. The empty catch swallows the
                // exception and src keeps its null value.
                src = GameObject.Find("StatueReturnController").GetComponent<I2StatueReturnController>();
            }
            catch
            {
            }
        }

        // Hides the six area bases. Together with the 36 slot calls below, this resets every
        // object that Save inspects. Any object Load does not explicitly switch on therefore stays
        // hidden. For example, a saved code of 7, or a number outside 0 to 7, leaves every object
        // of that area off.
        src.statue1Base.SetActive(false);
        src.statue2Base.SetActive(false);
        src.statue3Base.SetActive(false);
        src.statue4Base.SetActive(false);
        src.statue5Base.SetActive(false);
        src.statue6Base.SetActive(false);

        // Slot K of area 1 is the object that Save encodes as K under the area 1 key. Load pairs
        // it with the scene object named Statue K Pickup.
        src.area1statue1.SetActive(false);
        src.area1statue2.SetActive(false);
        src.area1statue3.SetActive(false);
        src.area1statue4.SetActive(false);
        src.area1statue5.SetActive(false);
        src.area1statue6.SetActive(false);

        // Area 2's six slots, reset for the same reason as area 1's.
        src.area2statue1.SetActive(false);
        src.area2statue2.SetActive(false);
        src.area2statue3.SetActive(false);
        src.area2statue4.SetActive(false);
        src.area2statue5.SetActive(false);
        src.area2statue6.SetActive(false);

        // Area 3's slots; the naming pattern areaNstatueK holds for all six areas, with N the area
        // and K the slot.
        src.area3statue1.SetActive(false);
        src.area3statue2.SetActive(false);
        src.area3statue3.SetActive(false);
        src.area3statue4.SetActive(false);
        src.area3statue5.SetActive(false);
        src.area3statue6.SetActive(false);

        // Area 4's slots.
        src.area4statue1.SetActive(false);
        src.area4statue2.SetActive(false);
        src.area4statue3.SetActive(false);
        src.area4statue4.SetActive(false);
        src.area4statue5.SetActive(false);
        src.area4statue6.SetActive(false);

        // Area 5's slots.
        src.area5statue1.SetActive(false);
        src.area5statue2.SetActive(false);
        src.area5statue3.SetActive(false);
        src.area5statue4.SetActive(false);
        src.area5statue5.SetActive(false);
        src.area5statue6.SetActive(false);

        // Area 6's slots; after this line none of the 42 objects that Save checks is active.
        src.area6statue1.SetActive(false);
        src.area6statue2.SetActive(false);
        src.area6statue3.SetActive(false);
        src.area6statue4.SetActive(false);
        src.area6statue5.SetActive(false);
        src.area6statue6.SetActive(false);

    }

    /// <summary>
    /// Encodes the scene into thirteen PlayerPrefs keys: one placement code per area, one 0/1
    /// correctness flag per statue, and a 0/1 completion flag. Each key is written inside its own
    /// try block, so a bad reference on src only costs the keys whose block throws. All remaining
    /// keys are still written.
    /// </summary>
    public void Save()
    {
        // All thirteen keys are deleted before anything is written. A block that then fails leaves
        // its key absent instead of holding a value from an earlier save. PlayerPrefs.GetInt
        // returns 0 for an absent key, so Load treats such an area as code 0 (base showing) and
        // such a flag as false.
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6_CORRECT");
        // The completion key is cleared along with the others, so a failed write below reads back
        // as 0 and restores as not complete.
        PlayerPrefs.DeleteKey("INITIATE_STATUE_RETURN_CONTROLLER_COMPLETE");

        // Area 1 placement code. The checks run base first, then slots 1 to 6, and the first
        // active object decides the code. If two objects were active at once, the earlier check
        // would win.
        try
        {
            // activeInHierarchy is false whenever any parent is inactive. An object switched on
            // under a hidden parent therefore counts as absent here and falls through to later
            // checks.
            if (src.statue1Base.activeInHierarchy)
            {
                // Code 0 means the empty base is visible and no slot in this area is filled.
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1", 0);
            }
            else if (src.area1statue1.activeInHierarchy)
            {
                // Example: base hidden and area1statue1 active gives STATUE_1 = 1. Load's case 1
                // turns that back into area1statue1 being the only visible object of area 1.
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1", 1);
            }
            else if (src.area1statue2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1", 2);
            }
            else if (src.area1statue3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1", 3);
            }
            else if (src.area1statue4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1", 4);
            }
            else if (src.area1statue5.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1", 5);
            }
            else if (src.area1statue6.activeInHierarchy)
            {
                // Slot 6 is the last slot checked; only when it too is inactive does the code fall
                // through to 7.
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1", 6);
            }
            else
            {
                // Reached only when the base and all six slots are inactive. Load's case 7
                // restores that by hiding all seven without destroying any pickup.
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1", 7); // In Inventory
            }
        }
        catch
        {
            // Any exception in the checks above, such as a null src or a null slot reference,
            // lands here. The key was already deleted, so it stays absent and later loads as 0.
            print("Error Saving return statue 1");
        }

        // Area 2 code, built like area 1's from statue2Base and the area2 slots. The key suffix
        // names the area, and the stored value names the slot.
        try
        {
            if (src.statue2Base.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2", 0);
            }
            else if (src.area2statue1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2", 1);
            }
            else if (src.area2statue2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2", 2);
            }
            else if (src.area2statue3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2", 3);
            }
            else if (src.area2statue4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2", 4);
            }
            else if (src.area2statue5.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2", 5);
            }
            else if (src.area2statue6.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2", 6);
            }
            else
            {
                // Same fallback as area 1: nothing of area 2 is active, so 7 is stored.
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2", 7); // In Inventory
            }
        }
        catch
        {
            print("Error Saving return statue 2");
        }

        // Area 3 code, same order of checks. Example: only area3statue6 active stores 6, the slot
        // the completion branch of Load keeps for this area.
        try
        {
            if (src.statue3Base.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3", 0);
            }
            else if (src.area3statue1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3", 1);
            }
            else if (src.area3statue2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3", 2);
            }
            else if (src.area3statue3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3", 3);
            }
            else if (src.area3statue4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3", 4);
            }
            else if (src.area3statue5.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3", 5);
            }
            else if (src.area3statue6.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3", 6);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3", 7); // In Inventory
            }
        }
        catch
        {
            print("Error Saving return statue 3");
        }

        // Area 4 code. Example: area4statue1 active with the base hidden stores 1.
        try
        {
            if (src.statue4Base.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4", 0);
            }
            else if (src.area4statue1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4", 1);
            }
            else if (src.area4statue2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4", 2);
            }
            else if (src.area4statue3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4", 3);
            }
            else if (src.area4statue4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4", 4);
            }
            else if (src.area4statue5.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4", 5);
            }
            else if (src.area4statue6.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4", 6);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4", 7); // In Inventory
            }
        }
        catch
        {
            print("Error Saving return statue 4");
        }

        // Area 5 code, with the same base-first check order and fallback to 7.
        try
        {
            if (src.statue5Base.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5", 0);
            }
            else if (src.area5statue1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5", 1);
            }
            else if (src.area5statue2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5", 2);
            }
            else if (src.area5statue3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5", 3);
            }
            else if (src.area5statue4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5", 4);
            }
            else if (src.area5statue5.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5", 5);
            }
            else if (src.area5statue6.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5", 6);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5", 7); // In Inventory
            }
        }
        catch
        {
            print("Error Saving return statue 5");
        }

        // Area 6 code; the last of the six placement codes, after which only boolean flags remain.
        try
        {
            if (src.statue6Base.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6", 0);
            }
            else if (src.area6statue1.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6", 1);
            }
            else if (src.area6statue2.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6", 2);
            }
            else if (src.area6statue3.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6", 3);
            }
            else if (src.area6statue4.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6", 4);
            }
            else if (src.area6statue5.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6", 5);
            }
            else if (src.area6statue6.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6", 6);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6", 7); // In Inventory
            }
        }
        catch
        {
            print("Error Saving return statue 6");
        }

        // The correctness flags are copied from src as 1 for true and 0 for false. Save does not
        // derive them from which slot is active; they are stored independently of the placement
        // codes.
        try
        {
            if (src.statue1Correct)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1_CORRECT", 0);
            }
        }
        catch
        {
            // The message numbering continues past six so each of the thirteen try blocks prints a
            // different text. That text shows which key was left unwritten.
            print("Error Saving return statue 7");
        }

        // Statue 2's flag, written exactly like statue 1's.
        try
        {
            if (src.statue2Correct)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2_CORRECT", 0);
            }
        }
        catch
        {
            print("Error Saving return statue 8");
        }

        try
        {
            if (src.statue3Correct)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3_CORRECT", 0);
            }
        }
        catch
        {
            print("Error Saving return statue 9");
        }

        try
        {
            if (src.statue4Correct)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4_CORRECT", 0);
            }
        }
        catch
        {
            print("Error Saving return statue 10");
        }

        try
        {
            if (src.statue5Correct)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5_CORRECT", 0);
            }
        }
        catch
        {
            print("Error Saving return statue 11");
        }

        try
        {
            // Statue 6's flag; like the others, it fails only if src is null, since reading a bool
            // field cannot otherwise throw.
            if (src.statue6Correct)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6_CORRECT", 0);
            }
        }
        catch
        {
            print("Error Saving return statue 12");
        }

        try
        {
            // Load uses this single key to decide whether to unlock the doors and fix the finished
            // layout. It does not consult the six correctness flags for that.
            if (src.isComplete)
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_COMPLETE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_STATUE_RETURN_CONTROLLER_COMPLETE", 0);
            }
        }
        catch
        {
            print("Error Saving return statue 13");
        }
    }

    /// <summary>
    /// Rebuilds the scene from the keys Save wrote, but only when INITIATE_HAS_SAVED_GAME is 1;
    /// that key is not written in this class. It restores the six area codes first, then the
    /// correctness flags, then the completion flag. The completion branch relies on the slots the
    /// area switches have already switched on, so this order matters.
    /// </summary>
    public void Load()
    {
        // Any other value, including the 0 that GetInt returns for a missing key, skips loading
        // entirely and leaves src and the scene as they were.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // One scratch variable is reused for all thirteen reads; each read overwrites it
            // before it is tested.
            int temp = 0;

        	// Holds the area 1 code written by Save: 0 for base, 1 to 6 for a slot, 7 for none.
        	temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1");

        	// Every case below sets all seven objects of area 1 explicitly, so the result does not
        	// depend on their previous state. A number outside 0 to 7 matches no case and changes
        	// nothing.
        	switch (temp)
            {
                case 0:
                    // Code 0: only the base is shown. No pickup is destroyed for this code.
                    src.statue1Base.SetActive(true);
                    src.area1statue1.SetActive(false);
                    src.area1statue2.SetActive(false);
                    src.area1statue3.SetActive(false);
                    src.area1statue4.SetActive(false);
                    src.area1statue5.SetActive(false);
                    src.area1statue6.SetActive(false);
                    break;
        		case 1:
        		    // Filling slot K destroys the scene object named Statue K Pickup. The name
        		    // depends on the slot number, not the area, so each area uses the same names.
        		    // GameObject.Find only sees active objects, and Destroy takes effect at the
        		    // end of the frame.
        		    Destroy(GameObject.Find("Statue 1 Pickup"));
                    src.statue1Base.SetActive(false);
                    // Only slot 1 is switched on; the base and the other five slots are switched
                    // off.
                    src.area1statue1.SetActive(true);
                    src.area1statue2.SetActive(false);
                    src.area1statue3.SetActive(false);
                    src.area1statue4.SetActive(false);
                    src.area1statue5.SetActive(false);
                    src.area1statue6.SetActive(false);
                    break;
        		case 2:
                    // Code 2 follows the same pattern with slot 2 and Statue 2 Pickup. Example: a
                    // saved 2 leaves area1statue2 as the only visible object of area 1.
                    Destroy(GameObject.Find("Statue 2 Pickup"));
                    src.statue1Base.SetActive(false);
                    src.area1statue1.SetActive(false);
                    src.area1statue2.SetActive(true);
                    src.area1statue3.SetActive(false);
                    src.area1statue4.SetActive(false);
                    src.area1statue5.SetActive(false);
                    src.area1statue6.SetActive(false);
                    break;
        		case 3:
                    Destroy(GameObject.Find("Statue 3 Pickup"));
                    src.statue1Base.SetActive(false);
                    src.area1statue1.SetActive(false);
                    src.area1statue2.SetActive(false);
                    src.area1statue3.SetActive(true);
                    src.area1statue4.SetActive(false);
                    src.area1statue5.SetActive(false);
                    src.area1statue6.SetActive(false);
                    break;
        		case 4:
                    Destroy(GameObject.Find("Statue 4 Pickup"));
                    src.statue1Base.SetActive(false);
                    src.area1statue1.SetActive(false);
                    src.area1statue2.SetActive(false);
                    src.area1statue3.SetActive(false);
                    src.area1statue4.SetActive(true);
                    src.area1statue5.SetActive(false);
                    src.area1statue6.SetActive(false);
                    break;
        		case 5:
                    Destroy(GameObject.Find("Statue 5 Pickup"));
                    src.statue1Base.SetActive(false);
                    src.area1statue1.SetActive(false);
                    src.area1statue2.SetActive(false);
                    src.area1statue3.SetActive(false);
                    src.area1statue4.SetActive(false);
                    src.area1statue5.SetActive(true);
                    src.area1statue6.SetActive(false);
                    break;
        		case 6:
                    Destroy(GameObject.Find("Statue 6 Pickup"));
                    src.statue1Base.SetActive(false);
                    src.area1statue1.SetActive(false);
                    src.area1statue2.SetActive(false);
                    src.area1statue3.SetActive(false);
                    src.area1statue4.SetActive(false);
                    src.area1statue5.SetActive(false);
                    src.area1statue6.SetActive(true);
                    break;
				// Code 7 hides all seven objects and, unlike codes 1 to 6, destroys no pickup.
				case 7:
                    src.statue1Base.SetActive(false);
                    src.area1statue1.SetActive(false);
                    src.area1statue2.SetActive(false);
                    src.area1statue3.SetActive(false);
                    src.area1statue4.SetActive(false);
                    src.area1statue5.SetActive(false);
                    src.area1statue6.SetActive(false);
                    break;
        	}

            // Area 2 code, decoded with the same case table against statue2Base and the area2
            // slots.
            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2");

            switch (temp)
            {
                case 0:
                    src.statue2Base.SetActive(true);
                    src.area2statue1.SetActive(false);
                    src.area2statue2.SetActive(false);
                    src.area2statue3.SetActive(false);
                    src.area2statue4.SetActive(false);
                    src.area2statue5.SetActive(false);
                    src.area2statue6.SetActive(false);
                    break;
                case 1:
                    // Example: a stored 1 here destroys Statue 1 Pickup and leaves area2statue1 as
                    // the only visible object of area 2.
                    Destroy(GameObject.Find("Statue 1 Pickup"));
                    src.statue2Base.SetActive(false);
                    src.area2statue1.SetActive(true);
                    src.area2statue2.SetActive(false);
                    src.area2statue3.SetActive(false);
                    src.area2statue4.SetActive(false);
                    src.area2statue5.SetActive(false);
                    src.area2statue6.SetActive(false);
                    break;
                case 2:
                    // Slot 2 is the one the completion branch keeps for area 2. It is visible
                    // after loading only if this case ran.
                    Destroy(GameObject.Find("Statue 2 Pickup"));
                    src.statue2Base.SetActive(false);
                    src.area2statue1.SetActive(false);
                    src.area2statue2.SetActive(true);
                    src.area2statue3.SetActive(false);
                    src.area2statue4.SetActive(false);
                    src.area2statue5.SetActive(false);
                    src.area2statue6.SetActive(false);
                    break;
                case 3:
                    Destroy(GameObject.Find("Statue 3 Pickup"));
                    src.statue2Base.SetActive(false);
                    src.area2statue1.SetActive(false);
                    src.area2statue2.SetActive(false);
                    src.area2statue3.SetActive(true);
                    src.area2statue4.SetActive(false);
                    src.area2statue5.SetActive(false);
                    src.area2statue6.SetActive(false);
                    break;
                case 4:
                    Destroy(GameObject.Find("Statue 4 Pickup"));
                    src.statue2Base.SetActive(false);
                    src.area2statue1.SetActive(false);
                    src.area2statue2.SetActive(false);
                    src.area2statue3.SetActive(false);
                    src.area2statue4.SetActive(true);
                    src.area2statue5.SetActive(false);
                    src.area2statue6.SetActive(false);
                    break;
                case 5:
                    Destroy(GameObject.Find("Statue 5 Pickup"));
                    src.statue2Base.SetActive(false);
                    src.area2statue1.SetActive(false);
                    src.area2statue2.SetActive(false);
                    src.area2statue3.SetActive(false);
                    src.area2statue4.SetActive(false);
                    src.area2statue5.SetActive(true);
                    src.area2statue6.SetActive(false);
                    break;
                case 6:
                    Destroy(GameObject.Find("Statue 6 Pickup"));
                    src.statue2Base.SetActive(false);
                    src.area2statue1.SetActive(false);
                    src.area2statue2.SetActive(false);
                    src.area2statue3.SetActive(false);
                    src.area2statue4.SetActive(false);
                    src.area2statue5.SetActive(false);
                    src.area2statue6.SetActive(true);
                    break;
                case 7:
                    src.statue2Base.SetActive(false);
                    src.area2statue1.SetActive(false);
                    src.area2statue2.SetActive(false);
                    src.area2statue3.SetActive(false);
                    src.area2statue4.SetActive(false);
                    src.area2statue5.SetActive(false);
                    src.area2statue6.SetActive(false);
                    break;
            }

            // Area 3 code, same table against statue3Base and the area3 slots.
            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3");

            switch (temp)
            {
                case 0:
                    src.statue3Base.SetActive(true);
                    src.area3statue1.SetActive(false);
                    src.area3statue2.SetActive(false);
                    src.area3statue3.SetActive(false);
                    src.area3statue4.SetActive(false);
                    src.area3statue5.SetActive(false);
                    src.area3statue6.SetActive(false);
                    break;
                case 1:
                    Destroy(GameObject.Find("Statue 1 Pickup"));
                    src.statue3Base.SetActive(false);
                    src.area3statue1.SetActive(true);
                    src.area3statue2.SetActive(false);
                    src.area3statue3.SetActive(false);
                    src.area3statue4.SetActive(false);
                    src.area3statue5.SetActive(false);
                    src.area3statue6.SetActive(false);
                    break;
                case 2:
                    Destroy(GameObject.Find("Statue 2 Pickup"));
                    src.statue3Base.SetActive(false);
                    src.area3statue1.SetActive(false);
                    src.area3statue2.SetActive(true);
                    src.area3statue3.SetActive(false);
                    src.area3statue4.SetActive(false);
                    src.area3statue5.SetActive(false);
                    src.area3statue6.SetActive(false);
                    break;
                case 3:
                    Destroy(GameObject.Find("Statue 3 Pickup"));
                    src.statue3Base.SetActive(false);
                    src.area3statue1.SetActive(false);
                    src.area3statue2.SetActive(false);
                    src.area3statue3.SetActive(true);
                    src.area3statue4.SetActive(false);
                    src.area3statue5.SetActive(false);
                    src.area3statue6.SetActive(false);
                    break;
                case 4:
                    Destroy(GameObject.Find("Statue 4 Pickup"));
                    src.statue3Base.SetActive(false);
                    src.area3statue1.SetActive(false);
                    src.area3statue2.SetActive(false);
                    src.area3statue3.SetActive(false);
                    src.area3statue4.SetActive(true);
                    src.area3statue5.SetActive(false);
                    src.area3statue6.SetActive(false);
                    break;
                case 5:
                    Destroy(GameObject.Find("Statue 5 Pickup"));
                    src.statue3Base.SetActive(false);
                    src.area3statue1.SetActive(false);
                    src.area3statue2.SetActive(false);
                    src.area3statue3.SetActive(false);
                    src.area3statue4.SetActive(false);
                    src.area3statue5.SetActive(true);
                    src.area3statue6.SetActive(false);
                    break;
                case 6:
                    // Slot 6 is the one the completion branch keeps for area 3.
                    Destroy(GameObject.Find("Statue 6 Pickup"));
                    src.statue3Base.SetActive(false);
                    src.area3statue1.SetActive(false);
                    src.area3statue2.SetActive(false);
                    src.area3statue3.SetActive(false);
                    src.area3statue4.SetActive(false);
                    src.area3statue5.SetActive(false);
                    src.area3statue6.SetActive(true);
                    break;
                case 7:
                    src.statue3Base.SetActive(false);
                    src.area3statue1.SetActive(false);
                    src.area3statue2.SetActive(false);
                    src.area3statue3.SetActive(false);
                    src.area3statue4.SetActive(false);
                    src.area3statue5.SetActive(false);
                    src.area3statue6.SetActive(false);
                    break;
            }

            // Area 4 code. A stored 1 leaves area4statue1 active, the slot the completion branch
            // keeps for this area.
            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4");

            switch (temp)
            {
                case 0:
                    src.statue4Base.SetActive(true);
                    src.area4statue1.SetActive(false);
                    src.area4statue2.SetActive(false);
                    src.area4statue3.SetActive(false);
                    src.area4statue4.SetActive(false);
                    src.area4statue5.SetActive(false);
                    src.area4statue6.SetActive(false);
                    break;
                case 1:
                    Destroy(GameObject.Find("Statue 1 Pickup"));
                    src.statue4Base.SetActive(false);
                    src.area4statue1.SetActive(true);
                    src.area4statue2.SetActive(false);
                    src.area4statue3.SetActive(false);
                    src.area4statue4.SetActive(false);
                    src.area4statue5.SetActive(false);
                    src.area4statue6.SetActive(false);
                    break;
                case 2:
                    Destroy(GameObject.Find("Statue 2 Pickup"));
                    src.statue4Base.SetActive(false);
                    src.area4statue1.SetActive(false);
                    src.area4statue2.SetActive(true);
                    src.area4statue3.SetActive(false);
                    src.area4statue4.SetActive(false);
                    src.area4statue5.SetActive(false);
                    src.area4statue6.SetActive(false);
                    break;
                case 3:
                    Destroy(GameObject.Find("Statue 3 Pickup"));
                    src.statue4Base.SetActive(false);
                    src.area4statue1.SetActive(false);
                    src.area4statue2.SetActive(false);
                    src.area4statue3.SetActive(true);
                    src.area4statue4.SetActive(false);
                    src.area4statue5.SetActive(false);
                    src.area4statue6.SetActive(false);
                    break;
                case 4:
                    Destroy(GameObject.Find("Statue 4 Pickup"));
                    src.statue4Base.SetActive(false);
                    src.area4statue1.SetActive(false);
                    src.area4statue2.SetActive(false);
                    src.area4statue3.SetActive(false);
                    src.area4statue4.SetActive(true);
                    src.area4statue5.SetActive(false);
                    src.area4statue6.SetActive(false);
                    break;
                case 5:
                    Destroy(GameObject.Find("Statue 5 Pickup"));
                    src.statue4Base.SetActive(false);
                    src.area4statue1.SetActive(false);
                    src.area4statue2.SetActive(false);
                    src.area4statue3.SetActive(false);
                    src.area4statue4.SetActive(false);
                    src.area4statue5.SetActive(true);
                    src.area4statue6.SetActive(false);
                    break;
                case 6:
                    Destroy(GameObject.Find("Statue 6 Pickup"));
                    src.statue4Base.SetActive(false);
                    src.area4statue1.SetActive(false);
                    src.area4statue2.SetActive(false);
                    src.area4statue3.SetActive(false);
                    src.area4statue4.SetActive(false);
                    src.area4statue5.SetActive(false);
                    src.area4statue6.SetActive(true);
                    break;
                case 7:
                    src.statue4Base.SetActive(false);
                    src.area4statue1.SetActive(false);
                    src.area4statue2.SetActive(false);
                    src.area4statue3.SetActive(false);
                    src.area4statue4.SetActive(false);
                    src.area4statue5.SetActive(false);
                    src.area4statue6.SetActive(false);
                    break;
            }

            // Area 5 code, same table; its completion slot is area5statue5.
            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5");

            switch (temp)
            {
                case 0:
                    src.statue5Base.SetActive(true);
                    src.area5statue1.SetActive(false);
                    src.area5statue2.SetActive(false);
                    src.area5statue3.SetActive(false);
                    src.area5statue4.SetActive(false);
                    src.area5statue5.SetActive(false);
                    src.area5statue6.SetActive(false);
                    break;
                case 1:
                    Destroy(GameObject.Find("Statue 1 Pickup"));
                    src.statue5Base.SetActive(false);
                    src.area5statue1.SetActive(true);
                    src.area5statue2.SetActive(false);
                    src.area5statue3.SetActive(false);
                    src.area5statue4.SetActive(false);
                    src.area5statue5.SetActive(false);
                    src.area5statue6.SetActive(false);
                    break;
                case 2:
                    Destroy(GameObject.Find("Statue 2 Pickup"));
                    src.statue5Base.SetActive(false);
                    src.area5statue1.SetActive(false);
                    src.area5statue2.SetActive(true);
                    src.area5statue3.SetActive(false);
                    src.area5statue4.SetActive(false);
                    src.area5statue5.SetActive(false);
                    src.area5statue6.SetActive(false);
                    break;
                case 3:
                    Destroy(GameObject.Find("Statue 3 Pickup"));
                    src.statue5Base.SetActive(false);
                    src.area5statue1.SetActive(false);
                    src.area5statue2.SetActive(false);
                    src.area5statue3.SetActive(true);
                    src.area5statue4.SetActive(false);
                    src.area5statue5.SetActive(false);
                    src.area5statue6.SetActive(false);
                    break;
                case 4:
                    Destroy(GameObject.Find("Statue 4 Pickup"));
                    src.statue5Base.SetActive(false);
                    src.area5statue1.SetActive(false);
                    src.area5statue2.SetActive(false);
                    src.area5statue3.SetActive(false);
                    src.area5statue4.SetActive(true);
                    src.area5statue5.SetActive(false);
                    src.area5statue6.SetActive(false);
                    break;
                case 5:
                    Destroy(GameObject.Find("Statue 5 Pickup"));
                    src.statue5Base.SetActive(false);
                    src.area5statue1.SetActive(false);
                    src.area5statue2.SetActive(false);
                    src.area5statue3.SetActive(false);
                    src.area5statue4.SetActive(false);
                    src.area5statue5.SetActive(true);
                    src.area5statue6.SetActive(false);
                    break;
                case 6:
                    Destroy(GameObject.Find("Statue 6 Pickup"));
                    src.statue5Base.SetActive(false);
                    src.area5statue1.SetActive(false);
                    src.area5statue2.SetActive(false);
                    src.area5statue3.SetActive(false);
                    src.area5statue4.SetActive(false);
                    src.area5statue5.SetActive(false);
                    src.area5statue6.SetActive(true);
                    break;
                case 7:
                    src.statue5Base.SetActive(false);
                    src.area5statue1.SetActive(false);
                    src.area5statue2.SetActive(false);
                    src.area5statue3.SetActive(false);
                    src.area5statue4.SetActive(false);
                    src.area5statue5.SetActive(false);
                    src.area5statue6.SetActive(false);
                    break;
            }

            // Area 6 code, the last switch. After it, each area whose code was 0 to 7 has at most
            // one of its seven objects switched on.
            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6");

            switch (temp)
            {
                case 0:
                    src.statue6Base.SetActive(true);
                    src.area6statue1.SetActive(false);
                    src.area6statue2.SetActive(false);
                    src.area6statue3.SetActive(false);
                    src.area6statue4.SetActive(false);
                    src.area6statue5.SetActive(false);
                    src.area6statue6.SetActive(false);
                    break;
                case 1:
                    Destroy(GameObject.Find("Statue 1 Pickup"));
                    src.statue6Base.SetActive(false);
                    src.area6statue1.SetActive(true);
                    src.area6statue2.SetActive(false);
                    src.area6statue3.SetActive(false);
                    src.area6statue4.SetActive(false);
                    src.area6statue5.SetActive(false);
                    src.area6statue6.SetActive(false);
                    break;
                case 2:
                    Destroy(GameObject.Find("Statue 2 Pickup"));
                    src.statue6Base.SetActive(false);
                    src.area6statue1.SetActive(false);
                    src.area6statue2.SetActive(true);
                    src.area6statue3.SetActive(false);
                    src.area6statue4.SetActive(false);
                    src.area6statue5.SetActive(false);
                    src.area6statue6.SetActive(false);
                    break;
                case 3:
                    Destroy(GameObject.Find("Statue 3 Pickup"));
                    src.statue6Base.SetActive(false);
                    src.area6statue1.SetActive(false);
                    src.area6statue2.SetActive(false);
                    src.area6statue3.SetActive(true);
                    src.area6statue4.SetActive(false);
                    src.area6statue5.SetActive(false);
                    src.area6statue6.SetActive(false);
                    break;
                case 4:
                    Destroy(GameObject.Find("Statue 4 Pickup"));
                    src.statue6Base.SetActive(false);
                    src.area6statue1.SetActive(false);
                    src.area6statue2.SetActive(false);
                    src.area6statue3.SetActive(false);
                    src.area6statue4.SetActive(true);
                    src.area6statue5.SetActive(false);
                    src.area6statue6.SetActive(false);
                    break;
                case 5:
                    Destroy(GameObject.Find("Statue 5 Pickup"));
                    src.statue6Base.SetActive(false);
                    src.area6statue1.SetActive(false);
                    src.area6statue2.SetActive(false);
                    src.area6statue3.SetActive(false);
                    src.area6statue4.SetActive(false);
                    src.area6statue5.SetActive(true);
                    src.area6statue6.SetActive(false);
                    break;
                case 6:
                    Destroy(GameObject.Find("Statue 6 Pickup"));
                    src.statue6Base.SetActive(false);
                    src.area6statue1.SetActive(false);
                    src.area6statue2.SetActive(false);
                    src.area6statue3.SetActive(false);
                    src.area6statue4.SetActive(false);
                    src.area6statue5.SetActive(false);
                    src.area6statue6.SetActive(true);
                    break;
                case 7:
                    src.statue6Base.SetActive(false);
                    src.area6statue1.SetActive(false);
                    src.area6statue2.SetActive(false);
                    src.area6statue3.SetActive(false);
                    src.area6statue4.SetActive(false);
                    src.area6statue5.SetActive(false);
                    src.area6statue6.SetActive(false);
                    break;
            }

            // Correctness flags: only a stored 1 gives true. A 0, a missing key or any other
            // number gives false.
            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_1_CORRECT");

            if (temp == 1)
            {
                src.statue1Correct = true;
            }
            else
            {
                src.statue1Correct = false;
            }

            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_2_CORRECT");

            if (temp == 1)
            {
                src.statue2Correct = true;
            }
            else
            {
                src.statue2Correct = false;
            }

            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_3_CORRECT");

            if (temp == 1)
            {
                src.statue3Correct = true;
            }
            else
            {
                src.statue3Correct = false;
            }

            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_4_CORRECT");

            if (temp == 1)
            {
                src.statue4Correct = true;
            }
            else
            {
                src.statue4Correct = false;
            }

            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_5_CORRECT");

            if (temp == 1)
            {
                src.statue5Correct = true;
            }
            else
            {
                src.statue5Correct = false;
            }

            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_STATUE_6_CORRECT");

            if (temp == 1)
            {
                src.statue6Correct = true;
            }
            else
            {
                src.statue6Correct = false;
            }

            // Completion flag. This check runs after the six switches, so the slots it keeps
            // already have the active state those switches gave them.
            temp = PlayerPrefs.GetInt("INITIATE_STATUE_RETURN_CONTROLLER_COMPLETE");

            if (temp == 1)
            {
                // lcd must be assigned when the saved puzzle is complete. Unlock is called outside
                // the try, and only the component removal after it is guarded.
                lcd.Unlock();
                try
                {
                    // lcd is itself a LeftCabinetDoor, so this finds the first LeftCabinetDoor on
                    // lcd's GameObject and destroys it after the unlock. That is lcd itself when
                    // there is only one.
                    Destroy(lcd.GetComponent<LeftCabinetDoor>());
                }
                catch
                {
                }
                // The same unlock-then-remove sequence for the right door; rcd must be assigned
                // for this call.
                rcd.Unlock();
                try
                {
                    // Finds the first RightCabinetDoor on rcd's GameObject and destroys it after
                    // the unlock.
                    Destroy(rcd.GetComponent<RightCabinetDoor>());
                }
                catch
                {
                }
                // Brings src's flag in line with the saved key. The else branch sets it false, so
                // isComplete is always overwritten once the saved-game check passes.
                src.isComplete = true;
                // All six pickups are destroyed by name, including any the switches above left in
                // place, for example after a code of 0 or 7.
                Destroy(GameObject.Find("Statue 1 Pickup"));
                Destroy(GameObject.Find("Statue 2 Pickup"));
                Destroy(GameObject.Find("Statue 3 Pickup"));
                Destroy(GameObject.Find("Statue 4 Pickup"));
                Destroy(GameObject.Find("Statue 5 Pickup"));
                Destroy(GameObject.Find("Statue 6 Pickup"));
                // For each area, the base and five slots are hidden and one slot is kept:
                // area1statue4, area2statue2, area3statue6, area4statue1, area5statue5 and
                // area6statue3. The kept slot is not switched on here; it is visible only if the
                // saved code for its area selected it.
                src.statue1Base.SetActive(false);
                src.area1statue1.SetActive(false);
                src.area1statue2.SetActive(false);
                // Area 1 keeps slot 4, which loses its BoxCollider and I2PickupItem components
                // whether or not it is currently active. The other objects of the area are only
                // hidden, not stripped.
                Destroy(src.area1statue4.GetComponent<BoxCollider>());
                Destroy(src.area1statue4.GetComponent<I2PickupItem>());
                src.area1statue3.SetActive(false);
                src.area1statue5.SetActive(false);
                src.area1statue6.SetActive(false);
                src.statue2Base.SetActive(false);
                src.area2statue1.SetActive(false);
                // Area 2 keeps slot 2. The position of the kept slot among the calls differs by
                // area, but each area still ends with its base and five slots hidden.
                Destroy(src.area2statue2.GetComponent<BoxCollider>());
                Destroy(src.area2statue2.GetComponent<I2PickupItem>());
                src.area2statue3.SetActive(false);
                src.area2statue4.SetActive(false);
                src.area2statue5.SetActive(false);
                src.area2statue6.SetActive(false);
                // Area 3 hides its base and slots 1 to 5 first; its kept slot is the last one.
                src.statue3Base.SetActive(false);
                src.area3statue1.SetActive(false);
                src.area3statue2.SetActive(false);
                src.area3statue3.SetActive(false);
                src.area3statue4.SetActive(false);
                src.area3statue5.SetActive(false);
                // Area 3 keeps slot 6, which is stripped the same way as area 1's kept slot.
                Destroy(src.area3statue6.GetComponent<BoxCollider>());
                Destroy(src.area3statue6.GetComponent<I2PickupItem>());
                src.statue4Base.SetActive(false);
                // Area 4 keeps slot 1, so the stripping comes straight after its base is hidden.
                Destroy(src.area4statue1.GetComponent<BoxCollider>());
                Destroy(src.area4statue1.GetComponent<I2PickupItem>());
                src.area4statue2.SetActive(false);
                src.area4statue3.SetActive(false);
                src.area4statue4.SetActive(false);
                src.area4statue5.SetActive(false);
                src.area4statue6.SetActive(false);
                src.statue5Base.SetActive(false);
                src.area5statue1.SetActive(false);
                src.area5statue2.SetActive(false);
                src.area5statue3.SetActive(false);
                src.area5statue4.SetActive(false);
                // Area 5 keeps slot 5, with slot 6 hidden after it.
                Destroy(src.area5statue5.GetComponent<BoxCollider>());
                Destroy(src.area5statue5.GetComponent<I2PickupItem>());
                src.area5statue6.SetActive(false);
                src.statue6Base.SetActive(false);
                src.area6statue1.SetActive(false);
                src.area6statue2.SetActive(false);
                // Area 6 keeps slot 3. Example trace: if area 6's saved code was 3, case 3 above
                // activated area6statue3 and destroyed Statue 3 Pickup. This step then leaves
                // area6statue3 visible but without its collider or pickup component.
                Destroy(src.area6statue3.GetComponent<BoxCollider>());
                Destroy(src.area6statue3.GetComponent<I2PickupItem>());
                src.area6statue4.SetActive(false);
                src.area6statue5.SetActive(false);
                src.area6statue6.SetActive(false);
            }
            else
            {
                // Any saved completion value other than 1 marks the puzzle unsolved. Neither door
                // is touched in this case, so both keep whatever lock state they already have.
                src.isComplete = false;
            }
        }
    }
}
