/*
 * Saves and restores eight plank fields and a counter of a BreakPlankController through
 * PlayerPrefs. Save deletes all nine keys, then writes 1 for each plank field that compares equal
 * to null and 0 otherwise, followed by the count. Unity's null comparison also counts destroyed
 * objects. Load acts only when INITIATE_HAS_SAVED_GAME is 1: it destroys each plank whose key
 * holds 1 and copies the stored count back. Both methods must use identical key names for the
 * state to round-trip.
 */
using UnityEngine;

public class I2SaveBasementBreakPlankController : MonoBehaviour
{
    /// <summary>
    /// Must be assigned in the Inspector, because neither Save nor Load looks it up.
    /// </summary>
    public BreakPlankController bpc;

    void Start()
    {

    }

    public void Save()
    {
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_A");
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_B");
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_C");
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_D");
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_E");
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_F");
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_G");
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_H");
        // Because every key is deleted first, a step that fails below leaves its key missing, and
        // Load reads it back as 0.
        PlayerPrefs.DeleteKey("INITIATE_BASEMENT_PLANK_CONTROLLER_COUNT");
        // Each plank sits in its own try, so a failure logs its numbered message and the remaining
        // planks are still saved. An unassigned bpc makes every step fail.
        try
        {
            if (bpc.plankA == null)
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_A", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_A", 0);
            }
        }
        catch { print("Error Saving basement break plank 1"); }

        try
        {
            if (bpc.plankB == null)
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_B", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_B", 0);
            }
        }
        catch { print("Error Saving basement break plank 2"); }

        try
        {
            if (bpc.plankC == null)
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_C", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_C", 0);
            }
        }
        catch { print("Error Saving basement break plank 3"); }

        try
        {
            if (bpc.plankD == null)
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_D", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_D", 0);
            }
        }
        catch { print("Error Saving basement break plank 4"); }

        try
        {
            if (bpc.plankE == null)
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_E", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_E", 0);
            }
        }
        catch { print("Error Saving basement break plank 5"); }

        try
        {
            if (bpc.plankF == null)
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_F", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_F", 0);
            }
        }
        catch { print("Error Saving basement break plank 6"); }

        try
        {
            if (bpc.plankG == null)
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_G", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_G", 0);
            }
        }
        catch { print("Error Saving basement break plank 7"); }

        try
        {
            if (bpc.plankH == null)
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_H", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_H", 0);
            }
        }
        catch { print("Error Saving basement break plank 8"); }

        try
        {
            // For example, with planks A and C gone and count 2, the stored keys read A=1, C=1,
            // the other six 0, and COUNT=2.
            int tmp = bpc.count;
            PlayerPrefs.SetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_COUNT", tmp);
        }
        catch { print("Error Saving basement break plank 9"); }
    }

    public void Load()
    {
        // Without this flag, Load changes nothing and every plank keeps its scene state.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // tmp is reused for each key in turn.
            int tmp = 0;

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_A");
            if (tmp == 1)
            {
                // Destroy takes effect at the end of the frame, so the field still looks non-null
                // for the rest of this call.
                Destroy(bpc.plankA);
            }

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_B");
            if (tmp == 1)
            {
                Destroy(bpc.plankB);
            }

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_C");
            if (tmp == 1)
            {
                Destroy(bpc.plankC);
            }

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_D");
            if (tmp == 1)
            {
                Destroy(bpc.plankD);
            }

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_E");
            if (tmp == 1)
            {
                Destroy(bpc.plankE);
            }

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_F");
            if (tmp == 1)
            {
                Destroy(bpc.plankF);
            }

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_G");
            if (tmp == 1)
            {
                Destroy(bpc.plankG);
            }

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_PLANK_H");
            if (tmp == 1)
            {
                Destroy(bpc.plankH);
            }

            tmp = PlayerPrefs.GetInt("INITIATE_BASEMENT_PLANK_CONTROLLER_COUNT");
            // If the key is missing, the counter is set to 0.
            bpc.count = tmp;

        }
    }
}
