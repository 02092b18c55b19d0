/*
 * Saves and restores the player's area and facing, plus which flashlight modes are on. Save writes
 * the area name from GlobalVariables, the three rotation angles and the flashlight flags. Load
 * places the player at one of six node objects chosen by the saved area name, then sets the camera
 * yaw from the saved Y angle.
 */
using UnityEngine;

public class I2SavePlayer : MonoBehaviour
{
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

    // Start is called before the first frame update
    void Start()
    {
        // Both objects are found by exact name; Save and Load use gv and player, so Start must run
        // first.
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        player = GameObject.Find("Player");
    }

    public void Save()
    {
        // Keys are cleared first because each flashlight flag is written only when its light is
        // on. An off light must read back as a missing key, which GetInt returns as 0.
        PlayerPrefs.DeleteKey("INITIATE_PLAYER_LOCATION");
        PlayerPrefs.DeleteKey("INITIATE_PLAYER_X_ROTATION");
        PlayerPrefs.DeleteKey("INITIATE_PLAYER_Y_ROTATION");
        PlayerPrefs.DeleteKey("INITIATE_PLAYER_Z_ROTATION");
        PlayerPrefs.DeleteKey("INITIATE_FLASHLIGHT_STANDARD_ON");
        PlayerPrefs.DeleteKey("INITIATE_FLASHLIGHT_UV_ON");
        
        string _loc = gv.area;

        PlayerPrefs.SetString("INITIATE_PLAYER_LOCATION", _loc);
        // The Euler angles come from the transform's rotation and fall between 0 and 360. For
        // example, a player facing west stores 270 as the Y value.
        PlayerPrefs.SetFloat("INITIATE_PLAYER_X_ROTATION", player.transform.rotation.eulerAngles.x);
        PlayerPrefs.SetFloat("INITIATE_PLAYER_Y_ROTATION", player.transform.rotation.eulerAngles.y);
        PlayerPrefs.SetFloat("INITIATE_PLAYER_Z_ROTATION", player.transform.rotation.eulerAngles.z);

        bool _b = false;

        try
        {
            // If fc is null, the catch prints a message and the flag stays deleted, the same
            // result as a light that is off.
            _b = fc.standardOn;
            if (_b)
            {
                PlayerPrefs.SetInt("INITIATE_FLASHLIGHT_STANDARD_ON", 1);
            }
        }
        catch
        {
            print("save player 1");
        }

        try
        {
            _b = fc.UVOn;
            if (_b)
            {
                PlayerPrefs.SetInt("INITIATE_FLASHLIGHT_UV_ON", 1);
            }
        }
        catch
        {
            print("save player 2");
        }
    }

    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // PlayerPrefs.GetString returns an empty string for a missing key, which matches no
            // case below.
            string _loc = PlayerPrefs.GetString("INITIATE_PLAYER_LOCATION");
            float _xr = PlayerPrefs.GetFloat("INITIATE_PLAYER_X_ROTATION");
            float _yr = PlayerPrefs.GetFloat("INITIATE_PLAYER_Y_ROTATION");
            float _zr = PlayerPrefs.GetFloat("INITIATE_PLAYER_Z_ROTATION");

            if (_loc == null)
            {
                return;
            }
            else
            {
                // Each area name maps to one node. An unknown or empty name leaves the position
                // unchanged, but the yaw below is still applied.
                switch (_loc)
                {
                    case "UpperHallA1":
                        player.transform.position = node1.transform.position;
                        break;

                    case "UpperHallB":
                        player.transform.position = node2.transform.position;
                        break;

                    case "Kitchen":
                        player.transform.position = node3.transform.position;
                        break;

                    case "Entrance":
                        player.transform.position = node4.transform.position;
                        break;

                    case "CavesA1":
                        player.transform.position = node5.transform.position;
                        break;

                    case "CavesA2":
                        player.transform.position = node6.transform.position;
                        break;
                }

                // Only the Y angle is restored, through the camera component's Yaw rather than the
                // player transform. The loaded X and Z angles are not applied.
                player.GetComponentInChildren<vp_FPCamera>().Yaw = _yr;
            }
        }
    }
}
