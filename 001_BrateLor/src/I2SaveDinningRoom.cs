using UnityEngine;
//NOTES
// Script is placed on the <DINNING ROOM> main parent. Saves and loads specific information from the 
//game when you quick save and quick load.
//
public class I2SaveDinningRoom : MonoBehaviour {
	//Set this game object if game object is not active by default.
	public GameObject dinningRoom;
	public bool wasOff;
	public GameObject book;
    public GameObject bookCase;
    void Start () {
	}


    public void Save() {
        PlayerPrefs.DeleteKey("INITIATE_DINNING_ROOM_BOOKCASE_MOVED");

        if (!dinningRoom.activeInHierarchy)
        {
            wasOff = true;
            dinningRoom.SetActive(true);
        }

        try
        {
            bool value = GameObject.Find("BookCase Move Book").GetComponent<CabinetBookSlide>().isComplete;
            if (value) PlayerPrefs.SetInt("INITIATE_DINNING_ROOM_BOOKCASE_MOVED", 1);
        }
        catch { print("save dinning room 1"); }

        if (wasOff)
        {
            dinningRoom.SetActive(false);
            wasOff = false;
        }

    }
    public void Load()
    {
        if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            if (!dinningRoom.activeInHierarchy)
            {
                wasOff = true;
                dinningRoom.SetActive(true);
            }
            int value = 0;
            
            value = PlayerPrefs.GetInt("INITIATE_DINNING_ROOM_BOOKCASE_MOVED");
            if (value == 1)
            {
                //call the _complete
                book.GetComponent<CabinetBookSlide>().isComplete = true;
                float posX = -1.3428f;
                float posY = -2.5f;
                float posZ = 21.5f;
                bookCase.transform.position = new Vector3(posX, posY, posZ);
            }
            if (wasOff)
            {
                dinningRoom.SetActive(false);
                wasOff = false;
            }
        }
    }
}  
//END
