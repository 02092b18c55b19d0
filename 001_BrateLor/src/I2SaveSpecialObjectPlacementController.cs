/*
 * Saves and restores the state of three pillars, each able to show a triangle, square or pentagon
 * object, along with three per-pillar correctness flags and an all-done flag held on
 * I2SpecialObjectPlacementController. The values are stored as PlayerPrefs integer keys. Start
 * finds the controllers by scene object name and hides all nine shape objects, so a fresh scene
 * begins with empty pillars. Save clears the thirteen keys and writes each one again as 1 or 0.
 * Load reads them back and reapplies them, but only when INITIATE_HAS_SAVED_GAME is 1, and it
 * relies on sopc having been assigned by Start.
 */
using UnityEngine;

public class I2SaveSpecialObjectPlacementController : MonoBehaviour 
{
    /// <summary>
    /// Start overwrites this with the component found on the scene object named "Special Object
    /// Controller", so any value set in the Inspector is replaced.
    /// </summary>
    public I2SpecialObjectController soc;
    /// <summary>
    /// Start, Save and Load all work on this. Start replaces it with the component on the object
    /// named "SpecialObjectPlacementController".
    /// </summary>
    public I2SpecialObjectPlacementController sopc;

    /// <summary>
    /// GameObject.Find returns null when no active object has the given name, and calling
    /// GetComponent on that null throws. Start would then stop before the reset below, so both
    /// names must match active scene objects exactly.
    /// </summary>
    void Start ()
    {
        
        soc = GameObject.Find("Special Object Controller").GetComponent<I2SpecialObjectController>();
        sopc = GameObject.Find("SpecialObjectPlacementController").GetComponent<I2SpecialObjectPlacementController>();

        // Reset the Special Item Placement System
        sopc.pillar_1_triangle.SetActive(false);
        // All nine shapes start hidden. If Load runs after this, it turns on only the shapes saved
        // as 1.
        sopc.pillar_1_square.SetActive(false);
        sopc.pillar_1_pentagon.SetActive(false);

        sopc.pillar_2_triangle.SetActive(false);
        sopc.pillar_2_square.SetActive(false);
        sopc.pillar_2_pentagon.SetActive(false);

        sopc.pillar_3_triangle.SetActive(false);
        sopc.pillar_3_square.SetActive(false);
        sopc.pillar_3_pentagon.SetActive(false);

    }

// Save the placement variables for retrieval during load function
 public void Save()
    {

    //     Delete the old Save Data
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_1_T");
        // Deleting before writing means that a key whose write below throws stays absent. Load
        // then reads it as 0 through GetInt's default instead of getting a stale value.
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_1_S");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_1_P");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_2_T");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_2_S");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_2_P");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_3_T");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_3_S");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_P_3_P");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_1_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_2_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_3_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_SOPC_ALL_OBJECTS_DONE");

    //  Special_Item_Placement Controller save to PlayerPrefs
        try
        {
            // activeInHierarchy is true only when the object and all its parents are active. A
            // shape that is active itself but sits under an inactive parent is therefore saved as
            // 0.
            if (sopc.pillar_1_triangle.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_1_T", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_1_T", 0);
           }

        }
        catch
        {
            print("save special item placement 1");
        }

        // Each value has its own try/catch, so a failure such as a null shape reference prints a
        // numbered message and the remaining keys are still written. The messages are numbered 1
        // to 13 in the same order as the keys.
        try
        {
            if (sopc.pillar_1_square.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_1_S", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_1_S", 0);
            }
            
        }
        catch
        {
            print("save special item placement 2");
        }

        try
        {
            if (sopc.pillar_1_pentagon.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_1_P", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_1_P", 0);
            }

        }
        catch
        {
            print("save special item placement 3");
        }

        try
        {
            if (sopc.pillar_2_triangle.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_2_T", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_2_T", 0);
            }
            
        }
        catch
        {
            print("save special item placement 4");
        }

        try
        {
            if (sopc.pillar_2_square.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_2_S", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_2_S", 0);
            }
            
        }
        catch
        {
            print("save special item placement 5");
        }

        try
        {
            if (sopc.pillar_2_pentagon.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_2_P", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_2_P", 0);
            }
            
        }
        catch
        {
            print("save special item placement 6");
        }

        try
        {
            if (sopc.pillar_3_triangle.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_3_T", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_3_T", 0);
            }
            
        }
        catch
        {
            print("save special item placement 7");
        }

        try
        {
            if (sopc.pillar_3_square.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_3_S", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_3_S", 0);
            }
            
        }
        catch
        {
            print("save special item placement 8");
        }

        try
        {
            if (sopc.pillar_3_pentagon.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_3_P", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_P_3_P", 0);
            }
            
        }
        catch
        {
            print("save special item placement 9");
        }

        try
        {
            // The three correctness flags and allObjectsPlaced are plain booleans on sopc, stored
            // as 1 for true and 0 for false.
            if (sopc.specialObject1Correct)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_1_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_1_CORRECT", 0);
            }
            
        }
        catch
        {
            print("save special item placement 10");
        }

        try
        {
            if (sopc.specialObject2Correct)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_2_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_2_CORRECT", 0);
            }
            
        }
        catch
        {
            print("save special item placement 11");
        }

        try
        {
            if (sopc.specialObject3Correct)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_3_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_3_CORRECT", 0);
            }
            
        }
        catch
        {
            print("save special item placement 12");
        }

        try
        {
            if (sopc.allObjectsPlaced)
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_ALL_OBJECTS_DONE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOPC_ALL_OBJECTS_DONE", 0);
            }
            
        }
        catch
        {
            print("save special item placement 13");
        }
    }

