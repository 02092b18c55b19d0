/*
 * Saves and restores the progress of the memory puzzle held by an I2MemoryPuzzleController, using
 * PlayerPrefs integer keys as storage. Start looks the controller up by scene object name and
 * blanks its display: all three bulbs off, and each of the nine buttons showing its off object.
 * Save clears its key set, then writes every flag as 1 or 0 and the nine button counts and the
 * stage as plain integers, in ten try/catch groups. Load runs only when INITIATE_HAS_SAVED_GAME is
 * 1. It reads those keys back into the controller and rebuilds the visuals: each count picks one
 * of eight display objects, the stage lights bulbs, and completion lights every bulb and removes
 * the buttons. Both methods work through the mpc reference that Start fills, so they expect Start
 * to have run first.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps no puzzle state of its own. Every value it touches lives on the controller in mpc or in
/// PlayerPrefs, under keys starting with INITIATE_MEMORY_PUZZLE_CONTROLLER_. Save and Load are
/// public and are not Unity message methods, so they run only when other code or an editor-wired
/// event calls them. A renamed key must be changed in both methods, because Save writes a literal
/// string and Load reads the same literal. If the two differ, Load sees GetInt's default of 0 for
/// that key.
/// </summary>
public class I2SaveMemoryPuzzleController : MonoBehaviour
{
    /// <summary>
    /// Controller whose public flags, counts, stage and display GameObjects are copied to and from
    /// PlayerPrefs. It is public and so can be assigned in the Inspector, but Start replaces that
    /// value with the component found on the scene object named MemoryPuzzleController. While mpc
    /// is null, every access through it throws NullReferenceException. Save catches these per group
    /// and prints its numbered messages, while Load lets the first one end the method.
    /// </summary>
    public I2MemoryPuzzleController mpc;

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find matches active objects by exact name only, so the controller object must
        // be active and named exactly this when Start runs. Otherwise Find returns null, the
        // GetComponent call throws, mpc keeps whatever value it had, and none of the resets below
        // happen. The lookup is done once, so a controller object created later is not picked up.
        mpc = GameObject.Find("MemoryPuzzleController").GetComponent<I2MemoryPuzzleController>();

        // Each bulb is a pair of objects, an Off and an On, of which one is shown. Starting with
        // all three off matches stage 1. This is the baseline Load builds on, because Load only
        // switches bulbs on and never back off.
        mpc.bulb1Off.SetActive(true);
        mpc.bulb1On.SetActive(false);
        mpc.bulb2Off.SetActive(true);
        mpc.bulb2On.SetActive(false);
        mpc.bulb3Off.SetActive(true);
        mpc.bulb3On.SetActive(false);
        // Button 1's display is eight sibling objects: off plus seven colours, of which one is
        // meant to be active at a time. Start shows off1 and hides every colour. Load's case 0
        // does the same, so a button with a stored count of 0 looks identical before and after
        // loading.
        mpc.off1.SetActive(true);
        mpc.red1.SetActive(false);
        mpc.blue1.SetActive(false);
        mpc.green1.SetActive(false);
        mpc.yellow1.SetActive(false);
        mpc.aqua1.SetActive(false);
        mpc.orange1.SetActive(false);
        mpc.purple1.SetActive(false);
        // Buttons 2 through 9 repeat the same eight-object reset against their own numbered
        // fields. The colour order used throughout is red, blue, green, yellow, aqua, orange,
        // purple, and Load's switch maps counts 1 through 7 onto it in that order.
        mpc.off2.SetActive(true);
        mpc.red2.SetActive(false);
        mpc.blue2.SetActive(false);
        mpc.green2.SetActive(false);
        mpc.yellow2.SetActive(false);
        mpc.aqua2.SetActive(false);
        mpc.orange2.SetActive(false);
        mpc.purple2.SetActive(false);
        mpc.off3.SetActive(true);
        mpc.red3.SetActive(false);
        mpc.blue3.SetActive(false);
        mpc.green3.SetActive(false);
        mpc.yellow3.SetActive(false);
        mpc.aqua3.SetActive(false);
        mpc.orange3.SetActive(false);
        mpc.purple3.SetActive(false);
        // A stored count outside 0 to 7 makes Load's switch match no case. For that button, the
        // state set by these resets is what stays visible, even though the count field on mpc
        // holds the out-of-range value.
        mpc.off4.SetActive(true);
        mpc.red4.SetActive(false);
        mpc.blue4.SetActive(false);
        mpc.green4.SetActive(false);
        mpc.yellow4.SetActive(false);
        mpc.aqua4.SetActive(false);
        mpc.orange4.SetActive(false);
        mpc.purple4.SetActive(false);
        mpc.off5.SetActive(true);
        mpc.red5.SetActive(false);
        mpc.blue5.SetActive(false);
        mpc.green5.SetActive(false);
        mpc.yellow5.SetActive(false);
        mpc.aqua5.SetActive(false);
        mpc.orange5.SetActive(false);
        mpc.purple5.SetActive(false);
        mpc.off6.SetActive(true);
        mpc.red6.SetActive(false);
        mpc.blue6.SetActive(false);
        mpc.green6.SetActive(false);
        mpc.yellow6.SetActive(false);
        mpc.aqua6.SetActive(false);
        mpc.orange6.SetActive(false);
        mpc.purple6.SetActive(false);
        mpc.off7.SetActive(true);
        mpc.red7.SetActive(false);
        mpc.blue7.SetActive(false);
        mpc.green7.SetActive(false);
        mpc.yellow7.SetActive(false);
        mpc.aqua7.SetActive(false);
        mpc.orange7.SetActive(false);
        mpc.purple7.SetActive(false);
        mpc.off8.SetActive(true);
        mpc.red8.SetActive(false);
        mpc.blue8.SetActive(false);
        mpc.green8.SetActive(false);
        mpc.yellow8.SetActive(false);
        mpc.aqua8.SetActive(false);
        mpc.orange8.SetActive(false);
        mpc.purple8.SetActive(false);
        // Start is where the blank display is set, so Load must run after Start for its visuals to
        // stay in place. A Load that ran earlier would set the counts on mpc, and this reset would
        // then hide the matching colour objects again.
        mpc.off9.SetActive(true);
        mpc.red9.SetActive(false);
        mpc.blue9.SetActive(false);
        mpc.green9.SetActive(false);
        mpc.yellow9.SetActive(false);
        mpc.aqua9.SetActive(false);
        mpc.orange9.SetActive(false);
        mpc.purple9.SetActive(false);
    }

    /// <summary>
    /// Writes a full snapshot in two passes. First DeleteKey runs on every listed key, then SetInt
    /// writes each value, grouped into ten try blocks. Booleans become 1 or 0, and integers are
    /// stored unchanged. Nothing here sets INITIATE_HAS_SAVED_GAME, which Load checks before
    /// reading any of these keys, so calling Save alone does not make a later Load restore
    /// anything.
    /// </summary>
    public void Save()
    {
        // Deleting before writing means a value that throws while being read ends up absent,
        // rather than keeping what an earlier Save stored. Load then gets GetInt's default of 0
        // for it, which decodes as false for a flag or as a count or stage of 0. Each SetInt below
        // overwrites on its own, so this delete pass only matters for keys that end up not being
        // written.
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_IS_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_HAS_STARTED");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_1");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_2");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_3");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_4");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_1");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_2");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_3");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_4");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_5");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_1");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_2");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_3");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_4");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_1");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_2");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_3");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_4");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_5");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_1");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_2");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_3");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_4");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_5");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_6");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_1");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_2");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_3");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_1_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_2_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_3_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_4_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_5_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_6_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_7_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_8_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_9_COUNT");
        // The stage key is cleared with the rest. If group 10 fails, Load reads 0 here and
        // promotes it to stage 1.
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE");

        // Each try block covers one group of related fields. The bare catch swallows any
        // exception, prints a numbered message (1 to 10, in file order) through
        // MonoBehaviour.print, and lets the next group run. Example: if reading stage1_2ready
        // threw, STAGE_1_1 would already be written, STAGE_1_2 and STAGE_1_3 would stay deleted,
        // message 3 would print, and group 4 would still run.
        try
        {
            // Booleans are encoded as 1 for true and 0 for false. Load decodes only an exact 1 as
            // true, so the two methods must keep this pairing if either changes.
            if (mpc.isComplete == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_IS_COMPLETE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_IS_COMPLETE", 0);
            }
        }
        catch
        {
            // The number in each message identifies the failing group. That is the only clue left,
            // because the exception object itself is discarded.
            print("Error Saving Memory Puzzle Controller 1");
        }

        try
        {
            // hasStarted is saved apart from isComplete, in its own group. Load restores it first
            // and isComplete last.
            if (mpc.hasStarted == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_HAS_STARTED", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_HAS_STARTED", 0);
            }
        }
        catch
        {
            print("Error Saving Memory Puzzle Controller 2");
        }

        try
        {
            // Group 3 writes the three stage1 ready flags, each to the STAGE_1_n key with the
            // matching number.
            if (mpc.stage1_1ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_1", 0);
            }

            if (mpc.stage1_2ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_2", 0);
            }

            if (mpc.stage1_3ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_3", 0);
            }
        }
        catch
        {
            print("Error Saving Memory Puzzle Controller 3");
        }

        try
        {
            // Group 4 writes six flags, OTHER_1_1 through OTHER_1_6, mapping each other1_nOff
            // field to the key with the same numbers. A throw partway through leaves the remaining
            // keys of this group absent.
            if (mpc.other1_1Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_1", 0);
            }

            if (mpc.other1_2Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_2", 0);
            }

            if (mpc.other1_3Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_3", 0);
            }

            if (mpc.other1_4Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_4", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_4", 0);
            }

            if (mpc.other1_5Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_5", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_5", 0);
            }

            if (mpc.other1_6Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_6", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_6", 0);
            }
        }
        catch
        {
            print("Error Saving Memory Puzzle Controller 4");
        }

        try
        {
            // Group 5 writes the four stage2 ready flags to STAGE_2_1 through STAGE_2_4.
            if (mpc.stage2_1ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_1", 0);
            }

            if (mpc.stage2_2ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_2", 0);
            }

            if (mpc.stage2_3ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_3", 0);
            }

            if (mpc.stage2_4ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_4", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_4", 0);
            }
        }
        catch
        {
            print("Error Saving Memory Puzzle Controller 5");
        }

        try
        {
            // Group 6 writes the five other2 flags to OTHER_2_1 through OTHER_2_5.
            if (mpc.other2_1Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_1", 0);
            }

            if (mpc.other2_2Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_2", 0);
            }

            if (mpc.other2_3Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_3", 0);
            }

            if (mpc.other2_4Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_4", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_4", 0);
            }

            if (mpc.other2_5Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_5", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_5", 0);
            }
        }
        catch
        {
            print("Error Saving Memory Puzzle Controller 6");
        }

        try
        {
            // Group 7 writes the six stage3 ready flags to STAGE_3_1 through STAGE_3_6.
            if (mpc.stage3_1ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_1", 0);
            }

            if (mpc.stage3_2ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_2", 0);
            }

            if (mpc.stage3_3ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_3", 0);
            }

            if (mpc.stage3_4ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_4", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_4", 0);
            }

            if (mpc.stage3_5ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_5", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_5", 0);
            }

            if (mpc.stage3_6ready == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_6", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_6", 0);
            }
        }
        catch
        {
            print("Error Saving Memory Puzzle Controller 7");
        }

        try
        {
            // Group 8 writes the three other3 flags. It is the last boolean group before the
            // integer values.
            if (mpc.other3_1Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_1", 0);
            }

            if (mpc.other3_2Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_2", 0);
            }

            if (mpc.other3_3Off == true)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_3", 0);
            }
        }
        catch
        {
            print("Error Saving Memory Puzzle Controller 8");
        }

        //Values

        int intValue = 0;

        // The nine counts are stored as raw integers with no range check. Load maps only 0 to 7
        // onto visuals, so any other stored value is restored into the count field but changes no
        // display object.
        try
        {
            // intValue is reused as a staging variable for each read. A throw on any line here
            // stops the rest of this group, so every later BUTTON_n_COUNT key stays deleted and
            // loads as 0.
            intValue = mpc.button1Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_1_COUNT", intValue);

            intValue = mpc.button2Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_2_COUNT", intValue);

            intValue = mpc.button3Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_3_COUNT", intValue);

            intValue = mpc.button4Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_4_COUNT", intValue);

            intValue = mpc.button5Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_5_COUNT", intValue);

            intValue = mpc.button6Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_6_COUNT", intValue);

            intValue = mpc.button7Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_7_COUNT", intValue);

            intValue = mpc.button8Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_8_COUNT", intValue);

            intValue = mpc.button9Count;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_9_COUNT", intValue);
        }
        catch
        {
            // Message 9 covers all nine counts at once, so it does not say which button's read
            // failed.
            print("Error Saving Memory Puzzle Controller 9");
        }

        try
        {
            // stage is stored unchanged, including 0. Load later treats a stored 0 as stage 1.
            intValue = mpc.stage;
            PlayerPrefs.SetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE", intValue);
        }
        catch
        {
            print("Error Saving Memory Puzzle Controller 10");
        }
    }

    /// <summary>
    /// Rebuilds mpc from the saved keys, then makes the scene match. Flags come first, then the
    /// nine counts with their displays, then the stage bulbs, and isComplete last because its
    /// branch overrides the bulbs and destroys objects. There is no try/catch in this method, so an
    /// exception from any step ends the load at that point, leaving earlier fields set and later
    /// ones untouched.
    /// </summary>
    public void Load()
    {
        // GetInt returns 0 for a missing key. With no INITIATE_HAS_SAVED_GAME key, or any value
        // other than 1, the method changes nothing, and the controller keeps its current state,
        // including Start's blank display.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // Each flag decodes the same way: exactly 1 gives true, while 0, a missing key or any
            // other integer gives false. Every flag is assigned in both branches, so none keeps
            // the value it had before the load.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_HAS_STARTED") == 1)
            {
                mpc.hasStarted = true;
            }
            else
            {
                mpc.hasStarted = false;
            }

            // The three stage1 ready flags, read from the keys that group 3 of Save writes.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_1") == 1)
            {
                mpc.stage1_1ready = true;
            }
            else 
            {
                mpc.stage1_1ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_2") == 1)
            {
                mpc.stage1_2ready = true;
            }
            else
            {
                mpc.stage1_2ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_1_3") == 1)
            {
                mpc.stage1_3ready = true;
            }
            else
            {
                mpc.stage1_3ready = false;
            }

            // The six other1 flags, OTHER_1_1 to OTHER_1_6. A key left deleted by a failed Save
            // group reads as 0 and so as false.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_1") == 1)
            {
                mpc.other1_1Off = true;
            }
            else
            {
                mpc.other1_1Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_2") == 1)
            {
                mpc.other1_2Off = true;
            }
            else
            {
                mpc.other1_2Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_3") == 1)
            {
                mpc.other1_3Off = true;
            }
            else
            {
                mpc.other1_3Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_4") == 1)
            {
                mpc.other1_4Off = true;
            }
            else
            {
                mpc.other1_4Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_5") == 1)
            {
                mpc.other1_5Off = true;
            }
            else
            {
                mpc.other1_5Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_1_6") == 1)
            {
                mpc.other1_6Off = true;
            }
            else
            {
                mpc.other1_6Off = false;
            }

            // The four stage2 ready flags, decoded with the same exact-1 rule.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_1") == 1)
            {
                mpc.stage2_1ready = true;
            }
            else
            {
                mpc.stage2_1ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_2") == 1)
            {
                mpc.stage2_2ready = true;
            }
            else
            {
                mpc.stage2_2ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_3") == 1)
            {
                mpc.stage2_3ready = true;
            }
            else
            {
                mpc.stage2_3ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_2_4") == 1)
            {
                mpc.stage2_4ready = true;
            }
            else
            {
                mpc.stage2_4ready = false;
            }

            // The five other2 flags, OTHER_2_1 to OTHER_2_5.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_1") == 1)
            {
                mpc.other2_1Off = true;
            }
            else
            {
                mpc.other2_1Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_2") == 1)
            {
                mpc.other2_2Off = true;
            }
            else
            {
                mpc.other2_2Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_3") == 1)
            {
                mpc.other2_3Off = true;
            }
            else
            {
                mpc.other2_3Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_4") == 1)
            {
                mpc.other2_4Off = true;
            }
            else
            {
                mpc.other2_4Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_2_5") == 1)
            {
                mpc.other2_5Off = true;
            }
            else
            {
                mpc.other2_5Off = false;
            }

            // The six stage3 ready flags. Like all the flags above, they are only copied onto mpc;
            // this method changes no display object because of them.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_1") == 1)
            {
                mpc.stage3_1ready = true;
            }
            else
            {
                mpc.stage3_1ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_2") == 1)
            {
                mpc.stage3_2ready = true;
            }
            else
            {
                mpc.stage3_2ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_3") == 1)
            {
                mpc.stage3_3ready = true;
            }
            else
            {
                mpc.stage3_3ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_4") == 1)
            {
                mpc.stage3_4ready = true;
            }
            else
            {
                mpc.stage3_4ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_5") == 1)
            {
                mpc.stage3_5ready = true;
            }
            else
            {
                mpc.stage3_5ready = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE_3_6") == 1)
            {
                mpc.stage3_6ready = true;
            }
            else
            {
                mpc.stage3_6ready = false;
            }

            // The three other3 flags, which are the last booleans restored before the integer
            // values.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_1") == 1)
            {
                mpc.other3_1Off = true;
            }
            else
            {
                mpc.other3_1Off = false; ;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_2") == 1)
            {
                mpc.other3_2Off = true;
            }
            else
            {
                mpc.other3_2Off = false;
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_OTHER_3_3") == 1)
            {
                mpc.other3_3Off = true;
            }
            else
            {
                mpc.other3_3Off = false;
            }

            // intValue is declared inside the saved-game branch and reused for every integer key
            // below: the nine counts, then the stage.
            int intValue = 0;

            // The stored count is copied onto mpc before the switch runs. button1Count therefore
            // holds the saved value even when the switch matches no case.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_1_COUNT");
            mpc.button1Count = intValue;
            // Count-to-display mapping: 0 off, 1 red, 2 blue, 3 green, 4 yellow, 5 aqua, 6 orange,
            // 7 purple. Each case activates one of the eight objects and deactivates the other
            // seven, so the result does not depend on what Start or an earlier load left showing.
            // Example: a stored 3 sets button1Count to 3 and shows only green1. A value such as 8
            // or -1 matches no case and leaves all eight objects as they were.
            switch (intValue)
            {
                // Case 0 repeats Start's reset for this button, so a missing key and a saved 0
                // both show off1.
                case 0:
                    mpc.off1.SetActive(true);
                    mpc.red1.SetActive(false);
                    mpc.blue1.SetActive(false);
                    mpc.green1.SetActive(false);
                    mpc.yellow1.SetActive(false);
                    mpc.aqua1.SetActive(false);
                    mpc.orange1.SetActive(false);
                    mpc.purple1.SetActive(false);
                    break;
                // Counts 1 to 7 each select one colour. Adding a colour means adding a case here
                // and in the eight other switches, plus a reset line for it in Start.
                case 1:
                    mpc.off1.SetActive(false);
                    mpc.red1.SetActive(true);
                    mpc.blue1.SetActive(false);
                    mpc.green1.SetActive(false);
                    mpc.yellow1.SetActive(false);
                    mpc.aqua1.SetActive(false);
                    mpc.orange1.SetActive(false);
                    mpc.purple1.SetActive(false);
                    break;
                case 2:
                    mpc.off1.SetActive(false);
                    mpc.red1.SetActive(false);
                    mpc.blue1.SetActive(true);
                    mpc.green1.SetActive(false);
                    mpc.yellow1.SetActive(false);
                    mpc.aqua1.SetActive(false);
                    mpc.orange1.SetActive(false);
                    mpc.purple1.SetActive(false);
                    break;
                case 3:
                    mpc.off1.SetActive(false);
                    mpc.red1.SetActive(false);
                    mpc.blue1.SetActive(false);
                    mpc.green1.SetActive(true);
                    mpc.yellow1.SetActive(false);
                    mpc.aqua1.SetActive(false);
                    mpc.orange1.SetActive(false);
                    mpc.purple1.SetActive(false);
                    break;
                case 4:
                    mpc.off1.SetActive(false);
                    mpc.red1.SetActive(false);
                    mpc.blue1.SetActive(false);
                    mpc.green1.SetActive(false);
                    mpc.yellow1.SetActive(true);
                    mpc.aqua1.SetActive(false);
                    mpc.orange1.SetActive(false);
                    mpc.purple1.SetActive(false);
                    break;
                case 5:
                    mpc.off1.SetActive(false);
                    mpc.red1.SetActive(false);
                    mpc.blue1.SetActive(false);
                    mpc.green1.SetActive(false);
                    mpc.yellow1.SetActive(false);
                    mpc.aqua1.SetActive(true);
                    mpc.orange1.SetActive(false);
                    mpc.purple1.SetActive(false);
                    break;
                case 6:
                    mpc.off1.SetActive(false);
                    mpc.red1.SetActive(false);
                    mpc.blue1.SetActive(false);
                    mpc.green1.SetActive(false);
                    mpc.yellow1.SetActive(false);
                    mpc.aqua1.SetActive(false);
                    mpc.orange1.SetActive(true);
                    mpc.purple1.SetActive(false);
                    break;
                case 7:
                    mpc.off1.SetActive(false);
                    mpc.red1.SetActive(false);
                    mpc.blue1.SetActive(false);
                    mpc.green1.SetActive(false);
                    mpc.yellow1.SetActive(false);
                    mpc.aqua1.SetActive(false);
                    mpc.orange1.SetActive(false);
                    // Purple is the highest mapped value. Nothing in this method wraps or clamps
                    // counts above 7.
                    mpc.purple1.SetActive(true);
                    break;
            }

            intValue = 0;

            // Button 2 uses the same mapping against its own key and its own off2 to purple2
            // objects. Buttons 3 to 9 follow the identical pattern.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_2_COUNT");
            mpc.button2Count = intValue;
            // Each button's switch is independent, so an out-of-range count leaves only that one
            // button's display unchanged.
            switch (intValue)
            {
                case 0:
                    mpc.off2.SetActive(true);
                    mpc.red2.SetActive(false);
                    mpc.blue2.SetActive(false);
                    mpc.green2.SetActive(false);
                    mpc.yellow2.SetActive(false);
                    mpc.aqua2.SetActive(false);
                    mpc.orange2.SetActive(false);
                    mpc.purple2.SetActive(false);
                    break;
                case 1:
                    mpc.off2.SetActive(false);
                    mpc.red2.SetActive(true);
                    mpc.blue2.SetActive(false);
                    mpc.green2.SetActive(false);
                    mpc.yellow2.SetActive(false);
                    mpc.aqua2.SetActive(false);
                    mpc.orange2.SetActive(false);
                    mpc.purple2.SetActive(false);
                    break;
                case 2:
                    mpc.off2.SetActive(false);
                    mpc.red2.SetActive(false);
                    mpc.blue2.SetActive(true);
                    mpc.green2.SetActive(false);
                    mpc.yellow2.SetActive(false);
                    mpc.aqua2.SetActive(false);
                    mpc.orange2.SetActive(false);
                    mpc.purple2.SetActive(false);
                    break;
                case 3:
                    mpc.off2.SetActive(false);
                    mpc.red2.SetActive(false);
                    mpc.blue2.SetActive(false);
                    mpc.green2.SetActive(true);
                    mpc.yellow2.SetActive(false);
                    mpc.aqua2.SetActive(false);
                    mpc.orange2.SetActive(false);
                    mpc.purple2.SetActive(false);
                    break;
                case 4:
                    mpc.off2.SetActive(false);
                    mpc.red2.SetActive(false);
                    mpc.blue2.SetActive(false);
                    mpc.green2.SetActive(false);
                    mpc.yellow2.SetActive(true);
                    mpc.aqua2.SetActive(false);
                    mpc.orange2.SetActive(false);
                    mpc.purple2.SetActive(false);
                    break;
                case 5:
                    mpc.off2.SetActive(false);
                    mpc.red2.SetActive(false);
                    mpc.blue2.SetActive(false);
                    mpc.green2.SetActive(false);
                    mpc.yellow2.SetActive(false);
                    mpc.aqua2.SetActive(true);
                    mpc.orange2.SetActive(false);
                    mpc.purple2.SetActive(false);
                    break;
                case 6:
                    mpc.off2.SetActive(false);
                    mpc.red2.SetActive(false);
                    mpc.blue2.SetActive(false);
                    mpc.green2.SetActive(false);
                    mpc.yellow2.SetActive(false);
                    mpc.aqua2.SetActive(false);
                    mpc.orange2.SetActive(true);
                    mpc.purple2.SetActive(false);
                    break;
                case 7:
                    mpc.off2.SetActive(false);
                    mpc.red2.SetActive(false);
                    mpc.blue2.SetActive(false);
                    mpc.green2.SetActive(false);
                    mpc.yellow2.SetActive(false);
                    mpc.aqua2.SetActive(false);
                    mpc.orange2.SetActive(false);
                    mpc.purple2.SetActive(true);
                    break;
            }

            intValue = 0;

            // Button 3 is restored the same way. Example: a stored 6 sets button3Count to 6 and
            // shows only orange3.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_3_COUNT");
            mpc.button3Count = intValue;
            switch (intValue)
            {
                case 0:
                    mpc.off3.SetActive(true);
                    mpc.red3.SetActive(false);
                    mpc.blue3.SetActive(false);
                    mpc.green3.SetActive(false);
                    mpc.yellow3.SetActive(false);
                    mpc.aqua3.SetActive(false);
                    mpc.orange3.SetActive(false);
                    mpc.purple3.SetActive(false);
                    break;
                case 1:
                    mpc.off3.SetActive(false);
                    mpc.red3.SetActive(true);
                    mpc.blue3.SetActive(false);
                    mpc.green3.SetActive(false);
                    mpc.yellow3.SetActive(false);
                    mpc.aqua3.SetActive(false);
                    mpc.orange3.SetActive(false);
                    mpc.purple3.SetActive(false);
                    break;
                case 2:
                    mpc.off3.SetActive(false);
                    mpc.red3.SetActive(false);
                    mpc.blue3.SetActive(true);
                    mpc.green3.SetActive(false);
                    mpc.yellow3.SetActive(false);
                    mpc.aqua3.SetActive(false);
                    mpc.orange3.SetActive(false);
                    mpc.purple3.SetActive(false);
                    break;
                case 3:
                    mpc.off3.SetActive(false);
                    mpc.red3.SetActive(false);
                    mpc.blue3.SetActive(false);
                    mpc.green3.SetActive(true);
                    mpc.yellow3.SetActive(false);
                    mpc.aqua3.SetActive(false);
                    mpc.orange3.SetActive(false);
                    mpc.purple3.SetActive(false);
                    break;
                case 4:
                    mpc.off3.SetActive(false);
                    mpc.red3.SetActive(false);
                    mpc.blue3.SetActive(false);
                    mpc.green3.SetActive(false);
                    mpc.yellow3.SetActive(true);
                    mpc.aqua3.SetActive(false);
                    mpc.orange3.SetActive(false);
                    mpc.purple3.SetActive(false);
                    break;
                case 5:
                    mpc.off3.SetActive(false);
                    mpc.red3.SetActive(false);
                    mpc.blue3.SetActive(false);
                    mpc.green3.SetActive(false);
                    mpc.yellow3.SetActive(false);
                    mpc.aqua3.SetActive(true);
                    mpc.orange3.SetActive(false);
                    mpc.purple3.SetActive(false);
                    break;
                case 6:
                    mpc.off3.SetActive(false);
                    mpc.red3.SetActive(false);
                    mpc.blue3.SetActive(false);
                    mpc.green3.SetActive(false);
                    mpc.yellow3.SetActive(false);
                    mpc.aqua3.SetActive(false);
                    mpc.orange3.SetActive(true);
                    mpc.purple3.SetActive(false);
                    break;
                case 7:
                    mpc.off3.SetActive(false);
                    mpc.red3.SetActive(false);
                    mpc.blue3.SetActive(false);
                    mpc.green3.SetActive(false);
                    mpc.yellow3.SetActive(false);
                    mpc.aqua3.SetActive(false);
                    mpc.orange3.SetActive(false);
                    mpc.purple3.SetActive(true);
                    break;
            }

            intValue = 0;

            // Button 4. A key left deleted by a failed Save reads as 0, so button4Count becomes 0
            // and off4 is shown, matching Start's state.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_4_COUNT");
            mpc.button4Count = intValue;
            switch (intValue)
            {
                case 0:
                    mpc.off4.SetActive(true);
                    mpc.red4.SetActive(false);
                    mpc.blue4.SetActive(false);
                    mpc.green4.SetActive(false);
                    mpc.yellow4.SetActive(false);
                    mpc.aqua4.SetActive(false);
                    mpc.orange4.SetActive(false);
                    mpc.purple4.SetActive(false);
                    break;
                case 1:
                    mpc.off4.SetActive(false);
                    mpc.red4.SetActive(true);
                    mpc.blue4.SetActive(false);
                    mpc.green4.SetActive(false);
                    mpc.yellow4.SetActive(false);
                    mpc.aqua4.SetActive(false);
                    mpc.orange4.SetActive(false);
                    mpc.purple4.SetActive(false);
                    break;
                case 2:
                    mpc.off4.SetActive(false);
                    mpc.red4.SetActive(false);
                    mpc.blue4.SetActive(true);
                    mpc.green4.SetActive(false);
                    mpc.yellow4.SetActive(false);
                    mpc.aqua4.SetActive(false);
                    mpc.orange4.SetActive(false);
                    mpc.purple4.SetActive(false);
                    break;
                case 3:
                    mpc.off4.SetActive(false);
                    mpc.red4.SetActive(false);
                    mpc.blue4.SetActive(false);
                    mpc.green4.SetActive(true);
                    mpc.yellow4.SetActive(false);
                    mpc.aqua4.SetActive(false);
                    mpc.orange4.SetActive(false);
                    mpc.purple4.SetActive(false);
                    break;
                case 4:
                    mpc.off4.SetActive(false);
                    mpc.red4.SetActive(false);
                    mpc.blue4.SetActive(false);
                    mpc.green4.SetActive(false);
                    mpc.yellow4.SetActive(true);
                    mpc.aqua4.SetActive(false);
                    mpc.orange4.SetActive(false);
                    mpc.purple4.SetActive(false);
                    break;
                case 5:
                    mpc.off4.SetActive(false);
                    mpc.red4.SetActive(false);
                    mpc.blue4.SetActive(false);
                    mpc.green4.SetActive(false);
                    mpc.yellow4.SetActive(false);
                    mpc.aqua4.SetActive(true);
                    mpc.orange4.SetActive(false);
                    mpc.purple4.SetActive(false);
                    break;
                case 6:
                    mpc.off4.SetActive(false);
                    mpc.red4.SetActive(false);
                    mpc.blue4.SetActive(false);
                    mpc.green4.SetActive(false);
                    mpc.yellow4.SetActive(false);
                    mpc.aqua4.SetActive(false);
                    mpc.orange4.SetActive(true);
                    mpc.purple4.SetActive(false);
                    break;
                case 7:
                    mpc.off4.SetActive(false);
                    mpc.red4.SetActive(false);
                    mpc.blue4.SetActive(false);
                    mpc.green4.SetActive(false);
                    mpc.yellow4.SetActive(false);
                    mpc.aqua4.SetActive(false);
                    mpc.orange4.SetActive(false);
                    mpc.purple4.SetActive(true);
                    break;
            }

            intValue = 0;

            // Button 5. Example: a stored 1 shows only red5 and hides off5 along with the other
            // colours.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_5_COUNT");
            mpc.button5Count = intValue;
            switch (intValue)
            {
                case 0:
                    mpc.off5.SetActive(true);
                    mpc.red5.SetActive(false);
                    mpc.blue5.SetActive(false);
                    mpc.green5.SetActive(false);
                    mpc.yellow5.SetActive(false);
                    mpc.aqua5.SetActive(false);
                    mpc.orange5.SetActive(false);
                    mpc.purple5.SetActive(false);
                    break;
                case 1:
                    mpc.off5.SetActive(false);
                    mpc.red5.SetActive(true);
                    mpc.blue5.SetActive(false);
                    mpc.green5.SetActive(false);
                    mpc.yellow5.SetActive(false);
                    mpc.aqua5.SetActive(false);
                    mpc.orange5.SetActive(false);
                    mpc.purple5.SetActive(false);
                    break;
                case 2:
                    mpc.off5.SetActive(false);
                    mpc.red5.SetActive(false);
                    mpc.blue5.SetActive(true);
                    mpc.green5.SetActive(false);
                    mpc.yellow5.SetActive(false);
                    mpc.aqua5.SetActive(false);
                    mpc.orange5.SetActive(false);
                    mpc.purple5.SetActive(false);
                    break;
                case 3:
                    mpc.off5.SetActive(false);
                    mpc.red5.SetActive(false);
                    mpc.blue5.SetActive(false);
                    mpc.green5.SetActive(true);
                    mpc.yellow5.SetActive(false);
                    mpc.aqua5.SetActive(false);
                    mpc.orange5.SetActive(false);
                    mpc.purple5.SetActive(false);
                    break;
                case 4:
                    mpc.off5.SetActive(false);
                    mpc.red5.SetActive(false);
                    mpc.blue5.SetActive(false);
                    mpc.green5.SetActive(false);
                    mpc.yellow5.SetActive(true);
                    mpc.aqua5.SetActive(false);
                    mpc.orange5.SetActive(false);
                    mpc.purple5.SetActive(false);
                    break;
                case 5:
                    mpc.off5.SetActive(false);
                    mpc.red5.SetActive(false);
                    mpc.blue5.SetActive(false);
                    mpc.green5.SetActive(false);
                    mpc.yellow5.SetActive(false);
                    mpc.aqua5.SetActive(true);
                    mpc.orange5.SetActive(false);
                    mpc.purple5.SetActive(false);
                    break;
                case 6:
                    mpc.off5.SetActive(false);
                    mpc.red5.SetActive(false);
                    mpc.blue5.SetActive(false);
                    mpc.green5.SetActive(false);
                    mpc.yellow5.SetActive(false);
                    mpc.aqua5.SetActive(false);
                    mpc.orange5.SetActive(true);
                    mpc.purple5.SetActive(false);
                    break;
                case 7:
                    mpc.off5.SetActive(false);
                    mpc.red5.SetActive(false);
                    mpc.blue5.SetActive(false);
                    mpc.green5.SetActive(false);
                    mpc.yellow5.SetActive(false);
                    mpc.aqua5.SetActive(false);
                    mpc.orange5.SetActive(false);
                    mpc.purple5.SetActive(true);
                    break;
            }

            intValue = 0;

            // Button 6. Example: a stored 7 shows only purple6, the last mapped colour.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_6_COUNT");
            mpc.button6Count = intValue;
            switch (intValue)
            {
                case 0:
                    mpc.off6.SetActive(true);
                    mpc.red6.SetActive(false);
                    mpc.blue6.SetActive(false);
                    mpc.green6.SetActive(false);
                    mpc.yellow6.SetActive(false);
                    mpc.aqua6.SetActive(false);
                    mpc.orange6.SetActive(false);
                    mpc.purple6.SetActive(false);
                    break;
                case 1:
                    mpc.off6.SetActive(false);
                    mpc.red6.SetActive(true);
                    mpc.blue6.SetActive(false);
                    mpc.green6.SetActive(false);
                    mpc.yellow6.SetActive(false);
                    mpc.aqua6.SetActive(false);
                    mpc.orange6.SetActive(false);
                    mpc.purple6.SetActive(false);
                    break;
                case 2:
                    mpc.off6.SetActive(false);
                    mpc.red6.SetActive(false);
                    mpc.blue6.SetActive(true);
                    mpc.green6.SetActive(false);
                    mpc.yellow6.SetActive(false);
                    mpc.aqua6.SetActive(false);
                    mpc.orange6.SetActive(false);
                    mpc.purple6.SetActive(false);
                    break;
                case 3:
                    mpc.off6.SetActive(false);
                    mpc.red6.SetActive(false);
                    mpc.blue6.SetActive(false);
                    mpc.green6.SetActive(true);
                    mpc.yellow6.SetActive(false);
                    mpc.aqua6.SetActive(false);
                    mpc.orange6.SetActive(false);
                    mpc.purple6.SetActive(false);
                    break;
                case 4:
                    mpc.off6.SetActive(false);
                    mpc.red6.SetActive(false);
                    mpc.blue6.SetActive(false);
                    mpc.green6.SetActive(false);
                    mpc.yellow6.SetActive(true);
                    mpc.aqua6.SetActive(false);
                    mpc.orange6.SetActive(false);
                    mpc.purple6.SetActive(false);
                    break;
                case 5:
                    mpc.off6.SetActive(false);
                    mpc.red6.SetActive(false);
                    mpc.blue6.SetActive(false);
                    mpc.green6.SetActive(false);
                    mpc.yellow6.SetActive(false);
                    mpc.aqua6.SetActive(true);
                    mpc.orange6.SetActive(false);
                    mpc.purple6.SetActive(false);
                    break;
                case 6:
                    mpc.off6.SetActive(false);
                    mpc.red6.SetActive(false);
                    mpc.blue6.SetActive(false);
                    mpc.green6.SetActive(false);
                    mpc.yellow6.SetActive(false);
                    mpc.aqua6.SetActive(false);
                    mpc.orange6.SetActive(true);
                    mpc.purple6.SetActive(false);
                    break;
                case 7:
                    mpc.off6.SetActive(false);
                    mpc.red6.SetActive(false);
                    mpc.blue6.SetActive(false);
                    mpc.green6.SetActive(false);
                    mpc.yellow6.SetActive(false);
                    mpc.aqua6.SetActive(false);
                    mpc.orange6.SetActive(false);
                    mpc.purple6.SetActive(true);
                    break;
            }

            intValue = 0;

            // Button 7. Example: a stored 4 shows only yellow7.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_7_COUNT");
            mpc.button7Count = intValue;
            switch (intValue)
            {
                case 0:
                    mpc.off7.SetActive(true);
                    mpc.red7.SetActive(false);
                    mpc.blue7.SetActive(false);
                    mpc.green7.SetActive(false);
                    mpc.yellow7.SetActive(false);
                    mpc.aqua7.SetActive(false);
                    mpc.orange7.SetActive(false);
                    mpc.purple7.SetActive(false);
                    break;
                case 1:
                    mpc.off7.SetActive(false);
                    mpc.red7.SetActive(true);
                    mpc.blue7.SetActive(false);
                    mpc.green7.SetActive(false);
                    mpc.yellow7.SetActive(false);
                    mpc.aqua7.SetActive(false);
                    mpc.orange7.SetActive(false);
                    mpc.purple7.SetActive(false);
                    break;
                case 2:
                    mpc.off7.SetActive(false);
                    mpc.red7.SetActive(false);
                    mpc.blue7.SetActive(true);
                    mpc.green7.SetActive(false);
                    mpc.yellow7.SetActive(false);
                    mpc.aqua7.SetActive(false);
                    mpc.orange7.SetActive(false);
                    mpc.purple7.SetActive(false);
                    break;
                case 3:
                    mpc.off7.SetActive(false);
                    mpc.red7.SetActive(false);
                    mpc.blue7.SetActive(false);
                    mpc.green7.SetActive(true);
                    mpc.yellow7.SetActive(false);
                    mpc.aqua7.SetActive(false);
                    mpc.orange7.SetActive(false);
                    mpc.purple7.SetActive(false);
                    break;
                case 4:
                    mpc.off7.SetActive(false);
                    mpc.red7.SetActive(false);
                    mpc.blue7.SetActive(false);
                    mpc.green7.SetActive(false);
                    mpc.yellow7.SetActive(true);
                    mpc.aqua7.SetActive(false);
                    mpc.orange7.SetActive(false);
                    mpc.purple7.SetActive(false);
                    break;
                case 5:
                    mpc.off7.SetActive(false);
                    mpc.red7.SetActive(false);
                    mpc.blue7.SetActive(false);
                    mpc.green7.SetActive(false);
                    mpc.yellow7.SetActive(false);
                    mpc.aqua7.SetActive(true);
                    mpc.orange7.SetActive(false);
                    mpc.purple7.SetActive(false);
                    break;
                case 6:
                    mpc.off7.SetActive(false);
                    mpc.red7.SetActive(false);
                    mpc.blue7.SetActive(false);
                    mpc.green7.SetActive(false);
                    mpc.yellow7.SetActive(false);
                    mpc.aqua7.SetActive(false);
                    mpc.orange7.SetActive(true);
                    mpc.purple7.SetActive(false);
                    break;
                case 7:
                    mpc.off7.SetActive(false);
                    mpc.red7.SetActive(false);
                    mpc.blue7.SetActive(false);
                    mpc.green7.SetActive(false);
                    mpc.yellow7.SetActive(false);
                    mpc.aqua7.SetActive(false);
                    mpc.orange7.SetActive(false);
                    mpc.purple7.SetActive(true);
                    break;
            }

            intValue = 0;

            // Button 8. Example: a stored 2 shows only blue8.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_8_COUNT");
            mpc.button8Count = intValue;
            switch (intValue)
            {
                case 0:
                    mpc.off8.SetActive(true);
                    mpc.red8.SetActive(false);
                    mpc.blue8.SetActive(false);
                    mpc.green8.SetActive(false);
                    mpc.yellow8.SetActive(false);
                    mpc.aqua8.SetActive(false);
                    mpc.orange8.SetActive(false);
                    mpc.purple8.SetActive(false);
                    break;
                case 1:
                    mpc.off8.SetActive(false);
                    mpc.red8.SetActive(true);
                    mpc.blue8.SetActive(false);
                    mpc.green8.SetActive(false);
                    mpc.yellow8.SetActive(false);
                    mpc.aqua8.SetActive(false);
                    mpc.orange8.SetActive(false);
                    mpc.purple8.SetActive(false);
                    break;
                case 2:
                    mpc.off8.SetActive(false);
                    mpc.red8.SetActive(false);
                    mpc.blue8.SetActive(true);
                    mpc.green8.SetActive(false);
                    mpc.yellow8.SetActive(false);
                    mpc.aqua8.SetActive(false);
                    mpc.orange8.SetActive(false);
                    mpc.purple8.SetActive(false);
                    break;
                case 3:
                    mpc.off8.SetActive(false);
                    mpc.red8.SetActive(false);
                    mpc.blue8.SetActive(false);
                    mpc.green8.SetActive(true);
                    mpc.yellow8.SetActive(false);
                    mpc.aqua8.SetActive(false);
                    mpc.orange8.SetActive(false);
                    mpc.purple8.SetActive(false);
                    break;
                case 4:
                    mpc.off8.SetActive(false);
                    mpc.red8.SetActive(false);
                    mpc.blue8.SetActive(false);
                    mpc.green8.SetActive(false);
                    mpc.yellow8.SetActive(true);
                    mpc.aqua8.SetActive(false);
                    mpc.orange8.SetActive(false);
                    mpc.purple8.SetActive(false);
                    break;
                case 5:
                    mpc.off8.SetActive(false);
                    mpc.red8.SetActive(false);
                    mpc.blue8.SetActive(false);
                    mpc.green8.SetActive(false);
                    mpc.yellow8.SetActive(false);
                    mpc.aqua8.SetActive(true);
                    mpc.orange8.SetActive(false);
                    mpc.purple8.SetActive(false);
                    break;
                case 6:
                    mpc.off8.SetActive(false);
                    mpc.red8.SetActive(false);
                    mpc.blue8.SetActive(false);
                    mpc.green8.SetActive(false);
                    mpc.yellow8.SetActive(false);
                    mpc.aqua8.SetActive(false);
                    mpc.orange8.SetActive(true);
                    mpc.purple8.SetActive(false);
                    break;
                case 7:
                    mpc.off8.SetActive(false);
                    mpc.red8.SetActive(false);
                    mpc.blue8.SetActive(false);
                    mpc.green8.SetActive(false);
                    mpc.yellow8.SetActive(false);
                    mpc.aqua8.SetActive(false);
                    mpc.orange8.SetActive(false);
                    mpc.purple8.SetActive(true);
                    break;
            }

            intValue = 0;

            // Button 9, the last count restored before the stage is read. Example: a stored 5
            // shows only aqua9.
            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_BUTTON_9_COUNT");
            mpc.button9Count = intValue;
            switch (intValue)
            {
                case 0:
                    mpc.off9.SetActive(true);
                    mpc.red9.SetActive(false);
                    mpc.blue9.SetActive(false);
                    mpc.green9.SetActive(false);
                    mpc.yellow9.SetActive(false);
                    mpc.aqua9.SetActive(false);
                    mpc.orange9.SetActive(false);
                    mpc.purple9.SetActive(false);
                    break;
                case 1:
                    mpc.off9.SetActive(false);
                    mpc.red9.SetActive(true);
                    mpc.blue9.SetActive(false);
                    mpc.green9.SetActive(false);
                    mpc.yellow9.SetActive(false);
                    mpc.aqua9.SetActive(false);
                    mpc.orange9.SetActive(false);
                    mpc.purple9.SetActive(false);
                    break;
                case 2:
                    mpc.off9.SetActive(false);
                    mpc.red9.SetActive(false);
                    mpc.blue9.SetActive(true);
                    mpc.green9.SetActive(false);
                    mpc.yellow9.SetActive(false);
                    mpc.aqua9.SetActive(false);
                    mpc.orange9.SetActive(false);
                    mpc.purple9.SetActive(false);
                    break;
                case 3:
                    mpc.off9.SetActive(false);
                    mpc.red9.SetActive(false);
                    mpc.blue9.SetActive(false);
                    mpc.green9.SetActive(true);
                    mpc.yellow9.SetActive(false);
                    mpc.aqua9.SetActive(false);
                    mpc.orange9.SetActive(false);
                    mpc.purple9.SetActive(false);
                    break;
                case 4:
                    mpc.off9.SetActive(false);
                    mpc.red9.SetActive(false);
                    mpc.blue9.SetActive(false);
                    mpc.green9.SetActive(false);
                    mpc.yellow9.SetActive(true);
                    mpc.aqua9.SetActive(false);
                    mpc.orange9.SetActive(false);
                    mpc.purple9.SetActive(false);
                    break;
                case 5:
                    mpc.off9.SetActive(false);
                    mpc.red9.SetActive(false);
                    mpc.blue9.SetActive(false);
                    mpc.green9.SetActive(false);
                    mpc.yellow9.SetActive(false);
                    mpc.aqua9.SetActive(true);
                    mpc.orange9.SetActive(false);
                    mpc.purple9.SetActive(false);
                    break;
                case 6:
                    mpc.off9.SetActive(false);
                    mpc.red9.SetActive(false);
                    mpc.blue9.SetActive(false);
                    mpc.green9.SetActive(false);
                    mpc.yellow9.SetActive(false);
                    mpc.aqua9.SetActive(false);
                    mpc.orange9.SetActive(true);
                    mpc.purple9.SetActive(false);
                    break;
                case 7:
                    mpc.off9.SetActive(false);
                    mpc.red9.SetActive(false);
                    mpc.blue9.SetActive(false);
                    mpc.green9.SetActive(false);
                    mpc.yellow9.SetActive(false);
                    mpc.aqua9.SetActive(false);
                    mpc.orange9.SetActive(false);
                    mpc.purple9.SetActive(true);
                    break;
            }

            intValue = 0;

            intValue = PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_STAGE");
            // A 0 comes from either a missing key or a saved stage of 0, and both are promoted to
            // 1, so mpc.stage never loads as 0. Negative or other unexpected values pass through
            // unchanged.
            if(intValue == 0) //Just as a safety net
            {
                intValue = 1;
            }
            // Bulbs are cumulative: stage 2 lights bulb 1, and stage 3 lights bulbs 1 and 2. Stage
            // 1 and any value not listed light nothing here. No branch turns a bulb off, so bulbs
            // that are already on stay on.
            if (intValue == 2)
            {
                mpc.bulb1Off.SetActive(false);
                mpc.bulb1On.SetActive(true);
            }
            // Example: a stored stage of 3 lights bulbs 1 and 2 and leaves bulb 3 off, unless the
            // completion check below lights it.
            if (intValue == 3)
            {
                mpc.bulb1Off.SetActive(false);
                mpc.bulb1On.SetActive(true);
                mpc.bulb2Off.SetActive(false);
                mpc.bulb2On.SetActive(true);
            }
            // The stage is assigned after the bulb checks, using the promoted value, so a saved 0
            // becomes stage 1 on the controller as well.
            mpc.stage = intValue;

            // Completion is checked last because it overrides the stage bulbs: all three are lit
            // whatever stage was loaded. Example: a saved stage of 2 with IS_COMPLETE at 1 still
            // ends with bulb 3 on.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_PUZZLE_CONTROLLER_IS_COMPLETE") == 1)
            {
                mpc.isComplete = true;
                mpc.bulb1Off.SetActive(false);
                mpc.bulb1On.SetActive(true);
                mpc.bulb2Off.SetActive(false);
                mpc.bulb2On.SetActive(true);
                mpc.bulb3Off.SetActive(false);
                mpc.bulb3On.SetActive(true);
                // Each of the nine button references is passed to Destroy, which Unity carries out
                // at the end of the current frame, so the objects still exist for the rest of this
                // call. After that, the references compare equal to null under Unity's overloaded
                // equality.
                Destroy(mpc.button1);
                Destroy(mpc.button2);
                Destroy(mpc.button3);
                Destroy(mpc.button4);
                Destroy(mpc.button5);
                Destroy(mpc.button6);
                Destroy(mpc.button7);
                Destroy(mpc.button8);
                Destroy(mpc.button9);
                // Completion also changes state on mpc.hmlc: its hasStarted flag is set, its
                // leverNoHandle object is shown, and the whole GameObject carrying paining is
                // destroyed, not just that component.
                mpc.hmlc.hasStarted = true;
                mpc.hmlc.leverNoHandle.SetActive(true);
                Destroy(mpc.hmlc.paining.gameObject);
            }
            else
            {
                // Only the flag is cleared in this branch. The bulbs and buttons are left as the
                // stage and count steps above set them.
                mpc.isComplete = false;
            }
        }
    }
}
