/*
 * Saves and restores the state of a six-holder candle puzzle. All of its objects and flags live on
 * a CandlePuzzleController that Start finds by object name. Start puts every holder into its empty
 * look. Save records which candle visual is active on each holder, plus the per-colour
 * placed-correctly flags, the per-colour lit flags and an overall completion flag, as integers in
 * PlayerPrefs. Load, gated on a separate saved-game key, reads the same keys back, toggles the
 * visuals, removes candle scene objects that are already placed and replays the completion
 * effects. Save and Load both use the cpc reference that Start sets, so they need Start to have
 * run first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no puzzle state of its own: every visual and flag it reads or writes belongs to cpc, and
/// PlayerPrefs is its only storage. Save and Load are public and nothing in this class calls them,
/// so they run only when other code invokes them, and Load expects Start to have reset the holders
/// beforehand.
/// </summary>
public class SaveCandleController : MonoBehaviour {

    /// <summary>
    /// Public, so it can show in the Inspector, but Start overwrites any assigned value with the
    /// component found by name.
    /// </summary>
    public CandlePuzzleController cpc;

	// Use this for initialization
    void Start()
    {
        // The scene object must be named exactly "Candle Puzzle Controller". GameObject.Find
        // returns null when no active object has that name, and the GetComponent call on that null
        // then throws a NullReferenceException. Start then stops before any reset below, and cpc
        // keeps whatever value the Inspector gave it.
        cpc = GameObject.Find("Candle Puzzle Controller").GetComponent<CandlePuzzleController>();

        // Each of the six blocks below resets one holder. Its lit object and its six
        // candle-on-this-holder objects are hidden, and only its Missing object is shown. Load
        // starts from this state, so a holder whose saved value matches no case keeps this empty
        // look.
        cpc.redOn.SetActive(false);
        cpc.redOnRed.SetActive(false);
        cpc.greenOnRed.SetActive(false);
        cpc.orangeOnRed.SetActive(false);
        cpc.purpleOnRed.SetActive(false);
        cpc.blueOnRed.SetActive(false);
        cpc.torquoiseOnRed.SetActive(false);
        // After this reset, exactly one of the red holder's seven candle visuals (Missing plus the
        // six OnRed objects) is active. Save depends on that pattern, because it picks the stored
        // number from whichever one is active.
        cpc.redMissing.SetActive(true);

        // Green holder, same reset. The objects use the OnGreen suffix, and greenOn is the green
        // holder's lit look.
        cpc.greenOn.SetActive(false);
        cpc.redOnGreen.SetActive(false);
        cpc.greenOnGreen.SetActive(false);
        cpc.orangeOnGreen.SetActive(false);
        cpc.purpleOnGreen.SetActive(false);
        cpc.blueOnGreen.SetActive(false);
        cpc.torquoiseOnGreen.SetActive(false);
        // greenMissing is the only green-holder visual left active, so before any Load a Save
        // right now would store 0 for green.
        cpc.greenMissing.SetActive(true);

        // Orange holder, reset the same way as red and green.
        cpc.orangeOn.SetActive(false);
        cpc.redOnOrange.SetActive(false);
        cpc.greenOnOrange.SetActive(false);
        cpc.orangeOnOrange.SetActive(false);
        cpc.purpleOnOrange.SetActive(false);
        cpc.blueOnOrange.SetActive(false);
        cpc.torquoiseOnOrange.SetActive(false);
        cpc.orangeMissing.SetActive(true);

        // Purple holder, reset the same way.
        cpc.purpleOn.SetActive(false);
        cpc.redOnPurple.SetActive(false);
        cpc.greenOnPurple.SetActive(false);
        cpc.orangeOnPurple.SetActive(false);
        cpc.purpleOnPurple.SetActive(false);
        cpc.blueOnPurple.SetActive(false);
        cpc.torquoiseOnPurple.SetActive(false);
        cpc.purpleMissing.SetActive(true);

        // Blue holder, reset the same way.
        cpc.blueOn.SetActive(false);
        cpc.redOnBlue.SetActive(false);
        cpc.greenOnBlue.SetActive(false);
        cpc.orangeOnBlue.SetActive(false);
        cpc.purpleOnBlue.SetActive(false);
        cpc.blueOnBlue.SetActive(false);
        cpc.torquoiseOnBlue.SetActive(false);
        cpc.blueMissing.SetActive(true);

        // Torquoise holder, reset the same way. Its PlayerPrefs keys in Save and Load are spelled
        // TURQUOISE, while these fields are spelled torquoise.
        cpc.torquoiseOn.SetActive(false);
        cpc.redOnTorquoise.SetActive(false);
        cpc.greenOnTorquoise.SetActive(false);
        cpc.orangeOnTorquoise.SetActive(false);
        cpc.purpleOnTorquoise.SetActive(false);
        cpc.blueOnTorquoise.SetActive(false);
        cpc.torquoiseOnTorquoise.SetActive(false);
        // With all six Missing objects shown and every lit object hidden, the scene reads as an
        // untouched puzzle until Load applies saved values.
        cpc.torquoiseMissing.SetActive(true);
    }

    /// <summary>
    /// Writes the puzzle state in three passes. First it deletes every key, then it writes one
    /// number per holder from whichever visual is active, then it writes each true flag as 1.
    /// Because keys are deleted first and only set when a condition holds, a false flag or a holder
    /// with no active visual leaves its key absent, and PlayerPrefs.GetInt in Load then returns 0
    /// for it. Each read has its own try block, so one failing reference does not stop the rest of
    /// the save.
    /// </summary>
    public void Save()
    {
        // Deleting the holder keys, instead of writing 0, means a holder with none of its seven
        // visuals active is also read back as 0. Load treats that as an empty holder.
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_ON_RED");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_ON_GREEN");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_ON_ORANGE");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_ON_PURPLE");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_ON_BLUE");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE");

        // The correct-placement keys are only ever written as 1 below, so deleting them here is
        // the only way a false flag is recorded.
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_RED_CANDLE_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_GREEN_CANDLE_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_ORANGE_CANDLE_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_PURPLE_CANDLE_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_BLUE_CANDLE_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_TURQUOISE_CANDLE_CORRECT");

        // The lit keys follow the same pattern: cleared here, written below only as 1, and read
        // back as 0 when absent.
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_RED_LIT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_GREEN_LIT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_ORANGE_LIT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_PURPLE_LIT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_BLUE_LIT");
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_TURQUOISE_LIT");

        // The completion key is cleared too. It is written again only inside the isComplete branch
        // at the end of Save.
        PlayerPrefs.DeleteKey("INITIATE_CANDLE_CONTROLLER_COMPLETE");

        // Each check has its own try block. An exception from one reference, such as a field left
        // unassigned or a GameObject already destroyed, is caught and printed with a short label,
        // and the checks after it still run.
        try
        {
            // Holder numbering shared with Load: 0 means the Missing visual is active, and 1 to 6
            // mean the red, green, orange, purple, blue or torquoise candle is standing on the
            // holder. activeInHierarchy is read, so a visual whose parent is inactive counts as
            // hidden.
            if (cpc.redMissing.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_RED", 0);
            }
        }
        catch
        {
            // The label names the holder block and the check within it, so "save candle 1a" is the
            // red holder's first check. A log line shows which access threw.
            print("save candle 1a");
        }

        try
        {
            // The seven checks for a holder run in order, and each one overwrites the same key. If
            // two visuals were active at once, the later check wins: with redMissing and blueOnRed
            // both active, 0 is written first, then replaced by 5.
            if (cpc.redOnRed.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_RED", 1);
            }
        }
        catch
        {
            print("save candle 1b");
        }

        try
        {
            // Value 2 stands for the green candle, whichever holder it sits on. The number
            // identifies the candle, not the holder.
            if (cpc.greenOnRed.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_RED", 2);
            }
        }
        catch
        {
            print("save candle 1c");
        }

        try
        {
            if (cpc.orangeOnRed.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_RED", 3);
            }
        }
        catch
        {
            print("save candle 1d");
        }

        try
        {
            if (cpc.purpleOnRed.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_RED", 4);
            }
        }
        catch
        {
            print("save candle 1e");
        }

        try
        {
            if (cpc.blueOnRed.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_RED", 5);
            }
        }
        catch
        {
            print("save candle 1f");
        }

        try
        {
            // If none of the seven red-holder visuals is active, for example when only the lit
            // object redOn is showing, no ON_RED key is written and Load reads 0.
            if (cpc.torquoiseOnRed.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_RED", 6);
            }
        }
        catch
        {
            print("save candle 1g");
        }

        try
        {
            // Green holder block, with labels 2a to 2g. The values 0 to 6 follow the same candle
            // order as the red block.
            if (cpc.greenMissing.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_GREEN", 0);
            }
        }
        catch
        {
            print("save candle 2a");
        }

        try
        {
            if (cpc.redOnGreen.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_GREEN", 1);
            }
        }
        catch
        {
            print("save candle 2b");
        }

        try
        {
            if (cpc.greenOnGreen.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_GREEN", 2);
            }
        }
        catch
        {
            print("save candle 2c");
        }

        try
        {
            // Example: an orange candle on the green holder stores 3 under ON_GREEN, the same
            // value it would store under any other holder key.
            if (cpc.orangeOnGreen.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_GREEN", 3);
            }
        }
        catch
        {
            print("save candle 2d");
        }

        try
        {
            if (cpc.purpleOnGreen.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_GREEN", 4);
            }
        }
        catch
        {
            print("save candle 2e");
        }

        try
        {
            if (cpc.blueOnGreen.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_GREEN", 5);
            }
        }
        catch
        {
            print("save candle 2f");
        }

        try
        {
            if (cpc.torquoiseOnGreen.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_GREEN", 6);
            }
        }
        catch
        {
            print("save candle 2g");
        }

        try
        {
            // Orange holder block, labels 3a to 3g, same 0 to 6 numbering.
            if (cpc.orangeMissing.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_ORANGE", 0);
            }
        }
        catch
        {
            print("save candle 3a");
        }

        try
        {
            if (cpc.redOnOrange.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_ORANGE", 1);
            }
        }
        catch
        {
            print("save candle 3b");
        }

        try
        {
            if (cpc.greenOnOrange.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_ORANGE", 2);
            }
        }
        catch
        {
            print("save candle 3c");
        }

        try
        {
            if (cpc.orangeOnOrange.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_ORANGE", 3);
            }
        }
        catch
        {
            print("save candle 3d");
        }

        try
        {
            if (cpc.purpleOnOrange.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_ORANGE", 4);
            }
        }
        catch
        {
            print("save candle 3e");
        }

        try
        {
            if (cpc.blueOnOrange.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_ORANGE", 5);
            }
        }
        catch
        {
            print("save candle 3f");
        }

        try
        {
            if (cpc.torquoiseOnOrange.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_ORANGE", 6);
            }
        }
        catch
        {
            print("save candle 3g");
        }

        try
        {
            // Purple holder block, labels 4a to 4g, same numbering.
            if (cpc.purpleMissing.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_PURPLE", 0);
            }
        }
        catch
        {
            print("save candle 4a");
        }

        try
        {
            if (cpc.redOnPurple.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_PURPLE", 1);
            }
        }
        catch
        {
            print("save candle 4b");
        }

        try
        {
            if (cpc.greenOnPurple.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_PURPLE", 2);
            }
        }
        catch
        {
            print("save candle 4c");
        }

        try
        {
            if (cpc.orangeOnPurple.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_PURPLE", 3);
            }
        }
        catch
        {
            print("save candle 4d");
        }

        try
        {
            if (cpc.purpleOnPurple.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_PURPLE", 4);
            }
        }
        catch
        {
            print("save candle 4e");
        }

        try
        {
            if (cpc.blueOnPurple.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_PURPLE", 5);
            }
        }
        catch
        {
            print("save candle 4f");
        }

        try
        {
            if (cpc.torquoiseOnPurple.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_PURPLE", 6);
            }
        }
        catch
        {
            print("save candle 4g");
        }

        try
        {
            // Blue holder block, labels 5a to 5g, same numbering.
            if (cpc.blueMissing.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_BLUE", 0);
            }
        }
        catch
        {
            print("save candle 5a");
        }

        try
        {
            if (cpc.redOnBlue.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_BLUE", 1);
            }
        }
        catch
        {
            print("save candle 5b");
        }

        try
        {
            if (cpc.greenOnBlue.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_BLUE", 2);
            }
        }
        catch
        {
            print("save candle 5c");
        }

        try
        {
            if (cpc.orangeOnBlue.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_BLUE", 3);
            }
        }
        catch
        {
            print("save candle 5d");
        }

        try
        {
            if (cpc.purpleOnBlue.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_BLUE", 4);
            }
        }
        catch
        {
            print("save candle 5e");
        }

        try
        {
            if (cpc.blueOnBlue.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_BLUE", 5);
            }
        }
        catch
        {
            print("save candle 5f");
        }

        try
        {
            if (cpc.torquoiseOnBlue.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_BLUE", 6);
            }
        }
        catch
        {
            print("save candle 5g");
        }

        try
        {
            // Torquoise holder block. Its key is spelled TURQUOISE, matching the key Load reads.
            if (cpc.torquoiseMissing.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE", 0);
            }
        }
        catch
        {
            print("save candle 6a");
        }

        try
        {
            if (cpc.redOnTorquoise.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE", 1);
            }
        }
        catch
        {
            print("save candle 6b");
        }

        try
        {
            if (cpc.greenOnTorquoise.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE", 2);
            }
        }
        catch
        {
            print("save candle 6c");
        }

        try
        {
            if (cpc.orangeOnTorquoise.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE", 3);
            }
        }
        catch
        {
            print("save candle 6d");
        }

        try
        {
            if (cpc.purpleOnTorquoise.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE", 4);
            }
        }
        catch
        {
            print("save candle 6e");
        }

        try
        {
            if (cpc.blueOnTorquoise.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE", 5);
            }
        }
        catch
        {
            print("save candle 6f");
        }

        try
        {
            // Final holder check. Once it runs, each ON_ key holds the number of the last active
            // visual found for that holder, or is absent.
            if (cpc.torquoiseOnTorquoise.activeInHierarchy == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE", 6);
            }
        }
        catch
        {
            print("save candle 6f");
        }

        try
        {
            // Placement flags are copied only when true. A false flag leaves the key deleted
            // above. These are plain fields on cpc, so no GameObject is read here, but the try
            // still catches a null cpc.
            if (cpc.redCandleCorrectPlaced == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_RED_CANDLE_CORRECT", 1);
            }
        }
        catch
        {
            print("save candle A");
        }

        try
        {
            // Same rule for green: 1 when true, no key when false. Load reads no key as 0 and then
            // leaves greenCandleCorrectPlaced unchanged.
            if (cpc.greenCandleCorrectPlaced == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_GREEN_CANDLE_CORRECT", 1);
            }
        }
        catch
        {
            print("save candle B");
        }

        try
        {
            if (cpc.orangeCandleCorrectPlaced == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ORANGE_CANDLE_CORRECT", 1);
            }
        }
        catch
        {
            print("save candle C");
        }

        try
        {
            if (cpc.purpleCandleCorrectPlaced == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_PURPLE_CANDLE_CORRECT", 1);
            }
        }
        catch
        {
            print("save candle D");
        }

        try
        {
            if (cpc.blueCandleCorrectPlaced == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_BLUE_CANDLE_CORRECT", 1);
            }
        }
        catch
        {
            print("save candle E");
        }

        try
        {
            if (cpc.torquoiseCandleCorrectPlaced == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_TURQUOISE_CANDLE_CORRECT", 1);
            }
        }
        catch
        {
            print("save candle F");
        }

        try
        {
            // Lit flags follow the same 1-or-absent pattern. Load uses these keys to switch a
            // holder to its lit look after the holder visuals are restored.
            if (cpc.redLitAndComplete == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_RED_LIT", 1);
            }
        }
        catch
        {
            print("save candle G");
        }

        try
        {
            if (cpc.greenLitAndComplete == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_GREEN_LIT", 1);
            }
        }
        catch
        {
            print("save candle H");
        }

        try
        {
            if (cpc.orangeLitAndComplete == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_ORANGE_LIT", 1);
            }
        }
        catch
        {
            print("save candle I");
        }

        try
        {
            if (cpc.purpleLitAndComplete == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_PURPLE_LIT", 1);
            }
        }
        catch
        {
            print("save candle J");
        }

        try
        {
            // Blue lit flag. Load maps it to Candle World Item 5 and the blueOn object.
            if (cpc.blueLitAndComplete == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_BLUE_LIT", 1);
            }
        }
        catch
        {
            print("save candle K");
        }

        try
        {
            if (cpc.torquoiseLitAndComplete == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_TURQUOISE_LIT", 1);
            }
        }
        catch
        {
            print("save candle L");
        }

        try
        {
            // Saving a completed puzzle does more than write a key: it also destroys the six
            // candle pickup objects, found by name.
            if (cpc.isComplete == true)
            {
                PlayerPrefs.SetInt("INITIATE_CANDLE_CONTROLLER_COMPLETE", 1);

                // Each destroy has its own empty catch, so one failing lookup does not stop the
                // others and does not reach the outer catch.
                try
                {
                    // GameObject.Find only finds active objects and returns null when none
                    // matches, as on a second save after these are gone. Unity defers Destroy
                    // until the end of the current frame, so the object still exists for the rest
                    // of this call.
                    Destroy(GameObject.Find("Candle 1 Red Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 2 Green Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 3 Orange Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 4 Purple Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 5 Blue Pickup"));
                }
                catch { }

                try
                {
                    // The last pickup name uses the Torquoise spelling. Load looks up the same
                    // name when restoring completion.
                    Destroy(GameObject.Find("Candle 6 Torquoise Pickup"));
                }
                catch { }
            }
        }
        catch
        {
            // This label prints when reading cpc.isComplete or writing the key throws. The destroy
            // steps above are each wrapped in their own empty catch.
            print("save candle M");
        }
    }


    /// <summary>
    /// Rebuilds the puzzle from PlayerPrefs in a fixed order: holder visuals, correct-placement
    /// flags and their all-correct effects, lit looks, then completion. The lit step must follow
    /// the holder step, because it hides the Missing object that case 0 may just have shown. Flags
    /// are only ever set to true here, never cleared. Load has no try blocks, so an exception on
    /// any access ends the rest of the restore.
    /// </summary>
    public void Load()
    {

        // Unless INITIATE_HAS_SAVED_GAME equals 1, nothing is restored and the empty state from
        // Start remains. Save in this class never writes that key.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // Reused for every key read. GetInt returns 0 for a missing key, so an absent key
            // behaves like a stored 0.
            int load = 0;

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_ON_RED");

            // A value outside 0 to 6 matches no case and leaves the red holder as Start set it.
            switch (load)
            {
                // Case 0 also runs for a holder that was lit when saved, because Save wrote no key
                // then. The lit step further down hides redMissing again.
                case 0:  //FOR CANDLE PLACED ON RED
                    cpc.redMissing.SetActive(true);
                    cpc.redOnRed.SetActive(false);
                    cpc.greenOnRed.SetActive(false);
                    cpc.orangeOnRed.SetActive(false);
                    cpc.purpleOnRed.SetActive(false);
                    cpc.blueOnRed.SetActive(false);
                    cpc.torquoiseOnRed.SetActive(false);
                    break;

                case 1:
                    // Candle World Item N is the scene object for candle N, numbered like the
                    // stored value: the lit section below pairs red with 1 and torquoise with 6.
                    // Destroying it keeps the placed candle from also remaining in the scene as a
                    // separate object.
                    Destroy(GameObject.Find("Candle World Item 1"));
                    cpc.redMissing.SetActive(false);
                    cpc.redOnRed.SetActive(true);
                    cpc.greenOnRed.SetActive(false);
                    cpc.orangeOnRed.SetActive(false);
                    cpc.purpleOnRed.SetActive(false);
                    cpc.blueOnRed.SetActive(false);
                    cpc.torquoiseOnRed.SetActive(false);
                    break;

                // Value 2: the green candle on the red holder. Candle World Item 2 is destroyed
                // and only greenOnRed is shown.
                case 2:
                    Destroy(GameObject.Find("Candle World Item 2"));
                    cpc.redMissing.SetActive(false);
                    cpc.redOnRed.SetActive(false);
                    cpc.greenOnRed.SetActive(true);
                    cpc.orangeOnRed.SetActive(false);
                    cpc.purpleOnRed.SetActive(false);
                    cpc.blueOnRed.SetActive(false);
                    cpc.torquoiseOnRed.SetActive(false);
                    break;

                case 3:
                    Destroy(GameObject.Find("Candle World Item 3"));
                    cpc.redMissing.SetActive(false);
                    cpc.redOnRed.SetActive(false);
                    cpc.greenOnRed.SetActive(false);
                    cpc.orangeOnRed.SetActive(true);
                    cpc.purpleOnRed.SetActive(false);
                    cpc.blueOnRed.SetActive(false);
                    cpc.torquoiseOnRed.SetActive(false);
                    break;

                case 4:
                    Destroy(GameObject.Find("Candle World Item 4"));
                    cpc.redMissing.SetActive(false);
                    cpc.redOnRed.SetActive(false);
                    cpc.greenOnRed.SetActive(false);
                    cpc.orangeOnRed.SetActive(false);
                    cpc.purpleOnRed.SetActive(true);
                    cpc.blueOnRed.SetActive(false);
                    cpc.torquoiseOnRed.SetActive(false);
                    break;

                case 5:
                    Destroy(GameObject.Find("Candle World Item 5"));
                    cpc.redMissing.SetActive(false);
                    cpc.redOnRed.SetActive(false);
                    cpc.greenOnRed.SetActive(false);
                    cpc.orangeOnRed.SetActive(false);
                    cpc.purpleOnRed.SetActive(false);
                    cpc.blueOnRed.SetActive(true);
                    cpc.torquoiseOnRed.SetActive(false);
                    break;

                // Value 6: the torquoise candle on the red holder. This is the highest value Save
                // writes.
                case 6:
                    Destroy(GameObject.Find("Candle World Item 6"));
                    cpc.redMissing.SetActive(false);
                    cpc.redOnRed.SetActive(false);
                    cpc.greenOnRed.SetActive(false);
                    cpc.orangeOnRed.SetActive(false);
                    cpc.purpleOnRed.SetActive(false);
                    cpc.blueOnRed.SetActive(false);
                    cpc.torquoiseOnRed.SetActive(true);
                    break;
            }

            // Green holder. Example: ON_GREEN stored as 3 turns on orangeOnGreen, hides
            // greenMissing and the other five, and destroys Candle World Item 3.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_ON_GREEN");

            switch (load)
            {
                // Same 0 to 6 cases as the red holder. Any other value leaves the green visuals
                // from Start in place.
                case 0:  //FOR CANDLE PLACED ON GREEN
                    cpc.greenMissing.SetActive(true);
                    cpc.redOnGreen.SetActive(false);
                    cpc.greenOnGreen.SetActive(false);
                    cpc.orangeOnGreen.SetActive(false);
                    cpc.purpleOnGreen.SetActive(false);
                    cpc.blueOnGreen.SetActive(false);
                    cpc.torquoiseOnGreen.SetActive(false);
                    break;

                case 1:
                    // Each case destroys the candle's scene object by its number, regardless of
                    // which holder it sits on, so red on green also destroys Item 1.
                    Destroy(GameObject.Find("Candle World Item 1"));
                    cpc.greenMissing.SetActive(false);
                    cpc.redOnGreen.SetActive(true);
                    cpc.greenOnGreen.SetActive(false);
                    cpc.orangeOnGreen.SetActive(false);
                    cpc.purpleOnGreen.SetActive(false);
                    cpc.blueOnGreen.SetActive(false);
                    cpc.torquoiseOnGreen.SetActive(false);
                    break;

                case 2:
                    Destroy(GameObject.Find("Candle World Item 2"));
                    cpc.greenMissing.SetActive(false);
                    cpc.redOnGreen.SetActive(false);
                    cpc.greenOnGreen.SetActive(true);
                    cpc.orangeOnGreen.SetActive(false);
                    cpc.purpleOnGreen.SetActive(false);
                    cpc.blueOnGreen.SetActive(false);
                    cpc.torquoiseOnGreen.SetActive(false);
                    break;

                case 3:
                    Destroy(GameObject.Find("Candle World Item 3"));
                    cpc.greenMissing.SetActive(false);
                    cpc.redOnGreen.SetActive(false);
                    cpc.greenOnGreen.SetActive(false);
                    cpc.orangeOnGreen.SetActive(true);
                    cpc.purpleOnGreen.SetActive(false);
                    cpc.blueOnGreen.SetActive(false);
                    cpc.torquoiseOnGreen.SetActive(false);
                    break;

                case 4:
                    Destroy(GameObject.Find("Candle World Item 4"));
                    cpc.greenMissing.SetActive(false);
                    cpc.redOnGreen.SetActive(false);
                    cpc.greenOnGreen.SetActive(false);
                    cpc.orangeOnGreen.SetActive(false);
                    cpc.purpleOnGreen.SetActive(true);
                    cpc.blueOnGreen.SetActive(false);
                    cpc.torquoiseOnGreen.SetActive(false);
                    break;

                case 5:
                    Destroy(GameObject.Find("Candle World Item 5"));
                    cpc.greenMissing.SetActive(false);
                    cpc.redOnGreen.SetActive(false);
                    cpc.greenOnGreen.SetActive(false);
                    cpc.orangeOnGreen.SetActive(false);
                    cpc.purpleOnGreen.SetActive(false);
                    cpc.blueOnGreen.SetActive(true);
                    cpc.torquoiseOnGreen.SetActive(false);
                    break;

                case 6:
                    Destroy(GameObject.Find("Candle World Item 6"));
                    cpc.greenMissing.SetActive(false);
                    cpc.redOnGreen.SetActive(false);
                    cpc.greenOnGreen.SetActive(false);
                    cpc.orangeOnGreen.SetActive(false);
                    cpc.purpleOnGreen.SetActive(false);
                    cpc.blueOnGreen.SetActive(false);
                    cpc.torquoiseOnGreen.SetActive(true);
                    break;
            }

            // Orange holder, restored with the same case layout.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_ON_ORANGE");

            switch (load)
            {
                case 0:  //FOR CANDLE PLACED ON ORANGE
                    cpc.orangeMissing.SetActive(true);
                    cpc.redOnOrange.SetActive(false);
                    cpc.greenOnOrange.SetActive(false);
                    cpc.orangeOnOrange.SetActive(false);
                    cpc.purpleOnOrange.SetActive(false);
                    cpc.blueOnOrange.SetActive(false);
                    cpc.torquoiseOnOrange.SetActive(false);
                    break;

                case 1:
                    Destroy(GameObject.Find("Candle World Item 1"));
                    cpc.orangeMissing.SetActive(false);
                    cpc.redOnOrange.SetActive(true);
                    cpc.greenOnOrange.SetActive(false);
                    cpc.orangeOnOrange.SetActive(false);
                    cpc.purpleOnOrange.SetActive(false);
                    cpc.blueOnOrange.SetActive(false);
                    cpc.torquoiseOnOrange.SetActive(false);
                    break;

                case 2:
                    Destroy(GameObject.Find("Candle World Item 2"));
                    cpc.orangeMissing.SetActive(false);
                    cpc.redOnOrange.SetActive(false);
                    cpc.greenOnOrange.SetActive(true);
                    cpc.orangeOnOrange.SetActive(false);
                    cpc.purpleOnOrange.SetActive(false);
                    cpc.blueOnOrange.SetActive(false);
                    cpc.torquoiseOnOrange.SetActive(false);
                    break;

                case 3:
                    Destroy(GameObject.Find("Candle World Item 3"));
                    cpc.orangeMissing.SetActive(false);
                    cpc.redOnOrange.SetActive(false);
                    cpc.greenOnOrange.SetActive(false);
                    cpc.orangeOnOrange.SetActive(true);
                    cpc.purpleOnOrange.SetActive(false);
                    cpc.blueOnOrange.SetActive(false);
                    cpc.torquoiseOnOrange.SetActive(false);
                    break;

                case 4:
                    Destroy(GameObject.Find("Candle World Item 4"));
                    cpc.orangeMissing.SetActive(false);
                    cpc.redOnOrange.SetActive(false);
                    cpc.greenOnOrange.SetActive(false);
                    cpc.orangeOnOrange.SetActive(false);
                    cpc.purpleOnOrange.SetActive(true);
                    cpc.blueOnOrange.SetActive(false);
                    cpc.torquoiseOnOrange.SetActive(false);
                    break;

                case 5:
                    Destroy(GameObject.Find("Candle World Item 5"));
                    cpc.orangeMissing.SetActive(false);
                    cpc.redOnOrange.SetActive(false);
                    cpc.greenOnOrange.SetActive(false);
                    cpc.orangeOnOrange.SetActive(false);
                    cpc.purpleOnOrange.SetActive(false);
                    cpc.blueOnOrange.SetActive(true);
                    cpc.torquoiseOnOrange.SetActive(false);
                    break;

                case 6:
                    Destroy(GameObject.Find("Candle World Item 6"));
                    cpc.orangeMissing.SetActive(false);
                    cpc.redOnOrange.SetActive(false);
                    cpc.greenOnOrange.SetActive(false);
                    cpc.orangeOnOrange.SetActive(false);
                    cpc.purpleOnOrange.SetActive(false);
                    cpc.blueOnOrange.SetActive(false);
                    cpc.torquoiseOnOrange.SetActive(true);
                    break;
            }

            // Purple holder, restored with the same case layout.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_ON_PURPLE");

            switch (load)
            {
                case 0:  //FOR CANDLE PLACED ON PURPLE
                    cpc.purpleMissing.SetActive(true);
                    cpc.redOnPurple.SetActive(false);
                    cpc.greenOnPurple.SetActive(false);
                    cpc.orangeOnPurple.SetActive(false);
                    cpc.purpleOnPurple.SetActive(false);
                    cpc.blueOnPurple.SetActive(false);
                    cpc.torquoiseOnPurple.SetActive(false);
                    break;

                case 1:
                    Destroy(GameObject.Find("Candle World Item 1"));
                    cpc.purpleMissing.SetActive(false);
                    cpc.redOnPurple.SetActive(true);
                    cpc.greenOnPurple.SetActive(false);
                    cpc.orangeOnPurple.SetActive(false);
                    cpc.purpleOnPurple.SetActive(false);
                    cpc.blueOnPurple.SetActive(false);
                    cpc.torquoiseOnPurple.SetActive(false);
                    break;

                case 2:
                    Destroy(GameObject.Find("Candle World Item 2"));
                    cpc.purpleMissing.SetActive(false);
                    cpc.redOnPurple.SetActive(false);
                    cpc.greenOnPurple.SetActive(true);
                    cpc.orangeOnPurple.SetActive(false);
                    cpc.purpleOnPurple.SetActive(false);
                    cpc.blueOnPurple.SetActive(false);
                    cpc.torquoiseOnPurple.SetActive(false);
                    break;

                case 3:
                    Destroy(GameObject.Find("Candle World Item 3"));
                    cpc.purpleMissing.SetActive(false);
                    cpc.redOnPurple.SetActive(false);
                    cpc.greenOnPurple.SetActive(false);
                    cpc.orangeOnPurple.SetActive(true);
                    cpc.purpleOnPurple.SetActive(false);
                    cpc.blueOnPurple.SetActive(false);
                    cpc.torquoiseOnPurple.SetActive(false);
                    break;

                case 4:
                    Destroy(GameObject.Find("Candle World Item 4"));
                    cpc.purpleMissing.SetActive(false);
                    cpc.redOnPurple.SetActive(false);
                    cpc.greenOnPurple.SetActive(false);
                    cpc.orangeOnPurple.SetActive(false);
                    cpc.purpleOnPurple.SetActive(true);
                    cpc.blueOnPurple.SetActive(false);
                    cpc.torquoiseOnPurple.SetActive(false);
                    break;

                case 5:
                    Destroy(GameObject.Find("Candle World Item 5"));
                    cpc.purpleMissing.SetActive(false);
                    cpc.redOnPurple.SetActive(false);
                    cpc.greenOnPurple.SetActive(false);
                    cpc.orangeOnPurple.SetActive(false);
                    cpc.purpleOnPurple.SetActive(false);
                    cpc.blueOnPurple.SetActive(true);
                    cpc.torquoiseOnPurple.SetActive(false);
                    break;

                case 6:
                    Destroy(GameObject.Find("Candle World Item 6"));
                    cpc.purpleMissing.SetActive(false);
                    cpc.redOnPurple.SetActive(false);
                    cpc.greenOnPurple.SetActive(false);
                    cpc.orangeOnPurple.SetActive(false);
                    cpc.purpleOnPurple.SetActive(false);
                    cpc.blueOnPurple.SetActive(false);
                    cpc.torquoiseOnPurple.SetActive(true);
                    break;
            }

            // Blue holder, restored with the same case layout.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_ON_BLUE");

            switch (load)
            {
                case 0:  //FOR CANDLE PLACED ON BLUE
                    cpc.blueMissing.SetActive(true);
                    cpc.redOnBlue.SetActive(false);
                    cpc.greenOnBlue.SetActive(false);
                    cpc.orangeOnBlue.SetActive(false);
                    cpc.purpleOnBlue.SetActive(false);
                    cpc.blueOnBlue.SetActive(false);
                    cpc.torquoiseOnBlue.SetActive(false);
                    break;

                case 1:
                    Destroy(GameObject.Find("Candle World Item 1"));
                    cpc.blueMissing.SetActive(false);
                    cpc.redOnBlue.SetActive(true);
                    cpc.greenOnBlue.SetActive(false);
                    cpc.orangeOnBlue.SetActive(false);
                    cpc.purpleOnBlue.SetActive(false);
                    cpc.blueOnBlue.SetActive(false);
                    cpc.torquoiseOnBlue.SetActive(false);
                    break;

                case 2:
                    Destroy(GameObject.Find("Candle World Item 2"));
                    cpc.blueMissing.SetActive(false);
                    cpc.redOnBlue.SetActive(false);
                    cpc.greenOnBlue.SetActive(true);
                    cpc.orangeOnBlue.SetActive(false);
                    cpc.purpleOnBlue.SetActive(false);
                    cpc.blueOnBlue.SetActive(false);
                    cpc.torquoiseOnBlue.SetActive(false);
                    break;

                case 3:
                    Destroy(GameObject.Find("Candle World Item 3"));
                    cpc.blueMissing.SetActive(false);
                    cpc.redOnBlue.SetActive(false);
                    cpc.greenOnBlue.SetActive(false);
                    cpc.orangeOnBlue.SetActive(true);
                    cpc.purpleOnBlue.SetActive(false);
                    cpc.blueOnBlue.SetActive(false);
                    cpc.torquoiseOnBlue.SetActive(false);
                    break;

                case 4:
                    Destroy(GameObject.Find("Candle World Item 4"));
                    cpc.blueMissing.SetActive(false);
                    cpc.redOnBlue.SetActive(false);
                    cpc.greenOnBlue.SetActive(false);
                    cpc.orangeOnBlue.SetActive(false);
                    cpc.purpleOnBlue.SetActive(true);
                    cpc.blueOnBlue.SetActive(false);
                    cpc.torquoiseOnBlue.SetActive(false);
                    break;

                case 5:
                    Destroy(GameObject.Find("Candle World Item 5"));
                    cpc.blueMissing.SetActive(false);
                    cpc.redOnBlue.SetActive(false);
                    cpc.greenOnBlue.SetActive(false);
                    cpc.orangeOnBlue.SetActive(false);
                    cpc.purpleOnBlue.SetActive(false);
                    cpc.blueOnBlue.SetActive(true);
                    cpc.torquoiseOnBlue.SetActive(false);
                    break;

                case 6:
                    Destroy(GameObject.Find("Candle World Item 6"));
                    cpc.blueMissing.SetActive(false);
                    cpc.redOnBlue.SetActive(false);
                    cpc.greenOnBlue.SetActive(false);
                    cpc.orangeOnBlue.SetActive(false);
                    cpc.purpleOnBlue.SetActive(false);
                    cpc.blueOnBlue.SetActive(false);
                    cpc.torquoiseOnBlue.SetActive(true);
                    break;
            }

            // Torquoise holder. Its key is spelled TURQUOISE, as in Save.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_ON_TURQUOISE");

            switch (load)
            {
                case 0:  //FOR CANDLE PLACED ON TURQUOISE
                    cpc.torquoiseMissing.SetActive(true);
                    cpc.redOnTorquoise.SetActive(false);
                    cpc.greenOnTorquoise.SetActive(false);
                    cpc.orangeOnTorquoise.SetActive(false);
                    cpc.purpleOnTorquoise.SetActive(false);
                    cpc.blueOnTorquoise.SetActive(false);
                    cpc.torquoiseOnTorquoise.SetActive(false);
                    break;

                case 1:
                    Destroy(GameObject.Find("Candle World Item 1"));
                    cpc.torquoiseMissing.SetActive(false);
                    cpc.redOnTorquoise.SetActive(true);
                    cpc.greenOnTorquoise.SetActive(false);
                    cpc.orangeOnTorquoise.SetActive(false);
                    cpc.purpleOnTorquoise.SetActive(false);
                    cpc.blueOnTorquoise.SetActive(false);
                    cpc.torquoiseOnTorquoise.SetActive(false);
                    break;

                case 2:
                    Destroy(GameObject.Find("Candle World Item 2"));
                    cpc.torquoiseMissing.SetActive(false);
                    cpc.redOnTorquoise.SetActive(false);
                    cpc.greenOnTorquoise.SetActive(true);
                    cpc.orangeOnTorquoise.SetActive(false);
                    cpc.purpleOnTorquoise.SetActive(false);
                    cpc.blueOnTorquoise.SetActive(false);
                    cpc.torquoiseOnTorquoise.SetActive(false);
                    break;

                case 3:
                    Destroy(GameObject.Find("Candle World Item 3"));
                    cpc.torquoiseMissing.SetActive(false);
                    cpc.redOnTorquoise.SetActive(false);
                    cpc.greenOnTorquoise.SetActive(false);
                    cpc.orangeOnTorquoise.SetActive(true);
                    cpc.purpleOnTorquoise.SetActive(false);
                    cpc.blueOnTorquoise.SetActive(false);
                    cpc.torquoiseOnTorquoise.SetActive(false);
                    break;

                case 4:
                    Destroy(GameObject.Find("Candle World Item 4"));
                    cpc.torquoiseMissing.SetActive(false);
                    cpc.redOnTorquoise.SetActive(false);
                    cpc.greenOnTorquoise.SetActive(false);
                    cpc.orangeOnTorquoise.SetActive(false);
                    cpc.purpleOnTorquoise.SetActive(true);
                    cpc.blueOnTorquoise.SetActive(false);
                    cpc.torquoiseOnTorquoise.SetActive(false);
                    break;

                case 5:
                    Destroy(GameObject.Find("Candle World Item 5"));
                    cpc.torquoiseMissing.SetActive(false);
                    cpc.redOnTorquoise.SetActive(false);
                    cpc.greenOnTorquoise.SetActive(false);
                    cpc.orangeOnTorquoise.SetActive(false);
                    cpc.purpleOnTorquoise.SetActive(false);
                    cpc.blueOnTorquoise.SetActive(true);
                    cpc.torquoiseOnTorquoise.SetActive(false);
                    break;

                case 6:
                    Destroy(GameObject.Find("Candle World Item 6"));
                    cpc.torquoiseMissing.SetActive(false);
                    cpc.redOnTorquoise.SetActive(false);
                    cpc.greenOnTorquoise.SetActive(false);
                    cpc.orangeOnTorquoise.SetActive(false);
                    cpc.purpleOnTorquoise.SetActive(false);
                    cpc.blueOnTorquoise.SetActive(false);
                    cpc.torquoiseOnTorquoise.SetActive(true);
                    break;
            }

            // Each correct flag is set only when its key is 1. A 0 or absent key leaves the field
            // as it was rather than forcing false.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_RED_CANDLE_CORRECT");
            if (load == 1)
            {
                cpc.redCandleCorrectPlaced = true;
            }

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_GREEN_CANDLE_CORRECT");
            if (load == 1)
            {
                cpc.greenCandleCorrectPlaced = true;
            }

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_ORANGE_CANDLE_CORRECT");
            if (load == 1)
            {
                cpc.orangeCandleCorrectPlaced = true;
            }

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_PURPLE_CANDLE_CORRECT");
            if (load == 1)
            {
                cpc.purpleCandleCorrectPlaced = true;
            }

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_BLUE_CANDLE_CORRECT");
            if (load == 1)
            {
                cpc.blueCandleCorrectPlaced = true;
            }

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_TURQUOISE_CANDLE_CORRECT");
            if (load == 1)
            {
                cpc.torquoiseCandleCorrectPlaced = true;
            }

            // Runs only when every placement flag is true, after the six reads above. It enables
            // the six OpenClose components and destroys the pickup items that cpc holds as fields,
            // not by name lookup.
            if (cpc.redCandleCorrectPlaced == true && cpc.blueCandleCorrectPlaced == true && cpc.greenCandleCorrectPlaced == true && cpc.orangeCandleCorrectPlaced == true && cpc.purpleCandleCorrectPlaced == true && cpc.blueCandleCorrectPlaced == true && cpc.torquoiseCandleCorrectPlaced == true)
            {
                // enabled is a component switch, so these OpenClose components stay in place and
                // are turned on rather than created.
                cpc.redOpenClose.enabled = true;
                Destroy(cpc.redPickupItem);
                cpc.greenOpenClose.enabled = true;
                Destroy(cpc.greenPickupItem);
                cpc.orangeOpenClose.enabled = true;
                Destroy(cpc.orangePickupItem);
                cpc.purpleOpenClose.enabled = true;
                Destroy(cpc.purplePickupItem);
                cpc.blueOpenClose.enabled = true;
                Destroy(cpc.bluePickupItem);
                cpc.torquoiseOpenClose.enabled = true;
                Destroy(cpc.torquoisePickupItem);
            }

            // For each lit colour, the flag is set, the candle's scene object is destroyed, and
            // Missing and the holder's own-colour visual are hidden before the lit object is
            // shown. The other five OnRed visuals are left as the holder step set them.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_RED_LIT");
            if (load == 1)
            {
                cpc.redLitAndComplete = true;
                // Candle World Item 1 may already have been destroyed by the holder step. Destroy
                // is deferred to the end of the frame, so Find can still return it here.
                Destroy(GameObject.Find("Candle World Item 1"));
                cpc.redMissing.SetActive(false);
                cpc.redOnRed.SetActive(false);
                // Turning redOn on after hiding redMissing turns the case 0 result back into the
                // lit look for a holder saved while lit.
                cpc.redOn.SetActive(true);
            }

            // Green lit restore, paired with Candle World Item 2 and greenOn.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_GREEN_LIT");
            if (load == 1)
            {
                cpc.greenLitAndComplete = true;
                Destroy(GameObject.Find("Candle World Item 2"));
                cpc.greenMissing.SetActive(false);
                cpc.greenOnGreen.SetActive(false);
                cpc.greenOn.SetActive(true);
            }

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_ORANGE_LIT");
            if (load == 1)
            {
                cpc.orangeLitAndComplete = true;
                Destroy(GameObject.Find("Candle World Item 3"));
                cpc.orangeMissing.SetActive(false);
                cpc.orangeOnOrange.SetActive(false);
                cpc.orangeOn.SetActive(true);
            }

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_PURPLE_LIT");
            if (load == 1)
            {
                cpc.purpleLitAndComplete = true;
                Destroy(GameObject.Find("Candle World Item 4"));
                cpc.purpleMissing.SetActive(false);
                cpc.purpleOnPurple.SetActive(false);
                cpc.purpleOn.SetActive(true);
            }

            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_BLUE_LIT");
            if (load == 1)
            {
                cpc.blueLitAndComplete = true;
                Destroy(GameObject.Find("Candle World Item 5"));
                cpc.blueMissing.SetActive(false);
                cpc.blueOnBlue.SetActive(false);
                cpc.blueOn.SetActive(true);
            }

            // Torquoise lit restore, paired with Candle World Item 6 and the TURQUOISE_LIT key.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_TURQUOISE_LIT");
            if (load == 1)
            {
                cpc.torquoiseLitAndComplete = true;
                Destroy(GameObject.Find("Candle World Item 6"));
                cpc.torquoiseMissing.SetActive(false);
                cpc.torquoiseOnTorquoise.SetActive(false);
                cpc.torquoiseOn.SetActive(true);
            }

            // Completion is restored last, after the lit looks. It repeats Save's pickup
            // destruction and then calls DoCabinetDoors on cpc.
            load = PlayerPrefs.GetInt("INITIATE_CANDLE_CONTROLLER_COMPLETE");
            if (load == 1)
            {
                // isComplete is set before the pickups are removed and DoCabinetDoors runs, so
                // those steps see the puzzle as complete.
                cpc.isComplete = true;

                // Each destroy has its own empty catch, as in Save, so one failing lookup does not
                // stop the rest.
                try
                {
                    Destroy(GameObject.Find("Candle 1 Red Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 2 Green Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 3 Orange Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 4 Purple Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 5 Blue Pickup"));
                }
                catch { }

                try
                {
                    Destroy(GameObject.Find("Candle 6 Torquoise Pickup"));
                }
                catch { }

                // In this class DoCabinetDoors is called only here, so it runs only for a save
                // that recorded completion.
                cpc.DoCabinetDoors();
            }
        }
    }
}
