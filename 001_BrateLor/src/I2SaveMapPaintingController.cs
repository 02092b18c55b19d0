/*
 * Persists the state of a map-painting puzzle, held on a MapPaintingController, to PlayerPrefs and
 * rebuilds that state from it. Start looks the controller up by its scene object name and resets
 * its three bulb indicators to off. Save and Load then read and write the controller's public
 * fields, so both rely on mpc having been set, which Start does. Save first deletes every key it
 * owns and then writes, in six independently guarded groups, the stage, the started and complete
 * flags, three per-stage counters, one flag per fixed stage point and one flag per other block,
 * storing each bool as 1 or 0. Load runs only when INITIATE_HAS_SAVED_GAME is 1. It copies the
 * values back into the controller and the blocks' MapButton components, recolours the blocks, and
 * strips MapButton and BoxCollider from finished stages while lighting their bulbs.
 */
using UnityEngine;

/// <summary>
/// Holds no saved state of its own: every value it saves or loads lives on the referenced
/// controller or its blocks. The PlayerPrefs key names are the only link between a Save and a later
/// Load, so renaming a key in one method and not the other silently drops that value, which then
/// reads back as 0.
/// </summary>
public class I2SaveMapPaintingController : MonoBehaviour
{
    /// <summary>
    /// Controller whose fields are saved and restored. Being public it can be assigned in the
    /// inspector, but Start replaces any such value with the object found by name.
    /// </summary>
    public MapPaintingController mpc;
    /// <summary>
    /// Runs once before the object's first frame. It resolves mpc and then forces each bulb pair
    /// into the off state, with Off shown and On hidden. Load turns bulbs back on according to the
    /// saved stage, so if Load ran before Start, this reset would undo the bulbs Load had lit.
    /// </summary>
    private void Start()
    {
        // GameObject.Find matches the exact name among active objects and returns null when
        // nothing matches. In that case GetComponent is called on null, Start throws, and mpc
        // stays unset for Save and Load.
        mpc = GameObject.Find("Map Painting Controller").GetComponent<MapPaintingController>();

        // Each bulb is a pair of objects toggled in opposite directions. Keeping exactly one
        // object of each pair active is the rule Load also follows when it lights bulbs.
        mpc.bulb1_Off.SetActive(true);
        mpc.bulb1_On.SetActive(false);
        mpc.bulb2_Off.SetActive(true);
        mpc.bulb2_On.SetActive(false);
        mpc.bulb3_Off.SetActive(true);
        mpc.bulb3_On.SetActive(false);
    }

    /// <summary>
    /// Writes the controller's current state under the INITIATE_MAP_PAINTING_CONTROLLER_ keys in
    /// two passes: first delete every key, then write them group by group. Because the deletes come
    /// first and each write group has its own try/catch, a group that throws part way leaves its
    /// remaining keys absent rather than holding values from an older save. PlayerPrefs.GetInt then
    /// yields 0 for those keys on Load, which Load treats as false or zero.
    /// </summary>
    public void Save()
    {
        //delete all values first
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_STAGE");
        // The delete list must name every key the write pass uses. A key left out here would keep
        // its older value whenever its write group fails before reaching it.
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_HAS_STARTED");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_1_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_2_COUNT");
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_3_COUNT");
        // Stage 1 and stage 3 each have nine point keys (_1 to _9) and stage 2 has eight (_1 to
        // _8). These counts match the write pass and Load, which index each stageNBlocks
        // collection from 0 up to the count minus 1.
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

        // osp counts positions in otherBlocks, not MapButton blocks; it becomes the OTHER_POINT_
        // key suffix, and the write pass resets it to 0 before reusing it.
        int osp = 0;

        foreach (GameObject osp_block in mpc.otherBlocks)
        {
            // Only blocks carrying a MapButton ever get an OTHER_POINT_ key written, so only their
            // keys need deleting.
            if (osp_block.GetComponent<MapButton>() != null)
            {
                PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_OTHER_POINT_" + osp);
            }
            // The index advances for every block, skipped or not. Example: otherBlocks = [A
            // without MapButton, B, C] deletes OTHER_POINT_1 and OTHER_POINT_2 and never touches
            // OTHER_POINT_0.
            osp++;
        }

        // Removing the complete flag here means a Save that fails before the last group leaves it
        // absent. Load then reads it as 0 and skips the completion branch.
        PlayerPrefs.DeleteKey("INITIATE_MAP_PAINTING_CONTROLLER_IS_COMPLETE");




