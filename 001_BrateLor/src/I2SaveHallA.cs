/*
 * Saves and restores whether the Hall A door is unlocked, storing 1 only when the door is
 * unlocked.
 */
using UnityEngine;

public class I2SaveHallA : MonoBehaviour {

    public GameObject hallA;
    public bool wasOff;
    public GameObject door;

	void Start () 
    {
	
	}

    public void Save()
    {
        PlayerPrefs.DeleteKey("INITIATE_HALL_A_DOOR");

        // GameObject.Find does not return inactive objects, so the hall is activated briefly for
        // the lookup; wasOff records that it has to be switched off again afterwards.
        if (!hallA.activeInHierarchy)
        {
            wasOff = true;
            hallA.SetActive(true);
        }

        try
        {
            bool status = GameObject.Find("Hall A Door").GetComponent<DoorOpenClose>().isLocked;

            if (!status)
            {
                PlayerPrefs.SetInt("INITIATE_HALL_A_DOOR", 1);
            }
        }
        catch
        {
            print("save hall A 1");
        }

        if (wasOff )
        {
            hallA.SetActive(false);
            wasOff = false;
        }
    }

    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // Load uses the assigned door reference instead of a lookup, but it still activates
            // the hall temporarily in the same way as Save.
            if (!hallA.activeInHierarchy)
            {
                wasOff = true;
                hallA.SetActive(true);
            }

            int temp = PlayerPrefs.GetInt("INITIATE_HALL_A_DOOR");

            // A missing key reads as 0, which leaves the door's current lock state unchanged, so
            // loading can unlock the door but never lock it.
            if (temp == 1)
            {
                door.GetComponent<DoorOpenClose>().isLocked = false;
            }



            if (wasOff)
            {
                hallA.SetActive(false);
                wasOff = false;
            }
        }
    }


}
