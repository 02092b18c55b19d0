/*
 * Saves the player's area name, rotation and flashlight state to PlayerPrefs, and on load restores
 * position and yaw. Position is not stored as coordinates: Load maps the saved area name to one of
 * six node objects and moves the player there.
 */
using UnityEngine;

public class SavePlayer : MonoBehaviour {
	
	public GlobalVariables gv;
	public FlashlightController fc;
	public AreaManager am;
	public GameObject player;
	public GameObject node1;
	public GameObject node2;
	public GameObject node3;
	public GameObject node4;
	public GameObject node5;
	public GameObject node6;

	// Use this for initialization
	void Start () {
		// Both lookups run in Start, so Save and Load depend on Start having run first.
		gv = GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables>();
		player = GameObject.Find ("Player");
	}

	public void Save () {
        PlayerPrefs.DeleteKey("INITIATE_PLAYER_LOCATION");
        PlayerPrefs.DeleteKey("INITIATE_PLAYER_X_ROTATION");
        PlayerPrefs.DeleteKey("INITIATE_PLAYER_Y_ROTATION");
        PlayerPrefs.DeleteKey("INITIATE_PLAYER_Z_ROTATION");
        PlayerPrefs.DeleteKey("INITIATE_FLASHLIGHT_STANDARD_ON");
        PlayerPrefs.DeleteKey("INITIATE_FLASHLIGHT_UV_ON");		

		// The area string from GlobalVariables is the only position information saved.
		string location = gv.area;
        PlayerPrefs.SetString("INITIATE_PLAYER_LOCATION", location);
        // Unity returns eulerAngles in the 0 to 360 range, so a yaw of -90 is saved as 270.
        PlayerPrefs.SetFloat("INITIATE_PLAYER_X_ROTATION",player.transform.rotation.eulerAngles.x);
        PlayerPrefs.SetFloat("INITIATE_PLAYER_Y_ROTATION",player.transform.rotation.eulerAngles.y);
        PlayerPrefs.SetFloat("INITIATE_PLAYER_Z_ROTATION",player.transform.rotation.eulerAngles.z);

        bool load = false;
        try {
        load = fc.standardOn;
        // Flashlight flags are written only when on; a deleted key reads back as 0.
        if (load==true)
        {
            PlayerPrefs.SetInt("INITIATE_FLASHLIGHT_STANDARD_ON",1);
        }
        } catch {
            print("save player 1");
        }

        try {
        load = fc.UVOn;
        if (load == true)
        {
            PlayerPrefs.SetInt("INITIATE_FLASHLIGHT_UV_ON",1);
        }
        } catch {
            print("save player 2");
        }
        
	}
	public void Load() {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
        string location = PlayerPrefs.GetString("INITIATE_PLAYER_LOCATION"); 
        float xrot = PlayerPrefs.GetFloat("INITIATE_PLAYER_X_ROTATION");
        float yrot = PlayerPrefs.GetFloat("INITIATE_PLAYER_Y_ROTATION");
        float zrot = PlayerPrefs.GetFloat("INITIATE_PLAYER_Z_ROTATION");
        // Only the yaw reaches the player, through the vp_FPCamera component in its children.
        player.GetComponentInChildren<vp_FPCamera>().Yaw = yrot;

        // Exact, case-sensitive name matches choose node1 to node6. Any other name, or a missing
        // key, leaves the player where it is.
        if (location == "UpperHallA1")
        {
            player.transform.position = node1.transform.position;
        }
        else if (location == "UpperHallB") 
        {
            player.transform.position = node2.transform.position;
        }
        else if (location == "Kitchen") 
        {
            player.transform.position = node3.transform.position;
        }
        else if (location == "Entrance") 
        {
            player.transform.position = node4.transform.position;
        } 
        else if (location == "CavesA1") 
        {
            player.transform.position = node5.transform.position;
        }
        else if (location == "CavesA2")
        {
            player.transform.position = node6.transform.position;
        }

        }
	}
}