        //then run save queue
        {
            // count and bul are scratch copies reused for every value. Their initial values are
            // never written, since each is overwritten from mpc before use.
            int count = 0;
            bool bul = false;
            // Group 1 covers the stage, hasStarted and the three per-stage counters. If mpc is
            // null, the first read throws, and every key of this group stays deleted.
            try
            {
                count = mpc.stage;
                // The stage is written exactly as read, with no range check. Load maps a stored 0
                // to 1 and acts only on 2 and 3.
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE", count);
                bul = mpc.hasStarted;
                // Bools are stored as 1 for true and 0 for false. Load compares against 1 only, so
                // any other stored value would read as false.
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_HAS_STARTED", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_HAS_STARTED", 0);
                }
                // The counters are written under STAGE_1_COUNT to STAGE_3_COUNT and restored into
                // the same fields. They are not checked against the point flags in either
                // direction.
                count = mpc.stage1Count;
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_1_COUNT", count);
                count = mpc.stage2Count;
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_2_COUNT", count);
                count = mpc.stage3Count;
                PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_3_COUNT", count);
            }
            catch
            {
                // Execution continues with the next group. Keys of this group not yet written stay
                // deleted.
                print("Error saving map painting controller 1");
            }
            // Group 2 holds the nine stage-1 point flags point1_1 to point1_9, each under the key
            // with the same suffix; for example, point1_4 is stored as POINT_1_4.
            try
            {
                // The if/else writes 1 or 0 explicitly, so after a group succeeds every key in it
                // is present, false points included.
                bul = mpc.point1_1;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_1", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_1", 0);
                }
                bul = mpc.point1_2;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_2", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_2", 0);
                }
                bul = mpc.point1_3;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_3", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_3", 0);
                }
                bul = mpc.point1_4;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_4", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_4", 0);
                }
                bul = mpc.point1_5;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_5", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_5", 0);
                }
                bul = mpc.point1_6;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_6", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_6", 0);
                }
                bul = mpc.point1_7;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_7", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_7", 0);
                }
                bul = mpc.point1_8;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_8", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_8", 0);
                }
                // This is the last stage-1 key. Load restores it into stage1Blocks[8], so
                // stage1Blocks needs at least nine entries.
                bul = mpc.point1_9;
                if (bul)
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
                print("Error saving map painting controller 2");
            }
            // Group 3 holds the stage-2 flags, of which there are only eight. No POINT_2_9 key
            // exists in Save, in its deletes or in Load.
            try
            {
                bul = mpc.point2_1;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_1", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_1", 0);
                }
                bul = mpc.point2_2;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_2", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_2", 0);
                }
                bul = mpc.point2_3;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_3", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_3", 0);
                }
                bul = mpc.point2_4;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_4", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_4", 0);
                }
                bul = mpc.point2_5;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_5", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_5", 0);
                }
                bul = mpc.point2_6;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_6", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_6", 0);
                }
                bul = mpc.point2_7;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_7", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_7", 0);
                }
                // point2_8 is restored into stage2Blocks[7], the last index Load reads for stage
                // 2.
                bul = mpc.point2_8;
                if (bul)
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
            // Group 4 holds the nine stage-3 flags, mirroring group 2 with POINT_3_ keys.
            try
            {
                bul = mpc.point3_1;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_1", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_1", 0);
                }
                bul = mpc.point3_2;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_2", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_2", 0);
                }
                bul = mpc.point3_3;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_3", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_3", 0);
                }
                bul = mpc.point3_4;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_4", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_4", 0);
                }
                bul = mpc.point3_5;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_5", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_5", 0);
                }
                bul = mpc.point3_6;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_6", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_6", 0);
                }
                bul = mpc.point3_7;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_7", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_7", 0);
                }
                bul = mpc.point3_8;
                if (bul)
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_8", 1);
                }
                else
                {
                    PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_8", 0);
                }
                // Load restores this into stage3Blocks[8].
                bul = mpc.point3_9;
                if (bul)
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
                print("Error saving map painting controller 4");
            }
            // Group 5 holds one flag per otherBlocks entry. Each value comes from that block's
            // MapButton.isOn, not from a controller field.
            try
            {
                // The delete pass left osp equal to the length of otherBlocks, so it is reset here
                // and the write numbering starts at 0 again.
                osp = 0;
                foreach (GameObject osp_block in mpc.otherBlocks)
                {
                    // A block without a MapButton still uses up an index, keeping the suffix equal
                    // to the block's position. Example: [A without MapButton, B on, C off] writes
                    // OTHER_POINT_1 = 1 and OTHER_POINT_2 = 0, and writes no OTHER_POINT_0.
                    if (osp_block.GetComponent<MapButton>() == null)
                    {
                        osp++;
                        continue;
                    }
                    // Both branches increment osp after writing, so on every path the counter
                    // moves exactly once per block.
                    if (osp_block.GetComponent<MapButton>().isOn)
                    {
                        PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_OTHER_POINT_" + osp, 1);
                        osp++;
                    }
                    else
                    {
                        PlayerPrefs.SetInt("INITIATE_MAP_PAINTING_CONTROLLER_OTHER_POINT_" + osp, 0);
                        osp++;
                    }
                }
            }
            catch
            {
                // An exception inside the loop, such as a null entry in otherBlocks, ends the
                // loop. Later blocks then keep no key and load as 0.
                print("Error saving map painting controller 5");
            }
            // Group 6 writes the completion flag last, so it is present only when its own read of
            // mpc succeeds.
            try
            {
                bul = mpc.isComplete;
                if (bul)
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
    }

    /// <summary>
    /// Rebuilds controller and block state from the keys Save wrote, in this order: the started
    /// flag, the counters, the three stages' points, the other blocks, the stage, and completion.
    /// Nothing here is wrapped in try/catch. The first exception, for example from a stage
    /// collection shorter than its key count, ends the method and leaves every later part
    /// unrestored.
    /// </summary>
    public void Load()
    {
        // INITIATE_HAS_SAVED_GAME is never written by Save here. When it is absent it reads as 0,
        // the whole restore is skipped, and the scene keeps the state Start gave it.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // valueToActOn holds each value as it is read. PlayerPrefs.GetInt returns 0 for a
            // missing key, and every check below treats that the same as a saved false or zero.
            int valueToActOn = 0;

            //hasStarted and starting block will be colored #######################################################################################
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_HAS_STARTED");
            // Only the started path recolours the starting block. When hasStarted is false, its
            // colour is left as the scene has it.
            if (valueToActOn == 1)
            {
                mpc.hasStarted = true;
                // The starting block takes the selectedColor of the MapButton on otherBlocks[0],
                // painted through the starting block's own MeshRenderer. This path needs
                // otherBlocks to have at least one entry, and its first entry must carry a
                // MapButton.
                mpc.startingBlock.GetComponent<MeshRenderer>().material.color = mpc.otherBlocks[0].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                mpc.hasStarted = false;
            }
            // The counters are restored as stored, with no check against the number of points lit
            // below. Absent keys give 0.
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_1_COUNT");
            mpc.stage1Count = valueToActOn;
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_2_COUNT");
            mpc.stage2Count = valueToActOn;
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE_3_COUNT");
            mpc.stage3Count = valueToActOn;

            //Stage 1 buttons
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_1");
            // Each stage point restores three things together: the controller's pointN_k flag, the
            // matching block's MapButton.isOn, and that block's colour through MapButton.rend. The
            // colour is selectedColor when the point is on and originalColor when it is off. Point
            // k of a stage maps to index k minus 1 of that stage's block collection; for example,
            // POINT_1_1 goes to stage1Blocks[0].
            if (valueToActOn == 1)
            {
                mpc.point1_1 = true;
                mpc.stage1Blocks[0].GetComponent<MapButton>().isOn = true;
                mpc.stage1Blocks[0].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[0].GetComponent<MapButton>().selectedColor;
            }
            else
            {
                // Off points are actively reset to originalColor, so loading over a scene whose
                // blocks were already painted clears them back.
                mpc.point1_1 = false;
                mpc.stage1Blocks[0].GetComponent<MapButton>().isOn = false;
                mpc.stage1Blocks[0].GetComponent<MapButton>().rend.material.color = mpc.stage1Blocks[0].GetComponent<MapButton>().originalColor;
            }
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_2");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_3");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_4");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_5");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_6");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_7");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_8");
            if (valueToActOn == 1)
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
            // This is the highest stage-1 index read. stage1Blocks must hold at least nine
            // entries, or indexing past its end throws and the rest of Load is skipped.
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_1_9");
            if (valueToActOn == 1)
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
            //Stage 2 buttons
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_1");
            // Stage 2 has eight points, read into stage2Blocks[0] to stage2Blocks[7] with the same
            // three-part restore as stage 1.
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_2");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_3");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_4");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_5");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_6");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_7");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_2_8");
            // POINT_2_8 is the last stage-2 key. No stage2Blocks[8] is read.
            if (valueToActOn == 1)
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
            //Stage 3 buttons
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_1");
            // Stage 3 has nine points, stage3Blocks[0] to stage3Blocks[8], following the same
            // pattern as stage 1.
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_2");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_3");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_4");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_5");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_6");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_7");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_8");
            if (valueToActOn == 1)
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
            valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_POINT_3_9");
            // This is the highest stage-3 index read, so stage3Blocks must hold at least nine
            // entries.
            if (valueToActOn == 1)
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
            //other points #####################################################################
            int osp = 0;
            // osp numbers blocks by their position in otherBlocks, the same numbering Save uses,
            // so each block's key is found by its index alone.
            foreach (GameObject osp_block in mpc.otherBlocks)
            {
                valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_OTHER_POINT_" + osp);
                // Unlike stage points, these blocks get no controller flag; isOn on the MapButton
                // is the only state restored. An on block is painted through the block's own
                // MeshRenderer with its MapButton's selectedColor, and the off branch only clears
                // isOn.
                if (valueToActOn == 1)
                {
                    osp_block.GetComponent<MapButton>().isOn = true;
                    osp_block.GetComponent<MeshRenderer>().material.color = osp_block.GetComponent<MapButton>().selectedColor;
                    osp++;
                }
                else
                {
                    osp_block.GetComponent<MapButton>().isOn = false;
                    osp++;
                }
            }
                // A missing or zero stage is treated as stage 1. Example: if a save's first group
                // failed, there is no STAGE key, GetInt gives 0, and the controller starts at
                // stage 1.
                valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_STAGE");
                if (valueToActOn == 0)
                {
                    valueToActOn = 1;
                }
                mpc.stage = valueToActOn;
                // Reaching stage 2 means stage 1 is finished: its blocks lose MapButton and
                // BoxCollider while keeping the colours set above, and bulb 1 is lit.
                // Object.Destroy takes effect after the current frame's update, so the components
                // still exist for the rest of this method.
                if (mpc.stage == 2)
                {
                    foreach (GameObject block in mpc.stage1Blocks)
                    {
                        Destroy(block.GetComponent<MapButton>());
                        Destroy(block.GetComponent<BoxCollider>());
                    }
                    // Swapping the pair leaves exactly one of bulb1_Off and bulb1_On active,
                    // reversing Start's reset for this bulb.
                    mpc.bulb1_Off.SetActive(false);
                    mpc.bulb1_On.SetActive(true);
                }
                // Stage 3 strips stages 1 and 2 and lights bulbs 1 and 2. Stage 1 matches neither
                // branch and changes nothing. So does any other value, such as 4, which still ends
                // up stored in mpc.stage.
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
                    mpc.bulb1_Off.SetActive(false);
                    mpc.bulb1_On.SetActive(true);
                    mpc.bulb2_Off.SetActive(false);
                    mpc.bulb2_On.SetActive(true);
                }

                //isComplete
                valueToActOn = PlayerPrefs.GetInt("INITIATE_MAP_PAINTING_CONTROLLER_IS_COMPLETE");
                // Completion is checked after the stage branches and acts on its own. Whatever
                // stage was loaded, all four block groups are stripped and all three bulbs are
                // lit, so a complete save at stage 1 still shows every bulb on.
                if (valueToActOn == 1)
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
                    // otherBlocks are stripped only here, on completion, never by the stage
                    // branches.
                    foreach (GameObject block in mpc.otherBlocks)
                    {
                        Destroy(block.GetComponent<MapButton>());
                        Destroy(block.GetComponent<BoxCollider>());
                    }
                    // isComplete is set only on this path. A saved 0 or a missing key leaves
                    // whatever value the controller already holds.
                    mpc.isComplete = true;
                    // Sets the ChestOpen bool on mpc.chest to true. This is the only place Load
                    // touches the chest, so an incomplete save leaves it as the scene set it.
                    mpc.chest.SetBool("ChestOpen", true);
                    mpc.bulb1_Off.SetActive(false);
                    mpc.bulb1_On.SetActive(true);
                    mpc.bulb2_Off.SetActive(false);
                    mpc.bulb2_On.SetActive(true);
                    // Bulb 3 is lit only on completion, unlike bulbs 1 and 2, which the stage
                    // branches can also light.
                    mpc.bulb3_Off.SetActive(false);
                    mpc.bulb3_On.SetActive(true);
                }
            }
        }
}
