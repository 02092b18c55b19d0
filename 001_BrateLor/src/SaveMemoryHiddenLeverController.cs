/*
 * Saves and restores the state of a hidden lever puzzle through three 0/1 PlayerPrefs flags. Start
 * finds the controller by name and hides both lever variants. Save copies the controller's
 * hasStarted and leverPlaced flags, and whether the lever's FloorHandle is complete, into
 * PlayerPrefs. Load runs only when the saved-game flag is 1: it turns the flags back into which
 * lever variant is active and removes the used lever's interaction parts.
 */
using UnityEngine;

public class SaveMemoryHiddenLeverController : MonoBehaviour
{

    public GameObject lever;
    public HiddenMemoryLeverController hmlc;

	// Use this for initialization
	void Start ()
    {
        // The lookup needs the exact object name; if that object is missing, Find returns null and
        // this line throws.
        hmlc = GameObject.Find("Memory Hidden Lever Controller").GetComponent<HiddenMemoryLeverController>();

        hmlc.leverNoHandle.SetActive(false);
        hmlc.leverWithHandle.SetActive(false);
    }

    public void Save()
    {
        // A key whose try block fails stays deleted, so GetInt later reads it as 0.
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_HAS_STARTED");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_PLACED");
        PlayerPrefs.DeleteKey("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_USED");

        // assigns value based on hasStarted bool in HiddenMemoryLeverController class
        try
        {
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

        // assigns value base on leverPlaced bool in HiddenMemoryLeverController class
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

        // assigns value based on isComplete bool in FloorHandle class
        try
        {
            FloorHandle handle = lever.GetComponent<FloorHandle>();
            // A missing FloorHandle counts as used because Load destroys that component, so saving
            // again after such a load keeps the flag at 1.
            if (handle == null || handle.isComplete)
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
            print("hmlc 3");
        }
    }

    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_HAS_STARTED") == 1)
            {
                hmlc.hasStarted = true;

                // enables lever 
                hmlc.leverNoHandle.SetActive(true);
                hmlc.leverWithHandle.SetActive(false);
            }

            // This check runs after the hasStarted one, so when both flags are 1 only
            // leverWithHandle stays active.
            if (PlayerPrefs.GetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_PLACED") == 1)
            {
                hmlc.leverPlaced = true;

                hmlc.leverNoHandle.SetActive(false);
                hmlc.leverWithHandle.SetActive(true);
            }

            if (PlayerPrefs.GetInt("INITIATE_MEMORY_HIDDEN_LEVER_CONTROLLER_LEVER_USED") == 1)
            {
                // prevents lever's components from performing its functions
                lever.GetComponent<FloorHandle>().isComplete = true;
                Destroy(lever.GetComponent<FloorHandle>());
                Destroy(lever.GetComponent<BoxCollider>());
                // Destroy takes effect at the end of the frame, so the FloorHandle is still
                // reachable here to reach its floorPanel.
                Destroy(lever.GetComponent<FloorHandle>().floorPanel);
            }
        }
    }
}
