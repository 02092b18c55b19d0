/*
 * Records whether the Hall A door is unlocked and restores that state on Load. Around each step it
 * briefly activates the hall object and then puts it back as it was.
 */
using UnityEngine;

public class SaveHallA : MonoBehaviour
{
    public GameObject hallA;
    public bool wasOff = false;
    public GameObject door;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Save()
    {
        PlayerPrefs.DeleteKey("INITIATE_HALL_A_DOOR");
        // GameObject.Find skips inactive objects, so the hall is switched on to let the door be
        // found. wasOff remembers to switch the hall off again afterwards.
        if (!hallA.activeInHierarchy)
        {
            wasOff = true;
            hallA.SetActive(true);
        }
        try
        {
            bool isLocked = GameObject.Find("Hall A Door").GetComponent<DoorOpenClose>().isLocked;
            // Only the unlocked state is stored. A locked door leaves the key deleted, and Load
            // then leaves the door's isLocked as the scene set it.
            if(isLocked == false)
            {
                PlayerPrefs.SetInt("INITIATE_HALL_A_DOOR", 1);
            }
        }
        catch
        {
            print("save hall A 1");
        }
        if (wasOff == true)
        {
            hallA.SetActive(false);
            wasOff = false;
        }
    }

    public void Load()
    {
        if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            if (!hallA.activeInHierarchy)
            {
                wasOff = true;
                hallA.SetActive(true);
            }
            int x = PlayerPrefs.GetInt("INITIATE_HALL_A_DOOR");
            if (x == 1)
            {
                // Load reaches the door through the assigned field rather than by name.
                door.GetComponent<DoorOpenClose>().isLocked = false;
            }

            if (wasOff == true)
            {
                hallA.SetActive(false);
                wasOff = false;
            }
        }
    }
}
