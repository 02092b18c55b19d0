/*
 * Saves the state of a MapPaintingController to PlayerPrefs and rebuilds it from there. Start
 * finds that controller by its scene name, stores it in mpc and turns all three bulb pairs off.
 * Save and Load both work through mpc. Save first deletes every key it later writes, then writes
 * the stage, the started flag, the three stage counts, one 0/1 flag per stage block, one flag per
 * other block and the completion flag. Load reads the same keys back only when
 * INITIATE_HAS_SAVED_GAME is 1. It then repaints the blocks, strips components and lights bulbs to
 * match the saved stage and completion.
 */
using UnityEngine;

/// <summary>
/// Holds no save data of its own. Every value it saves or restores lives on the
/// MapPaintingController in mpc, and the per-block state lives on each block's MapButton component.
/// </summary>
public class SaveMapPaintingController : MonoBehaviour
{
    /// <summary>
    /// Public, so it can also be set in the Inspector, but Start always overwrites it. Save and
    /// Load dereference it with no null check, so they rely on Start having run first.
    /// </summary>
    public MapPaintingController mpc;
    // Use this for initialization
    void Start()
    {
        // GameObject.Find needs the exact name "Map Painting Controller" on an active object. If
        // no match is found it returns null, and the GetComponent call then throws, which leaves
        // mpc unset for Save and Load.
        mpc = GameObject.Find("Map Painting Controller").GetComponent<MapPaintingController>();
        // Puts every bulb into its off state: each Off object is shown and each On object is
        // hidden. Load only switches bulbs on for stage 2, stage 3 or a completed save, so a fresh
        // or stage-1 game keeps this state.
        mpc.bulb1_Off.SetActive(true);
        mpc.bulb1_On.SetActive(false);
        mpc.bulb2_Off.SetActive(true);
        mpc.bulb2_On.SetActive(false);
        mpc.bulb3_Off.SetActive(true);
        mpc.bulb3_On.SetActive(false);
    }

