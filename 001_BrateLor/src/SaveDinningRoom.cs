/*
 * Saves whether a CabinetBookSlide reports isComplete as one PlayerPrefs flag. On Load it restores
 * that flag and moves bookCase to a fixed position. Both methods briefly activate dinningRoom if
 * it is inactive, using wasOff to deactivate it again afterwards.
 */
using UnityEngine;
public class SaveDinningRoom : MonoBehaviour
{
    public GameObject dinningRoom;
    public bool wasOff = false;
    public GameObject book;
    public GameObject bookCase;
    void Start()
    {
        
    }
    public void Save()
    {
        // The key is deleted first and written only when complete. An incomplete state or a failed
        // lookup therefore leaves it absent, which Load reads as 0.
        PlayerPrefs.DeleteKey("INITIATE_DINNING_ROOM_BOOKCASE_MOVED");
        if (!dinningRoom.activeInHierarchy)
        {
            wasOff = true;
            dinningRoom.SetActive(true);
        }
        try 
        {
            // GameObject.Find only returns active objects, hence the activation above. If nothing
            // is found, GetComponent on null throws, and the catch only prints.
            bool isComplete = GameObject.Find("BookCase Move Book").GetComponent<CabinetBookSlide>().isComplete;
            if (isComplete) {
                PlayerPrefs.SetInt("INITIATE_DINNING_ROOM_BOOKCASE_MOVED", 1);
            }
        }
        catch 
        {
            print("save dinning room 1");
        }
        if (wasOff)
        {
            dinningRoom.SetActive(false);
            wasOff = false;
        }
    }
    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1) 
        {
            if (!dinningRoom.activeInHierarchy)
            {
                wasOff = true;
                dinningRoom.SetActive(true);
            }
            int DINNING_ROOM_BOOKCASE_MOVED = PlayerPrefs.GetInt("INITIATE_DINNING_ROOM_BOOKCASE_MOVED");
            if (DINNING_ROOM_BOOKCASE_MOVED == 1) {
                book.GetComponent<CabinetBookSlide>().isComplete = true;
                float x = -1.3428f;
                float y = -2.5f;
                float z = 21.5f;
                bookCase.transform.position = new Vector3(x, y, z);
            }
            if (wasOff)
            {
                dinningRoom.SetActive(false);
                wasOff = false;
            }
        }
    }

}
