/*
 * Saves the eight-owl rotation puzzle to PlayerPrefs and restores it. Start finds the
 * OwlController that holds owl1 to owl8 and the completion flag. Save clears every owl key and
 * then records which owls are ready, each owl's count (only values 1 to 4) and the completion
 * flag, with each read in its own try/catch. Load runs only when INITIATE_HAS_SAVED_GAME is 1. It
 * copies the values back and turns each owl whose count is above 1 by quarter turns. On a
 * completed puzzle it also opens both cabinet doors, removes the owls' RotateOwl and BoxCollider
 * components and shows the six statue bases held by src. Save and Load both read oc, so they need
 * Start to have run first.
 */
using UnityEngine;

public class I2SaveOwlPuzzleController : MonoBehaviour
{
    /// <summary>
    /// Start overwrites this with a lookup by object name, so any reference set in the Inspector is
    /// replaced whenever that lookup succeeds.
    /// </summary>
    public OwlController oc;
    /// <summary>
    /// Nothing in this class assigns src, so it has to be set in the Inspector. Load reaches it
    /// only on a completed puzzle, inside a try/catch.
    /// </summary>
    public I2StatueReturnController src;

    // Start is called before the first frame update
    void Start()
    {
        // If no object has this exact name, Find returns null and GetComponent throws. Start then
        // stops and oc keeps its Inspector value. Save tolerates a null oc through its catches,
        // but Load does not.
        oc = GameObject.Find("Owl Puzzle Controller").GetComponent<OwlController>();
    }