// Load the placement variables for retrieval during gameplay.
    public void Load()
        {

        // GetInt returns 0 for a missing key, so with no INITIATE_HAS_SAVED_GAME entry nothing is
        // loaded and the scene keeps the reset from Start. Save in this file does not write that
        // key.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
                int valueHolder = 0;

                // Special_Item_Placement Controller Load from PlayerPrefs
                valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_1_T");

            // Only exactly 1 counts as placed; 0, a missing key or any other number hides the
            // shape. For example, a stored 2 takes the else branch and leaves the triangle
            // inactive.
            if (valueHolder == 1)
            {  
                sopc.pillar_1_triangle.SetActive(true);
                // Showing any shape on pillar 1 disables pillar1BC, and the else branches never
                // re-enable it. If Load runs twice, a pillar disabled by the first run stays
                // disabled even when the second run finds no shape there.
                sopc.pillar1BC.enabled = false;
            }
            else
            {
                sopc.pillar_1_triangle.SetActive(false);
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_1_S");

            if (valueHolder == 1)
            {
                sopc.pillar_1_square.SetActive(true);
                sopc.pillar1BC.enabled = false;
            }
            else
            {
                sopc.pillar_1_square.SetActive(false);
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_1_P");

            if (valueHolder == 1)
            {
                sopc.pillar_1_pentagon.SetActive(true);
                sopc.pillar1BC.enabled = false;
            }
            else
            {
                sopc.pillar_1_pentagon.SetActive(false);
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_2_T");

            // Pillars 2 and 3 follow the same pattern as pillar 1, each disabling its own
            // pillar2BC or pillar3BC.
            if (valueHolder == 1)
            {
                sopc.pillar_2_triangle.SetActive(true);
                sopc.pillar2BC.enabled = false;
            }
            else
            {
                sopc.pillar_2_triangle.SetActive(false);
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_2_S");

            if (valueHolder == 1)
            {
                sopc.pillar_2_square.SetActive(true);
                sopc.pillar2BC.enabled = false;
            }
            else
            {
                sopc.pillar_2_square.SetActive(false);
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_2_P");

            if (valueHolder == 1)
            {
                sopc.pillar_2_pentagon.SetActive(true);
                sopc.pillar2BC.enabled = false;
            }
            else
            {
                sopc.pillar_2_pentagon.SetActive(false);
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_3_T");

            if (valueHolder == 1)
            {
                sopc.pillar_3_triangle.SetActive(true);
                sopc.pillar3BC.enabled = false;
            }
            else
            {
                sopc.pillar_3_triangle.SetActive(false);
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_3_S");

            if (valueHolder == 1)
            {
                sopc.pillar_3_square.SetActive(true);
                sopc.pillar3BC.enabled = false;
            }
            else
            {
                sopc.pillar_3_square.SetActive(false);
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_P_3_P");

            if (valueHolder == 1)
            {
                sopc.pillar_3_pentagon.SetActive(true);
                sopc.pillar3BC.enabled = false;
            }
            else
            {
                sopc.pillar_3_pentagon.SetActive(false);
            }

            // The flags are restored after the shapes and only set booleans on sopc; no objects
            // are shown or hidden because of them.
            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_1_CORRECT");

            if (valueHolder == 1)
            {
                sopc.specialObject1Correct = true;
            }
            else
            {
                sopc.specialObject1Correct = false;
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_2_CORRECT");

            if (valueHolder == 1)
            {
                sopc.specialObject2Correct = true;
            }
            else
            {
                sopc.specialObject2Correct = false;
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_3_CORRECT");

            if (valueHolder == 1)
            {
                sopc.specialObject3Correct = true;
            }
            else
            {
                sopc.specialObject3Correct = false;
            }

            valueHolder = PlayerPrefs.GetInt("INITIATE_SOPC_ALL_OBJECTS_DONE");

            // When the all-done flag is 1, all three pillar components are disabled whichever
            // shapes were loaded. For example, a save with allObjectsPlaced 1 but every shape 0
            // still turns off every pillar's component.
            if (valueHolder == 1)
            {
                sopc.allObjectsPlaced = true;
                sopc.pillar1BC.enabled = false;
                sopc.pillar2BC.enabled = false;
                sopc.pillar3BC.enabled = false;
            }
            else
            {
                sopc.allObjectsPlaced = false;
            }


        }
    }
}
