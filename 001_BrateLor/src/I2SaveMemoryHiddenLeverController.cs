/*
 * Saves and restores the hidden memory lever's state as three 0/1 PlayerPrefs flags. Start finds
 * the controller by its scene object name and hides both lever models. Save rewrites each flag
 * from the controller and the lever's FloorHandle. Load reapplies the flags only when a saved game
 * exists, and it relies on Start having already set hmlc.
 */
using UnityEngine;
using EasyRoads3Dv3;

public class I2SaveMemoryHiddenLeverController : MonoBehaviour
{
    public GameObject lever;
    public I2HiddenMemoryLeverController hmlc;



    void Start()
    {
        // With no saved flags, both lever models stay hidden until Load turns one on.
        hmlc = GameObject.Find("Memory Hidden Lever Controller").GetComponent<I2HiddenMemoryLeverController>();
        hmlc.leverNoHandle.SetActive(false);
        hmlc.leverWithHandle.SetActive(false);
    }




    public void Save()
    {
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_HAS_STARTED");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_PLACED");
        // The old value is kept so the catch at the end can write it back if the lever's
        // FloorHandle can't be read, for example after Load has destroyed it.
        int previousLeverUsed = PlayerPrefs.GetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_USED");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_USED");

        try
        {
            // If hmlc is missing, the exception leaves this key deleted, so a later GetInt reads
            // the default 0.
            if (hmlc.hasStarted)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_HAS_STARTED", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_HAS_STARTED", 0);
            }
        }
        catch
        {
            print("hmlc 1");
        }

        try
        {
            if (hmlc.leverPlaced)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_PLACED", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_PLACED", 0);
            }
        }
        catch
        {
            print("hmlc 2");
        }

        try
        {
            if (lever.GetComponent<FloorHandle>().isComplete)
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_USED", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_USED", 0);
            }
        }
        catch
        {
            PlayerPrefs.SetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_USED", previousLeverUsed);
            print("hmlc 3");
        }
    }




    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // The checks run in order, so when both flags are 1 the placed state wins:
            // leverWithHandle is shown and leverNoHandle is hidden.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_HAS_STARTED") == 1)
            {
                hmlc.hasStarted = true;
                hmlc.leverNoHandle.SetActive(true);
                hmlc.leverWithHandle.SetActive(false);
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_PLACED") == 1)
            {
                hmlc.leverPlaced = true;
                hmlc.leverNoHandle.SetActive(false);
                hmlc.leverWithHandle.SetActive(true);
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_USED") == 1)
            {
                // The handle, its collider and its floor panel are removed so the used lever can't
                // be triggered again.
                lever.GetComponent<FloorHandle>().isComplete = true;
                Destroy(lever.GetComponent<FloorHandle>());
                Destroy(lever.GetComponent<BoxCollider>());
                Destroy(lever.GetComponent<FloorHandle>().floorPanel);
            }
        }
    }
}