    /// <summary>
    /// Writes a full snapshot of mpc's state. The save is split into six independent try blocks, so
    /// an exception inside one group skips only the rest of that group and prints its numbered
    /// message. Keys in a skipped group stay deleted, and Load then reads them as 0 because
    /// PlayerPrefs.GetInt returns 0 for a missing key.
    /// </summary>
    public void Save()
    {
        // wipe the pref clean, then set it to a new value
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_STAGE");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_HAS_STARTED");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_1_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_2_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_3_COUNT");
        // The point keys follow the controller's fields: nine for stage 1 (1_1 to 1_9), eight for
        // stage 2 (2_1 to 2_8) and nine for stage 3 (3_1 to 3_9), 26 in all. The same set is
        // written below and read in Load.
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_1");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_2");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_3");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_4");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_5");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_6");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_7");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_8");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_9");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_1");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_2");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_3");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_4");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_5");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_6");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_7");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_8");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_1");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_2");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_3");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_4");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_5");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_6");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_7");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_8");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_9");
        // Index for the other-block keys. It must advance in step with k in the save loop below
        // and i in Load, so that one key always names the same list position.
        int fill = 0;
        foreach (var block in mpc.otherBlocks)
        {

            // A key is deleted only for blocks that carry a MapButton, but fill still advances for
            // every block. As a result the suffix is the block's position in otherBlocks. For
            // example, with a list [button, plain, button], keys _0 and _2 are deleted and _1 is
            // never touched.
            if (block.GetComponent<MapButton>() != null)
                PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_OTHER_POINT_" + fill);
            fill++;
        }
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_IS_COMPLETE");

        // Scratch locals reused by every group below. They only carry a value from the controller
        // into a SetInt call.
        int integer = 0;
        bool boolean = false;

        // Group 1 holds the stage number, the started flag and the three stage counts. The stage
        // is stored exactly as it is, so a value of 0 would be saved as 0, and Load reads 0 back
        // as stage 1.
        try
        {
            integer = mpc.stage;
            PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE", integer);

            // Booleans go to PlayerPrefs as 1 for true and 0 for false, because PlayerPrefs has no
            // bool type. Load treats only exactly 1 as true, so any other stored number reads back
            // as false.
            boolean = mpc.hasStarted;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_HAS_STARTED", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_HAS_STARTED", 0);
            }

            // The three stage counts are copied as plain integers. Load restores them without any
            // check or clamping.
            integer = mpc.stage1Count;
            PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_1_COUNT", integer);

            integer = mpc.stage2Count;
            PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_2_COUNT", integer);

            integer = mpc.stage3Count;
            PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_3_COUNT", integer);
        }
        catch
        {
            // Nothing is rethrown. A failure is visible only through this console message, and the
            // groups that follow still run.
            print("Error saving map painting controller 1");
        }

        try
        {

            // Group 2 holds stage 1's nine point flags. pointN_M on the controller pairs with
            // stageNBlocks[M - 1] in Load, so point1_1 pairs with stage1Blocks[0].
            boolean = mpc.point1_1;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_1", 0);
            }

            boolean = mpc.point1_2;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_2", 0);
            }

            boolean = mpc.point1_3;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_3", 0);
            }

            boolean = mpc.point1_4;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_4", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_4", 0);
            }

            boolean = mpc.point1_5;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_5", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_5", 0);
            }

            boolean = mpc.point1_6;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_6", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_6", 0);
            }

            boolean = mpc.point1_7;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_7", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_7", 0);
            }

            boolean = mpc.point1_8;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_8", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_8", 0);
            }

            boolean = mpc.point1_9;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_9", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_9", 0);
            }
        }
        catch
        {
            // A failure part-way through this group keeps the flags already written and leaves the
            // rest deleted, which Load reads as 0, or off.
            print("Error saving map painting controller 2");
        }

        try
        {

            // Group 3 covers stage 2, which has only eight points, 2_1 to 2_8. This matches the
            // eight stage2Blocks indices, 0 to 7, that Load uses.
            boolean = mpc.point2_1;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_1", 0);
            }

            boolean = mpc.point2_2;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_2", 0);
            }

            boolean = mpc.point2_3;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_3", 0);
            }

            boolean = mpc.point2_4;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_4", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_4", 0);
            }

            boolean = mpc.point2_5;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_5", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_5", 0);
            }

            boolean = mpc.point2_6;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_6", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_6", 0);
            }

            boolean = mpc.point2_7;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_7", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_7", 0);
            }

            boolean = mpc.point2_8;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_8", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_8", 0);
            }
        }
        catch
        {
            print("Error saving map painting controller 3");
        }

        try
        {

            // Group 4 covers stage 3's nine points, 3_1 to 3_9. This matches stage3Blocks indices
            // 0 to 8 in Load.
            boolean = mpc.point3_1;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_1", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_1", 0);
            }

            boolean = mpc.point3_2;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_2", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_2", 0);
            }

            boolean = mpc.point3_3;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_3", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_3", 0);
            }

            boolean = mpc.point3_4;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_4", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_4", 0);
            }

            boolean = mpc.point3_5;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_5", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_5", 0);
            }

            boolean = mpc.point3_6;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_6", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_6", 0);
            }

            boolean = mpc.point3_7;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_7", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_7", 0);
            }

            boolean = mpc.point3_8;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_8", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_8", 0);
            }

            boolean = mpc.point3_9;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_9", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_9", 0);
            }
        }
        catch
        {
            // As with the other groups, a failure here stops only the stage-3 flags and still lets
            // the other-block and completion groups run.
            print("Error saving map painting controller 4");
        }

        try
        {
            // k is the position in otherBlocks and grows once per block in every branch, including
            // skipped ones. That keeps each key suffix the same as the one deleted above and the
            // one read in Load.
            int k = 0;

            foreach (GameObject block in mpc.otherBlocks)
            {
                // Blocks with no MapButton get no key at all, but k is still advanced so the
                // blocks after them keep their own position numbers.
                if (block.GetComponent<MapButton>() == null)
                {
                    k++;
                    continue;
                }
                // The saved state is the MapButton's isOn flag, not the block's colour. Load uses
                // this flag to decide which colour to paint.
                if (block.GetComponent<MapButton>().isOn)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_OTHER_POINT_" + k, 1);
                    k++;
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_OTHER_POINT_" + k, 0);
                    k++;
                }
            }
        }
        catch
        {
            // A failure here leaves the later other-block keys deleted, so Load treats those
            // blocks as off.
            print("Error saving map painting controller 5");
        }

        try
        {
            // Group 6 holds the completion flag. Load uses it to disable every block and open the
            // chest, whatever the saved stage.
            boolean = mpc.isComplete;
            if (boolean)
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_IS_COMPLETE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_IS_COMPLETE", 0);
            }
        }
        catch
        {
            print("Error saving map painting controller 6");
        }
    }


    /// <summary>
    /// Restores the state that Save wrote. The order matters: flags and colours are applied first,
    /// then the stage is read and components are destroyed. Blocks are therefore recoloured while
    /// they still have their MapButton, and they keep that colour once it is gone. Nothing in here
    /// is wrapped in try, so a missing block or component stops the load part-way through.
    /// </summary>
    public void Load()
    {
        int integer = 0;
        // The whole restore is skipped unless this flag is exactly 1. In that case mpc keeps its
        // scene defaults and the bulbs stay as Start left them.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {

            // A missing key reads as 0, which here means not started.
            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_HAS_STARTED");
            if (integer == 1)
            {
                mpc.hasStarted = true;
                // The starting block takes its colour from the selectedColor of the MapButton on
                // otherBlocks[0]. This step therefore needs otherBlocks to be non-empty and its
                // first entry to carry a MapButton.
                mpc.startingBlock.GetComponent<MeshRenderer>().material.color = mpc.otherBlocks[0].GetComponent<MapButton>().selectedColor;

            }
            else
            {
                mpc.hasStarted = false;
            }

            // Counts are copied back as they are. A missing key gives 0.
            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_1_COUNT");
            mpc.stage1Count = integer;

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_2_COUNT");
            mpc.stage2Count = integer;

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_3_COUNT");
            mpc.stage3Count = integer;

            // Each point is restored the same way. The controller flag, the MapButton's isOn and
            // the colour of its rend material are all set from one stored value. Stored 1 gives
            // selectedColor; anything else gives originalColor.
            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_1");
            if (integer == 1)
            {
                mpc.point1_1 = true;
                mpc.stage1Blocks[0].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[0].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[0].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                // The off branch resets the colour to originalColor. Loading over a board that has
                // been painted since the save therefore also undoes those later paints on the
                // stage blocks.
                mpc.point1_1 = false;
                mpc.stage1Blocks[0].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[0].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[0].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_2");
            if (integer == 1)
            {
                mpc.point1_2 = true;
                mpc.stage1Blocks[1].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[1].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[1].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point1_2 = false;
                mpc.stage1Blocks[1].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[1].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[1].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_3");
            if (integer == 1)
            {
                mpc.point1_3 = true;
                mpc.stage1Blocks[2].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[2].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[2].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point1_3 = false;
                mpc.stage1Blocks[2].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[2].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[2].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_4");
            if (integer == 1)
            {
                mpc.point1_4 = true;
                mpc.stage1Blocks[3].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[3].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[3].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point1_4 = false;
                mpc.stage1Blocks[3].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[3].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[3].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_5");
            if (integer == 1)
            {
                mpc.point1_5 = true;
                mpc.stage1Blocks[4].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[4].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[4].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point1_5 = false;
                mpc.stage1Blocks[4].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[4].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[4].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_6");
            if (integer == 1)
            {
                mpc.point1_6 = true;
                mpc.stage1Blocks[5].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[5].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[5].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point1_6 = false;
                mpc.stage1Blocks[5].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[5].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[5].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_7");
            if (integer == 1)
            {
                mpc.point1_7 = true;
                mpc.stage1Blocks[6].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[6].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[6].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point1_7 = false;
                mpc.stage1Blocks[6].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[6].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[6].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_8");
            if (integer == 1)
            {
                mpc.point1_8 = true;
                mpc.stage1Blocks[7].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[7].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[7].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point1_8 = false;
                mpc.stage1Blocks[7].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[7].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[7].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_9");
            if (integer == 1)
            {
                mpc.point1_9 = true;
                mpc.stage1Blocks[8].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[8].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[8].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point1_9 = false;
                mpc.stage1Blocks[8].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[8].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[8].GetComponent<MapButton>().originalColor;
            }

            // Stage 2 blocks are addressed 0 to 7 for points 2_1 to 2_8, so stage2Blocks needs at
            // least eight entries.
            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_1");
            if (integer == 1)
            {
                mpc.point2_1 = true;
                mpc.stage2Blocks[0].GetComponent<MapButton>().isOn = true;
                mpc.stage2Blocks[0].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[0].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point2_1 = false;
                mpc.stage2Blocks[0].GetComponent<MapButton>().isOn = false;
                mpc.stage2Blocks[0].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[0].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_2");
            if (integer == 1)
            {
                mpc.point2_2 = true;
                mpc.stage2Blocks[1].GetComponent<MapButton>().isOn = true;
                mpc.stage2Blocks[1].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[1].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point2_2 = false;
                mpc.stage2Blocks[1].GetComponent<MapButton>().isOn = false;
                mpc.stage2Blocks[1].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[1].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_3");
            if (integer == 1)
            {
                mpc.point2_3 = true;
                mpc.stage2Blocks[2].GetComponent<MapButton>().isOn = true;
                mpc.stage2Blocks[2].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[2].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point2_3 = false;
                mpc.stage2Blocks[2].GetComponent<MapButton>().isOn = false;
                mpc.stage2Blocks[2].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[2].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_4");
            if (integer == 1)
            {
                mpc.point2_4 = true;
                mpc.stage2Blocks[3].GetComponent<MapButton>().isOn = true;
                mpc.stage2Blocks[3].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[3].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point2_4 = false;
                mpc.stage2Blocks[3].GetComponent<MapButton>().isOn = false;
                mpc.stage2Blocks[3].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[3].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_5");
            if (integer == 1)
            {
                mpc.point2_5 = true;
                mpc.stage2Blocks[4].GetComponent<MapButton>().isOn = true;
                mpc.stage2Blocks[4].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[4].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point2_5 = false;
                mpc.stage2Blocks[4].GetComponent<MapButton>().isOn = false;
                mpc.stage2Blocks[4].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[4].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_6");
            if (integer == 1)
            {
                mpc.point2_6 = true;
                mpc.stage2Blocks[5].GetComponent<MapButton>().isOn = true;
                mpc.stage2Blocks[5].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[5].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point2_6 = false;
                mpc.stage2Blocks[5].GetComponent<MapButton>().isOn = false;
                mpc.stage2Blocks[5].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[5].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_7");
            if (integer == 1)
            {
                mpc.point2_7 = true;
                mpc.stage2Blocks[6].GetComponent<MapButton>().isOn = true;
                mpc.stage2Blocks[6].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[6].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point2_7 = false;
                mpc.stage2Blocks[6].GetComponent<MapButton>().isOn = false;
                mpc.stage2Blocks[6].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[6].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_8");
            if (integer == 1)
            {
                mpc.point2_8 = true;
                mpc.stage2Blocks[7].GetComponent<MapButton>().isOn = true;
                mpc.stage2Blocks[7].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[7].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point2_8 = false;
                mpc.stage2Blocks[7].GetComponent<MapButton>().isOn = false;
                mpc.stage2Blocks[7].GetComponent<MapButton>().rend.material.color = mpc.stage2Blocks[7].GetComponent<MapButton>().originalColor;
            }

            // Stage 3 blocks are addressed 0 to 8 for points 3_1 to 3_9, so stage3Blocks needs at
            // least nine entries.
            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_1");
            if (integer == 1)
            {
                mpc.point3_1 = true;
                mpc.stage3Blocks[0].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[0].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[0].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_1 = false;
                mpc.stage3Blocks[0].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[0].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[0].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_2");
            if (integer == 1)
            {
                mpc.point3_2 = true;
                mpc.stage3Blocks[1].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[1].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[1].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_2 = false;
                mpc.stage3Blocks[1].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[1].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[1].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_3");
            if (integer == 1)
            {
                mpc.point3_3 = true;
                mpc.stage3Blocks[2].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[2].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[2].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_3 = false;
                mpc.stage3Blocks[2].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[2].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[2].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_4");
            if (integer == 1)
            {
                mpc.point3_4 = true;
                mpc.stage3Blocks[3].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[3].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[3].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_4 = false;
                mpc.stage3Blocks[3].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[3].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[3].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_5");
            if (integer == 1)
            {
                mpc.point3_5 = true;
                mpc.stage3Blocks[4].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[4].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[4].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_5 = false;
                mpc.stage3Blocks[4].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[4].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[4].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_6");
            if (integer == 1)
            {
                mpc.point3_6 = true;
                mpc.stage3Blocks[5].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[5].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[5].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_6 = false;
                mpc.stage3Blocks[5].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[5].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[5].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_7");
            if (integer == 1)
            {
                mpc.point3_7 = true;
                mpc.stage3Blocks[6].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[6].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[6].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_7 = false;
                mpc.stage3Blocks[6].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[6].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[6].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_8");
            if (integer == 1)
            {
                mpc.point3_8 = true;
                mpc.stage3Blocks[7].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[7].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[7].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_8 = false;
                mpc.stage3Blocks[7].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[7].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[7].GetComponent<MapButton>().originalColor;
            }

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_9");
            if (integer == 1)
            {
                mpc.point3_9 = true;
                mpc.stage3Blocks[8].GetComponent<MapButton>().isOn = true;
                mpc.stage3Blocks[8].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[8].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.point3_9 = false;
                mpc.stage3Blocks[8].GetComponent<MapButton>().isOn = false;
                mpc.stage3Blocks[8].GetComponent<MapButton>().rend.material.color = mpc.stage3Blocks[8].GetComponent<MapButton>().originalColor;
            }

            // i is the position in otherBlocks and advances in both branches. It stays aligned
            // with k in Save, so key _n always refers to the nth block.
            int i = 0;

            foreach (GameObject block in mpc.otherBlocks)
            {
                // Blocks that Save skipped have no key, so this read returns 0 for them and they
                // take the off branch.
                integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_OTHER_POINT_" + i);

                if (integer == 1)
                {
                    block.GetComponent<MapButton>().isOn = true;
                    // Here the colour is set through the block's MeshRenderer rather than through
                    // MapButton.rend as for the stage blocks.
                    block.GetComponent<MeshRenderer>().material.color = block.GetComponent<MapButton>().selectedColor;
                    i++;
                }
                else
                {
                    // This branch only clears isOn and leaves the block's current colour as it is.
                    block.GetComponent<MapButton>().isOn = false;
                    i++;
                }
            }


            // Let it be known, that the 'stages' will start off as 1, as opposed to 0.
            // This is done because on the off chance that the 'stage' has not been saved to the playerPrefs, it will definitly start from the beginning and we can start off the whole process with 1st stage.

            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE");
            // Only 0 is remapped. Any other stored value, such as 2 or 3, is used as it is, so
            // stage 1 is the default for a missing key.
            if (integer == 0)
            {
                integer = 1;
            }

            // The stage is applied only after every block has been recoloured. This way the
            // stripping below acts on blocks that already show their saved colours.
            mpc.stage = integer;

            // A stage 2 save means stage 1 is finished. Those blocks lose their MapButton and
            // BoxCollider and keep the colour set above, and the first bulb is lit.
            if (mpc.stage == 2)
            {

                foreach (GameObject block in mpc.stage1Blocks)
                {
                    // Object.Destroy takes effect at the end of the current frame rather than at
                    // once, so GetComponent on these blocks can still find the components later in
                    // this same call.
                    Destroy(block.GetComponent<MapButton>());
                    Destroy(block.GetComponent<BoxCollider>());
                }

                mpc.bulb1_Off.SetActive(false);
                mpc.bulb1_On.SetActive(true);
            }

            // Stage 3 repeats the stage-2 stripping for stage 1 and also strips stage 2, then
            // lights bulbs 1 and 2. Stage 3's own blocks stay as they are.
            if (mpc.stage == 3)
            {

                foreach (GameObject block in mpc.stage1Blocks)
                {
                    Destroy(block.GetComponent<MapButton>());
                    Destroy(block.GetComponent<BoxCollider>());
                }

                foreach (GameObject block in mpc.stage2Blocks)
                {
                    Destroy(block.GetComponent<MapButton>());
                    Destroy(block.GetComponent<BoxCollider>());
                }

                // Bulb 3 is left off here. It is turned on only by the completion branch below.
                mpc.bulb1_Off.SetActive(false);
                mpc.bulb1_On.SetActive(true);
                mpc.bulb2_Off.SetActive(false);
                mpc.bulb2_On.SetActive(true);
            }

            // This check is separate from the stage checks. A completed save strips every block
            // list even if the stored stage is lower, and it may destroy components already queued
            // for destruction above.
            integer = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_IS_COMPLETE");
            if (integer == 1)
            {

                foreach (GameObject block in mpc.stage1Blocks)
                {
                    Destroy(block.GetComponent<MapButton>());
                    Destroy(block.GetComponent<BoxCollider>());
                }

                foreach (GameObject block in mpc.stage2Blocks)
                {
                    Destroy(block.GetComponent<MapButton>());
                    Destroy(block.GetComponent<BoxCollider>());
                }

                foreach (GameObject block in mpc.stage3Blocks)
                {
                    Destroy(block.GetComponent<MapButton>());
                    Destroy(block.GetComponent<BoxCollider>());
                }

                // The other blocks are included here even though no stage branch strips them. Only
                // a completed save leaves them without MapButton and BoxCollider.
                foreach (GameObject block in mpc.otherBlocks)
                {
                    Destroy(block.GetComponent<MapButton>());
                    Destroy(block.GetComponent<BoxCollider>());
                }

                // isComplete is only ever set to true here. When the flag is not 1, mpc.isComplete
                // keeps whatever value it already had.
                mpc.isComplete = true;
                // Sets the "ChestOpen" parameter on mpc.chest to true.
                mpc.chest.SetBool("ChestOpen", true);
                // All three bulbs are switched on here, whatever the stage branches did before.
                mpc.bulb1_Off.SetActive(false);
                mpc.bulb1_On.SetActive(true);
                mpc.bulb2_Off.SetActive(false);
                mpc.bulb2_On.SetActive(true);
                mpc.bulb3_Off.SetActive(false);
                mpc.bulb3_On.SetActive(true);
            }
        }
    }
}