    /// <summary>
    /// Writes the current owl state under fixed keys. The order matters: first clear, then write,
    /// so a key that is not rewritten below reads as absent afterwards.
    /// </summary>
    public void Save()
    {
        // Clearing every key first is what makes the write-only-when-true pattern below correct.
        // Owls 2 to 8 store READY only when it is true, and counts are stored only for 1 to 4.
        // Without these deletes, a value from an earlier save would survive and be loaded again.
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_1_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_2_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_3_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_4_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_5_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_6_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_7_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_8_READY");
        PlayerPrefs.DeleteKey("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_OWL_PUZZLE_COMPLETE");

        // These locals are reused by every block. Each block assigns them before reading them, so
        // a value left over from a failed block is never written.
        bool owl_b = false;
        int owl_i = 0;

        // owl 1
        try
        {
            // Owl 1 is the only owl whose ready state is written both ways, as 1 or 0. Owls 2 to 8
            // leave the key deleted when not ready, and Load treats that the same as 0.
            owl_b = oc.owl1.isReady;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_READY", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_READY", 0);
            }
        }
        catch
        {
            // Reading oc.owl1 throws when oc or owl1 is null. The key then stays deleted and Save
            // moves on to the next block instead of aborting.
            print("Error saving owl puzzle controller 1");
        }

        try
        {
            // The count is stored only when it is 1, 2, 3 or 4. For example, a count of 3 stores
            // 3, while a count of 0 or 5 writes nothing. Load then reads 0, matches no case, and
            // leaves currentCount untouched.
            owl_i = oc.owl1.currentCount;
            switch (owl_i)
            {
                case 1:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT", 1);
                    break;

                case 2:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT", 2);
                    break;

                case 3:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT", 3);
                    break;

                case 4:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT", 4);
                    break;
            }
        }
        catch
        {
            // The numbers in these messages run in order. Odd numbers 1 to 15 are the ready reads
            // and even numbers 2 to 16 are the count reads, for owls 1 to 8. Message 17 is the
            // completion flag, so the number names the block that failed.
            print("Error saving owl puzzle controller 2");
        }

        // owl 2
        try
        {
            // This block writes only when the owl is ready. A not-ready owl leaves the key absent,
            // PlayerPrefs.GetInt returns 0 for it, and Load sets isReady false.
            owl_b = oc.owl2.isReady;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_READY", 1);
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 3");
        }
        // Each owl has its own try/catch pair, so one missing owl reference costs only that owl's
        // two keys.
        try
        {
            owl_i = oc.owl2.currentCount;
            // This is the same 1 to 4 mapping as owl 1. Any other count leaves the key absent.
            switch (owl_i)
            {
                case 1:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT", 1);
                    break;

                case 2:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT", 2);
                    break;

                case 3:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT", 3);
                    break;

                case 4:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT", 4);
                    break;
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 4");
        }

        // owl 3
        try
        {
            // Owls 3 to 8 repeat the owl 2 pattern; only the owl field and the key digit change.
            owl_b = oc.owl3.isReady;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_READY", 1);
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 5");
        }
        try
        {
            owl_i = oc.owl3.currentCount;
            // Count mapping for owl 3, identical to owls 1 and 2.
            switch (owl_i)
            {
                case 1:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT", 1);
                    break;

                case 2:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT", 2);
                    break;

                case 3:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT", 3);
                    break;

                case 4:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT", 4);
                    break;
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 6");
        }

        // owl 4
        try
        {
            owl_b = oc.owl4.isReady;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_READY", 1);
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 7");
        }
        try
        {
            owl_i = oc.owl4.currentCount;
            // Count mapping for owl 4. Its catch prints message 8.
            switch (owl_i)
            {
                case 1:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT", 1);
                    break;

                case 2:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT", 2);
                    break;

                case 3:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT", 3);
                    break;

                case 4:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT", 4);
                    break;
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 8");
        }

        // owl 5
        try
        {
            owl_b = oc.owl5.isReady;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_READY", 1);
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 9");
        }
        try
        {
            owl_i = oc.owl5.currentCount;
            // Count mapping for owl 5. Its catch prints message 10.
            switch (owl_i)
            {
                case 1:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT", 1);
                    break;

                case 2:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT", 2);
                    break;

                case 3:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT", 3);
                    break;

                case 4:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT", 4);
                    break;
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 10");
        }

        // owl 6
        try
        {
            owl_b = oc.owl6.isReady;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_READY", 1);
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 11");
        }
        try
        {
            owl_i = oc.owl6.currentCount;
            // Count mapping for owl 6. Its catch prints message 12.
            switch (owl_i)
            {
                case 1:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT", 1);
                    break;

                case 2:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT", 2);
                    break;

                case 3:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT", 3);
                    break;

                case 4:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT", 4);
                    break;
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 12");
        }

        // owl 7
        try
        {
            owl_b = oc.owl7.isReady;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_READY", 1);
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 13");
        }
        try
        {
            owl_i = oc.owl7.currentCount;
            // Count mapping for owl 7. Its catch prints message 14.
            switch (owl_i)
            {
                case 1:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT", 1);
                    break;

                case 2:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT", 2);
                    break;

                case 3:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT", 3);
                    break;

                case 4:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT", 4);
                    break;
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 14");
        }

        // owl 8
        try
        {
            owl_b = oc.owl8.isReady;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_READY", 1);
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 15");
        }
        try
        {
            owl_i = oc.owl8.currentCount;
            // Count mapping for owl 8, the last per-owl block. Its catch prints message 16.
            switch (owl_i)
            {
                case 1:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT", 1);
                    break;

                case 2:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT", 2);
                    break;

                case 3:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT", 3);
                    break;

                case 4:
                    PlayerPrefs.SetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT", 4);
                    break;
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 16");
        }

        // complete
        try
        {
            // Like owl 1's ready flag, completion is written explicitly as 1 or 0. On load, the
            // value 1 triggers the whole unlock sequence.
            owl_b = oc.owlPuzzleComplete;
            if (owl_b)
            {
                PlayerPrefs.SetInt("INITIATE_OWL_PUZZLE_COMPLETE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_OWL_PUZZLE_COMPLETE", 0);
            }
        }
        catch
        {
            print("Error saving owl puzzle controller 17");
        }
    }

    /// <summary>
    /// Applies saved state to the live scene objects. Nothing here is in a try/catch except the
    /// statue bases, so a null oc or a null owl stops Load partway through.
    /// </summary>
    public void Load()
    {
        // This class never writes the INITIATE_HAS_SAVED_GAME flag. If it is absent or not 1, Load
        // leaves the scene exactly as it is.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            int owl_i = 0;

            //owl 1
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_1_READY");
            // A missing key reads as 0, so Load always sets isReady. The value in the scene is
            // overwritten even for an owl that was never saved as ready.
            if (owl_i == 1)
            {
                oc.owl1.isReady = true;
            }
            else
            {
                oc.owl1.isReady = false;
            }
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_1_CURRENT_COUNT");
            // The count is set and the owl is turned to match. iTween RotateBy treats the y amount
            // as a fraction of a full turn: count 2 gives 0.25 × 360 = 90°, count 3 gives 180° and
            // count 4 gives 270°. Count 1 needs no turn.
            switch (owl_i)
            {
                // Count 1 is the orientation the owl already has in the scene, so only the number
                // is restored.
                case 1:
                    oc.owl1.currentCount = owl_i;
                    break;

                case 2:
                    oc.owl1.currentCount = owl_i;
                    // RotateBy is relative to the current rotation. The saved count matches the
                    // visible angle only if the owl is still at its starting orientation when Load
                    // runs; a second Load would add another turn. The time of 0 means the turn
                    // takes no time to animate.
                    iTween.RotateBy(oc.owl1.gameObject,
                        iTween.Hash("y", 0.25f, "time", 0f));
                    break;

                case 3:
                    oc.owl1.currentCount = owl_i;
                    iTween.RotateBy(oc.owl1.gameObject,
                        iTween.Hash("y", 0.5f, "time", 0f));
                    break;

                case 4:
                    oc.owl1.currentCount = owl_i;
                    iTween.RotateBy(oc.owl1.gameObject,
                        iTween.Hash("y", 0.75f, "time", 0f));
                    break;
            }

            //owl 2
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_2_READY");
            // Owl 2 onward follows the owl 1 pattern: the ready flag is set either way, then count
            // and rotation are restored.
            if (owl_i == 1)
            {
                oc.owl2.isReady = true;
            }
            else
            {
                oc.owl2.isReady = false;
            }
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_2_CURRENT_COUNT");
            // A stored 0 or a missing count matches no case, so the owl keeps its current count
            // and rotation.
            switch (owl_i)
            {
                case 1:
                    oc.owl2.currentCount = owl_i;
                    break;

                case 2:
                    oc.owl2.currentCount = owl_i;
                    iTween.RotateBy(oc.owl2.gameObject,
                        iTween.Hash("y", 0.25f, "time", 0f));
                    break;

                case 3:
                    oc.owl2.currentCount = owl_i;
                    iTween.RotateBy(oc.owl2.gameObject,
                        iTween.Hash("y", 0.5f, "time", 0f));
                    break;

                case 4:
                    oc.owl2.currentCount = owl_i;
                    iTween.RotateBy(oc.owl2.gameObject,
                        iTween.Hash("y", 0.75f, "time", 0f));
                    break;
            }

            //owl 3
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_3_READY");
            if (owl_i == 1)
            {
                oc.owl3.isReady = true;
            }
            else
            {
                oc.owl3.isReady = false;
            }
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_3_CURRENT_COUNT");
            // Same count-to-angle mapping for owl 3: 2 gives a quarter turn, 3 a half and 4 three
            // quarters.
            switch (owl_i)
            {
                case 1:
                    oc.owl3.currentCount = owl_i;
                    break;

                case 2:
                    oc.owl3.currentCount = owl_i;
                    iTween.RotateBy(oc.owl3.gameObject,
                        iTween.Hash("y", 0.25f, "time", 0f));
                    break;

                case 3:
                    oc.owl3.currentCount = owl_i;
                    iTween.RotateBy(oc.owl3.gameObject,
                        iTween.Hash("y", 0.5f, "time", 0f));
                    break;

                case 4:
                    oc.owl3.currentCount = owl_i;
                    iTween.RotateBy(oc.owl3.gameObject,
                        iTween.Hash("y", 0.75f, "time", 0f));
                    break;
            }

            //owl 4
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_4_READY");
            if (owl_i == 1)
            {
                oc.owl4.isReady = true;
            }
            else
            {
                oc.owl4.isReady = false;
            }
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_4_CURRENT_COUNT");
            // Owl 4 uses the same mapping.
            switch (owl_i)
            {
                case 1:
                    oc.owl4.currentCount = owl_i;
                    break;

                case 2:
                    oc.owl4.currentCount = owl_i;
                    iTween.RotateBy(oc.owl4.gameObject,
                        iTween.Hash("y", 0.25f, "time", 0f));
                    break;

                case 3:
                    oc.owl4.currentCount = owl_i;
                    iTween.RotateBy(oc.owl4.gameObject,
                        iTween.Hash("y", 0.5f, "time", 0f));
                    break;

                case 4:
                    oc.owl4.currentCount = owl_i;
                    iTween.RotateBy(oc.owl4.gameObject,
                        iTween.Hash("y", 0.75f, "time", 0f));
                    break;
            }

            // owl 5
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_5_READY");
            if (owl_i == 1)
            {
                oc.owl5.isReady = true;
            }
            else
            {
                oc.owl5.isReady = false;
            }
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_5_CURRENT_COUNT");
            // Owl 5 uses the same mapping.
            switch (owl_i)
            {
                case 1:
                    oc.owl5.currentCount = owl_i;
                    break;

                case 2:
                    oc.owl5.currentCount = owl_i;
                    iTween.RotateBy(oc.owl5.gameObject,
                        iTween.Hash("y", 0.25f, "time", 0f));
                    break;

                case 3:
                    oc.owl5.currentCount = owl_i;
                    iTween.RotateBy(oc.owl5.gameObject,
                        iTween.Hash("y", 0.5f, "time", 0f));
                    break;

                case 4:
                    oc.owl5.currentCount = owl_i;
                    iTween.RotateBy(oc.owl5.gameObject,
                        iTween.Hash("y", 0.75f, "time", 0f));
                    break;
            }

            //owl 6
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_6_READY");
            if (owl_i == 1)
            {
                oc.owl6.isReady = true;
            }
            else
            {
                oc.owl6.isReady = false;
            }
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_6_CURRENT_COUNT");
            // Owl 6 uses the same mapping.
            switch (owl_i)
            {
                case 1:
                    oc.owl6.currentCount = owl_i;
                    break;

                case 2:
                    oc.owl6.currentCount = owl_i;
                    iTween.RotateBy(oc.owl6.gameObject,
                        iTween.Hash("y", 0.25f, "time", 0f));
                    break;

                case 3:
                    oc.owl6.currentCount = owl_i;
                    iTween.RotateBy(oc.owl6.gameObject,
                        iTween.Hash("y", 0.5f, "time", 0f));
                    break;

                case 4:
                    oc.owl6.currentCount = owl_i;
                    iTween.RotateBy(oc.owl6.gameObject,
                        iTween.Hash("y", 0.75f, "time", 0f));
                    break;
            }

            //owl 7
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_7_READY");
            if (owl_i == 1)
            {
                oc.owl7.isReady = true;
            }
            else
            {
                oc.owl7.isReady = false;
            }
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_7_CURRENT_COUNT");
            // Owl 7 uses the same mapping.
            switch (owl_i)
            {
                case 1:
                    oc.owl7.currentCount = owl_i;
                    break;

                case 2:
                    oc.owl7.currentCount = owl_i;
                    iTween.RotateBy(oc.owl7.gameObject,
                        iTween.Hash("y", 0.25f, "time", 0f));
                    break;

                case 3:
                    oc.owl7.currentCount = owl_i;
                    iTween.RotateBy(oc.owl7.gameObject,
                        iTween.Hash("y", 0.5f, "time", 0f));
                    break;

                case 4:
                    oc.owl7.currentCount = owl_i;
                    iTween.RotateBy(oc.owl7.gameObject,
                        iTween.Hash("y", 0.75f, "time", 0f));
                    break;
            }

            //owl 8
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_8_READY");
            if (owl_i == 1)
            {
                oc.owl8.isReady = true;
            }
            else
            {
                oc.owl8.isReady = false;
            }
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_CONTROLLER_OWL_8_CURRENT_COUNT");
            // Owl 8 is the last owl; after it only the completion flag remains.
            switch (owl_i)
            {
                case 1:
                    oc.owl8.currentCount = owl_i;
                    break;

                case 2:
                    oc.owl8.currentCount = owl_i;
                    iTween.RotateBy(oc.owl8.gameObject,
                        iTween.Hash("y", 0.25f, "time", 0f));
                    break;

                case 3:
                    oc.owl8.currentCount = owl_i;
                    iTween.RotateBy(oc.owl8.gameObject,
                        iTween.Hash("y", 0.5f, "time", 0f));
                    break;

                case 4:
                    oc.owl8.currentCount = owl_i;
                    iTween.RotateBy(oc.owl8.gameObject,
                        iTween.Hash("y", 0.75f, "time", 0f));
                    break;
            }

            // complete
            owl_i = PlayerPrefs.GetInt("INITIATE_OWL_PUZZLE_COMPLETE");
            // When the flag is 0 or missing, none of the unlock steps run, and owlPuzzleComplete
            // keeps whatever value it already had.
            if (owl_i == 1)
            {
                oc.owlPuzzleComplete = true;
                // Each cabinet door is unlocked, its Animator is told DoorOpen, and then its door
                // script is removed. The door is left open and no longer has that script on it.
                oc.lcd.isLocked = false;
                oc.lcd.gameObject.GetComponent<Animator>().SetBool("DoorOpen", true);
                Destroy(oc.lcd.gameObject.GetComponent<LeftCabinetDoor>());
                oc.rcd.isLocked = false;
                oc.rcd.gameObject.GetComponent<Animator>().SetBool("DoorOpen", true);
                Destroy(oc.rcd.gameObject.GetComponent<RightCabinetDoor>());

                // Each of the eight owls loses its RotateOwl script and its BoxCollider. Unity's
                // Destroy takes effect at the end of the frame, not at once.
                Destroy(oc.owl1.GetComponent<RotateOwl>());
                Destroy(oc.owl1.GetComponent<BoxCollider>());
                Destroy(oc.owl2.GetComponent<RotateOwl>());
                Destroy(oc.owl2.GetComponent<BoxCollider>());
                Destroy(oc.owl3.GetComponent<RotateOwl>());
                Destroy(oc.owl3.GetComponent<BoxCollider>());
                Destroy(oc.owl4.GetComponent<RotateOwl>());
                Destroy(oc.owl4.GetComponent<BoxCollider>());
                Destroy(oc.owl5.GetComponent<RotateOwl>());
                Destroy(oc.owl5.GetComponent<BoxCollider>());
                Destroy(oc.owl6.GetComponent<RotateOwl>());
                Destroy(oc.owl6.GetComponent<BoxCollider>());
                Destroy(oc.owl7.GetComponent<RotateOwl>());
                Destroy(oc.owl7.GetComponent<BoxCollider>());
                Destroy(oc.owl8.GetComponent<RotateOwl>());
                Destroy(oc.owl8.GetComponent<BoxCollider>());

                try
                {
                    // Shows the six statue bases on src. If src or any base is null, the catch
                    // prints a message, and bases later in the list than the failing one stay
                    // inactive.
                    src.statue1Base.SetActive(true);
                    src.statue2Base.SetActive(true);
                    src.statue3Base.SetActive(true);
                    src.statue4Base.SetActive(true);
                    src.statue5Base.SetActive(true);
                    src.statue6Base.SetActive(true);
                }
                catch
                {
                    print("Error loading bases inside owl controller");
                }
            }
        }
    }
}
