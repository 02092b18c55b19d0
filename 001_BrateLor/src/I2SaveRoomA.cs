/*
 * Saves the puzzle room's state to PlayerPrefs and loads it back: the positions of four rotating
 * pictures, unlock flags for two cabinet doors, a drawer and a door, a radio flag, and the picture
 * puzzle's per-picture and solved flags. Save deletes every key first, then writes positions as
 * ints and writes flags only as 1, so a false flag leaves its key absent and it reads back as 0.
 * Load does nothing unless INITIATE_HAS_SAVED_GAME is 1. Both methods switch roomA on if it is
 * inactive and switch it off again at the end, and wasOff records that they did so.
 */
using UnityEngine;

public class I2SaveRoomA : MonoBehaviour
{
    public GameObject roomA;
    /// <summary>
    /// Only true between the activation and deactivation inside one Save or Load call, and only
    /// when that call turned roomA on and must turn it off again.
    /// </summary>
    public bool wasOff;

    [Header("Rotate Picture Puzzle Game Objects")]
    public RotatePicturePuzzleController rppc;
    public GameObject pictureA;
    public GameObject pictureB;
    public GameObject pictureC;
    public GameObject pictureD;

    public GameObject dresserDrawer;
    public GameObject leftCabinetDoor;
    public GameObject rightCabinetDoor;
    public GameObject door;
    public GameObject radio;

    // Use this for initialization
    public void Start()
    {

    }

    public void Save()
    {
        // The deletes come first because the flags below are written only when they are set.
        // Without them, a 1 left by an earlier save would survive a save in which that flag is now
        // false.
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_PICTURE_A_POSITION");
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_PICTURE_B_POSITION");
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_PICTURE_C_POSITION");
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_PICTURE_D_POSITION");
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_LEFT_CABINET_DOOR");
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_RIGHT_CABINET_DOOR");
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_DRESSER_DRAWER");
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_DOOR");
        PlayerPrefs.DeleteKey("INITIATE_ROOM_A_RADIO_ON");
        PlayerPrefs.DeleteKey("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_A");
        PlayerPrefs.DeleteKey("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_B");
        PlayerPrefs.DeleteKey("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_C");
        PlayerPrefs.DeleteKey("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_D");
        PlayerPrefs.DeleteKey("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PUZZLE_SOLVED");

        if (!roomA.activeInHierarchy)
        {
            wasOff = true;
            roomA.SetActive(true);
        }

        // pos is reused for all four pictures. If one read throws, that picture's key stays
        // deleted and Load reads 0 for it.
        int pos = 0;

        // This read and each one after it, up to the radio, sits in its own try block. A missing
        // object or component then skips only that key and prints a numbered message, and the rest
        // of the save still runs.
        try
        {
            pos = pictureA.GetComponent<RotatePicture>().position;
            PlayerPrefs.SetInt("INITIATE_ROOM_A_PICTURE_A_POSITION", pos);
        }
        catch
        {
            print("save room 1");
        }

        try
        {
            pos = pictureB.GetComponent<RotatePicture>().position;
            PlayerPrefs.SetInt("INITIATE_ROOM_A_PICTURE_B_POSITION", pos);
        }
        catch
        {
            print("save room 2");
        }

        try
        {
            pos = pictureC.GetComponent<RotatePicture>().position;
            PlayerPrefs.SetInt("INITIATE_ROOM_A_PICTURE_C_POSITION", pos);
        }
        catch
        {
            print("save room 3");
        }

        try
        {
            pos = pictureD.GetComponent<RotatePicture>().position;
            PlayerPrefs.SetInt("INITIATE_ROOM_A_PICTURE_D_POSITION", pos);
        }
        catch
        {
            print("save room 4");
        }

        bool b = false;

        try
        {
            b = leftCabinetDoor.GetComponent<LeftCabinetDoor>().isLocked;

            // An unlocked door stores 1. A locked door writes nothing, so its key stays absent and
            // reads as 0.
            if (!b)
            {
                PlayerPrefs.SetInt("INITIATE_ROOM_A_LEFT_CABINET_DOOR", 1);
            }
        }
        catch
        {
            print("save room 5");
        }

        try
        {
            b = rightCabinetDoor.GetComponent<RightCabinetDoor>().isLocked;

            if (!b)
            {
                PlayerPrefs.SetInt("INITIATE_ROOM_A_RIGHT_CABINET_DOOR", 1);
            }
        }
        catch
        {
            print("save room 6");
        }

        try
        {
            b = dresserDrawer.GetComponent<ToiletDresserDrawer>().isLocked;

            if (!b)
            {
                PlayerPrefs.SetInt("INITIATE_ROOM_A_DRESSER_DRAWER", 1);
            }
        }
        catch
        {
            print("save room 7");
        }

        try
        {
            b = door.GetComponent<DoorOpenClose>().isLocked;

            if (!b)
            {
                PlayerPrefs.SetInt("INITIATE_ROOM_A_DOOR", 1);
            }
        }
        catch
        {
            print("save room 8");
        }

        try
        {
            b = radio.GetComponent<Radio>().isOn;

            // Here 1 is written when isOn is false, using the same !b test as the lock flags
            // above.
            if (!b)
            {
                PlayerPrefs.SetInt("INITIATE_ROOM_A_RADIO_ON", 1);
            }
        }
        catch
        {
            print("save room 9");
        }

        // The puzzle flags come from the RotatePicturePuzzleController on rppc's object, fetched
        // again for each read and outside any try block. A true flag writes 1, and a false one
        // leaves the key absent.
        b = rppc.GetComponent<RotatePicturePuzzleController>().pictureACorrect;
        if (b)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_A", 1);
        }

