/*
 * Saves and restores the entrance plank puzzle: which of the BreakPlankController's eight planks
 * are gone, its count, and whether the linked door is unlocked. Save clears the nine keys first,
 * then writes each key inside its own try block, so one failure cannot stop the rest. Load runs
 * only when INITIATE_HAS_SAVED_GAME is 1. It destroys the planks marked as gone, restores the
 * count, and unlocks the door once the count reaches 8.
 */
using UnityEngine;
//NOTES
// Script is placed on the <Entrance> main parent. Saves and loads specific information from the 
//game when you quick save and quick load.
//
public class I2SaveEntranceBreakPlankController : MonoBehaviour {
    /// <summary>
    /// Source of the plank references and the count. A destroyed plank compares equal to null
    /// through Unity's overloaded equality, which is what Save tests.
    /// </summary>
    public BreakPlankController bpc;
    /// <summary>
    /// Door whose isLocked flag Load clears when the restored count is 8 or more; Load never sets
    /// it back to true.
    /// </summary>
    public DoorOpenClose doc;
	void Start () {
	}
    public void Save() 
    {
        // Deleting first matters when a try block below fails: that key stays absent, and Load
        // reads an absent key as 0. The plank is then kept, instead of a stale value from an
        // earlier save being applied.
        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_1");
        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_2");
        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_3");
        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_4");
        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_5");
        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_6");
        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_7");
        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_8");

        PlayerPrefs.DeleteKey("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_COUNT");

        try
        {
            // A null plank means it is gone and is stored as 1; a present plank stores 0. If bpc
            // itself is unassigned, the access throws, the catch prints a message, and the key
            // stays deleted.
            if (bpc.plankA == null)
            {
                PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_1", 1);
            }
            else { PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_1", 0); }
        }
        catch { print("Error Saving entrance break plank 1"); }

        try
        {
            if (bpc.plankB == null)
            {
                PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_2", 1);
            }
            else { PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_2", 0); }
        }
        catch { print("Error Saving entrance break plank 2"); }

        try
        {
            if (bpc.plankC == null)
            {
                PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_3", 1);
            }
            else { PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_3", 0); }
        }
        catch { print("Error Saving entrance break plank 3"); }

        try
        {
            if (bpc.plankD == null)
            {
                PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_4", 1);
            }
            else { PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_4", 0); }
        }
        catch { print("Error Saving entrance break plank 4"); }

        try
        {
            if (bpc.plankE == null)
            {
                PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_5", 1);
            }
            else { PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_5", 0); }
        }
        catch { print("Error Saving entrance break plank 5"); }

        try
        {
            if (bpc.plankF == null)
            {
                PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_6", 1);
            }
            else { PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_6", 0); }
        }
        catch { print("Error Saving entrance break plank 6"); }

        try
        {
            if (bpc.plankG == null)
            {
                PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_7", 1);
            }
            else { PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_7", 0); }
        }
        catch { print("Error Saving entrance break plank 7"); }

        try
        {
            if (bpc.plankH == null)
            {
                PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_8", 1);
            }
            else { PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_8", 0); }
        }
        catch { print("Error Saving entrance break plank 8"); }


        try
        {
            // The count is stored as-is with no range check, and Load copies it straight back.
            int value = bpc.count;
            PlayerPrefs.SetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_COUNT", value);

        }
        catch { print("Error Saving entrance break plank 9"); }

        }
    /// <summary>
    /// Does nothing unless the saved-game flag is 1. Unlike the writes in Save, these steps have no
    /// try blocks, so an unassigned bpc throws at the first Destroy and the remaining steps are
    /// skipped.
    /// </summary>
    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            int value = 0;

            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_1");
            if(value == 1)
            {
                // Removes a plank that was already gone when the game was saved. Planks stored as
                // 0 are left as the scene authored them.
                Destroy(bpc.plankA);
            }

            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_2");
            if (value == 1)
            {
                Destroy(bpc.plankB);
            }

            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_3");
            if (value == 1)
            {
                Destroy(bpc.plankC);
            }

            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_4");
            if (value == 1)
            {
                Destroy(bpc.plankD);
            }

            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_5");
            if (value == 1)
            {
                Destroy(bpc.plankE);
            }

            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_6");
            if (value == 1)
            {
                Destroy(bpc.plankF);
            }

            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_7");
            if (value == 1)
            {
                Destroy(bpc.plankG);
            }

            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_PLANK_8");
            if (value == 1)
            {
                Destroy(bpc.plankH);
            }


            // The count is read even if its key was deleted and never rewritten, in which case it
            // becomes 0.
            value = PlayerPrefs.GetInt("INITIATE_LIVING_ROOM_PLANK_CONTROLLER_COUNT");
            bpc.count = value;
            // Example: with all eight planks broken and a count of 8, the door unlocks. With a
            // count of 7, isLocked stays as it was; it is not forced back to locked.
            if (value >= 8)
            {
                doc.isLocked = false;
            }
            
        }
    }
}  
//END