        b = rppc.GetComponent<RotatePicturePuzzleController>().pictureBCorrect;
        if (b)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_B", 1);
        }

        b = rppc.GetComponent<RotatePicturePuzzleController>().pictureCCorrect;
        if (b)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_C", 1);
        }

        b = rppc.GetComponent<RotatePicturePuzzleController>().pictureDCorrect;
        if (b)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_D", 1);
        }

        b = rppc.GetComponent<RotatePicturePuzzleController>().PuzzleSolved;
        if (b)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PUZZLE_SOLVED", 1);
        }

        // roomA goes back to inactive only when this call activated it, and wasOff is reset for
        // the next call.
        if (wasOff)
        {
            roomA.SetActive(false);
            wasOff = false;
        }
    }

    public void Load()
    {
        // A missing INITIATE_HAS_SAVED_GAME key reads as 0, so without a save the whole method is
        // skipped.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            if (!roomA.activeInHierarchy)
            {
                wasOff = true;
                roomA.SetActive(true);
            }

            int pos = 0;

            // A missing position key reads as 0, so a picture whose read failed during Save is
            // placed at position 0. The field is assigned before LoadPosition receives the same
            // value.
            pos = PlayerPrefs.GetInt("INITIATE_ROOM_A_PICTURE_A_POSITION");
            pictureA.GetComponent<RotatePicture>().position = pos;
            pictureA.GetComponent<RotatePicture>().LoadPosition(pos);

            pos = PlayerPrefs.GetInt("INITIATE_ROOM_A_PICTURE_B_POSITION");
            pictureB.GetComponent<RotatePicture>().position = pos;
            pictureB.GetComponent<RotatePicture>().LoadPosition(pos);

            pos = PlayerPrefs.GetInt("INITIATE_ROOM_A_PICTURE_C_POSITION");
            pictureC.GetComponent<RotatePicture>().position = pos;
            pictureC.GetComponent<RotatePicture>().LoadPosition(pos);

            pos = PlayerPrefs.GetInt("INITIATE_ROOM_A_PICTURE_D_POSITION");
            pictureD.GetComponent<RotatePicture>().position = pos;
            pictureD.GetComponent<RotatePicture>().LoadPosition(pos);

            // Load only unlocks. A value of 0, or an absent key, leaves the current isLocked value
            // as it is instead of locking.
            int u = PlayerPrefs.GetInt("INITIATE_ROOM_A_LEFT_CABINET_DOOR");
            if (u == 1)
            {
                leftCabinetDoor.GetComponent<LeftCabinetDoor>().isLocked = false;
            }

            u = PlayerPrefs.GetInt("INITIATE_ROOM_A_RIGHT_CABINET_DOOR");
            if (u == 1)
            {
                rightCabinetDoor.GetComponent<RightCabinetDoor>().isLocked = false;
            }

            u = PlayerPrefs.GetInt("INITIATE_ROOM_A_DRESSER_DRAWER");
            if (u == 1)
            {
                dresserDrawer.GetComponent<ToiletDresserDrawer>().isLocked = false;
                // Besides being unlocked, the drawer loses its InventoryOpenClose component.
                // Destroy removes it at the end of the current frame.
                Destroy(dresserDrawer.GetComponent<InventoryOpenClose>());
            }

            u = PlayerPrefs.GetInt("INITIATE_ROOM_A_DOOR");
            if (u == 1)
            {
                door.GetComponent<DoorOpenClose>().isLocked = false;
            }

            // The puzzle flags are likewise only ever raised to true by a load and are never
            // cleared here.
            u = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_A");
            if (u == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().pictureACorrect = true;
            }

            u = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_B");
            if (u == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().pictureBCorrect = true;
            }

            u = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_C");
            if (u == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().pictureCCorrect = true;
            }

            u = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_D");
            if (u == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().pictureDCorrect = true;
            }

            u = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PUZZLE_SOLVED");
            if (u == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().PuzzleSolved = true;
            }

            // wasOff is cleared before deactivating, so the flag ends false just as it does after
            // Save.
            if (wasOff)
            {
                wasOff = false;
                roomA.SetActive(false);
            }
        }
    }
}
