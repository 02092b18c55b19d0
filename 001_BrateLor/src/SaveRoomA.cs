/*
 * Writes room A's state into PlayerPrefs and reads it back onto the same objects: the four
 * rotating picture positions, the cabinet door, drawer and door locks, the radio, and the
 * rotate-picture puzzle flags. Save first deletes every key it owns, so a flag that is not written
 * now is absent afterwards and reads back as PlayerPrefs' default of 0. Both methods switch roomA
 * on if it is inactive and back off at the end, using wasOff to remember which case applied. Load
 * does nothing unless INITIATE_HAS_SAVED_GAME is 1, a key this class reads but never writes.
 */
using UnityEngine;

public class SaveRoomA : MonoBehaviour
{
    public GameObject roomA;
    /// <summary>
    /// True only while Save or Load has switched an inactive roomA on. It is cleared again when the
    /// room is switched back off.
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

    public void Start()
    {
    }

    public void Save()
    {
        // Clearing all keys first matters because the flag keys below are only set when their
        // condition holds. Without this, a flag saved earlier would survive a later save in which
        // the condition no longer held.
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

        // An inactive room is turned on for the rest of Save, and wasOff marks that it must be
        // turned off again at the end.
        if (!roomA.activeInHierarchy)
        {
            wasOff = true;
            roomA.SetActive(true);
        }

        int _getValue = 0;

        // Each object read sits in its own try. A missing object or component skips only that key,
        // which stays deleted so Load reads 0, and logs a numbered message instead of stopping the
        // save.
        try
        {
            _getValue = pictureA.GetComponent<RotatePicture>().position;
            PlayerPrefs.SetInt("INITIATE_ROOM_A_PICTURE_A_POSITION", _getValue);
        }
        catch
        {
            print("save room 1");
        }

        try
        {
            _getValue = pictureB.GetComponent<RotatePicture>().position;
            PlayerPrefs.SetInt("INITIATE_ROOM_A_PICTURE_B_POSITION", _getValue);
        }
        catch
        {
            print("save room 2");
        }

        try
        {
            _getValue = pictureC.GetComponent<RotatePicture>().position;
            PlayerPrefs.SetInt("INITIATE_ROOM_A_PICTURE_C_POSITION", _getValue);
        }
        catch
        {
            print("save room 3");
        }

        try
        {
            _getValue = pictureD.GetComponent<RotatePicture>().position;
            PlayerPrefs.SetInt("INITIATE_ROOM_A_PICTURE_D_POSITION", _getValue);
        }
        catch
        {
            print("save room 4");
        }

        // Lock flags are stored only as 1, meaning unlocked. A part that is still locked leaves
        // its key absent.
        bool _getBool = false;

        try
        {
            _getBool = leftCabinetDoor.GetComponent<LeftCabinetDoor>().isLocked;
            if (!_getBool)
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
            _getBool = rightCabinetDoor.GetComponent<RightCabinetDoor>().isLocked;
            if (!_getBool)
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
            _getBool = dresserDrawer.GetComponent<ToiletDresserDrawer>().isLocked;
            if (!_getBool)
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
            _getBool = door.GetComponent<DoorOpenClose>().isLocked;
            if (!_getBool)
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
            _getBool = radio.GetComponent<Radio>().isOn;
            if (!_getBool)
            {
                PlayerPrefs.SetInt("INITIATE_ROOM_A_RADIO_ON", 1);
            }
        }
        catch
        {
            print("save room 9");
        }

        // Puzzle flags follow the same rule as the locks. A true value is stored as 1, and a false
        // one leaves the key deleted.
        _getBool = rppc.GetComponent<RotatePicturePuzzleController>().pictureACorrect;
        if (_getBool)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_A", 1);
        }

        _getBool = rppc.GetComponent<RotatePicturePuzzleController>().pictureBCorrect;
        if (_getBool)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_B", 1);
        }

        _getBool = rppc.GetComponent<RotatePicturePuzzleController>().pictureCCorrect;
        if (_getBool)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_C", 1);
        }

        _getBool = rppc.GetComponent<RotatePicturePuzzleController>().pictureDCorrect;
        if (_getBool)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_D", 1);
        }

        _getBool = rppc.GetComponent<RotatePicturePuzzleController>().PuzzleSolved;
        if (_getBool)
        {
            PlayerPrefs.SetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PUZZLE_SOLVED", 1);
        }

        // Puts the room back to inactive only when Save was the one that switched it on.
        if (wasOff)
        {
            roomA.SetActive(false);
            wasOff = false;
        }
    }

    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            if (!roomA.activeInHierarchy)
            {
                wasOff = true;
                roomA.SetActive(true);
            }

            int _getValue = 0;

            // Each picture gets both its position field and a LoadPosition call with the same
            // number. A picture whose key was never written reads position 0.
            _getValue = PlayerPrefs.GetInt("INITIATE_ROOM_A_PICTURE_A_POSITION");
            pictureA.GetComponent<RotatePicture>().position = _getValue;
            pictureA.GetComponent<RotatePicture>().LoadPosition(_getValue);

            _getValue = PlayerPrefs.GetInt("INITIATE_ROOM_A_PICTURE_B_POSITION");
            pictureB.GetComponent<RotatePicture>().position = _getValue;
            pictureB.GetComponent<RotatePicture>().LoadPosition(_getValue);

            _getValue = PlayerPrefs.GetInt("INITIATE_ROOM_A_PICTURE_C_POSITION");
            pictureC.GetComponent<RotatePicture>().position = _getValue;
            pictureC.GetComponent<RotatePicture>().LoadPosition(_getValue);

            _getValue = PlayerPrefs.GetInt("INITIATE_ROOM_A_PICTURE_D_POSITION");
            pictureD.GetComponent<RotatePicture>().position = _getValue;
            pictureD.GetComponent<RotatePicture>().LoadPosition(_getValue);

            // Only unlocking is applied here. A 1 sets isLocked to false, while 0 or a missing key
            // leaves whatever lock state the part already has.
            _getValue = PlayerPrefs.GetInt("INITIATE_ROOM_A_LEFT_CABINET_DOOR");

            if (_getValue == 1)
            {
                leftCabinetDoor.GetComponent<LeftCabinetDoor>().isLocked = false;
            }

            _getValue = PlayerPrefs.GetInt("INITIATE_ROOM_A_RIGHT_CABINET_DOOR");

            if (_getValue == 1)
            {
                rightCabinetDoor.GetComponent<RightCabinetDoor>().isLocked = false;
            }

            _getValue = PlayerPrefs.GetInt("INITIATE_ROOM_A_DRESSER_DRAWER");

            if (_getValue == 1)
            {
                dresserDrawer.GetComponent<ToiletDresserDrawer>().isLocked = false;
                // An unlocked drawer also has its InventoryOpenClose component destroyed. No code
                // here adds it back, so this step is one-way for the session.
                Destroy(dresserDrawer.GetComponent<InventoryOpenClose>());
            }

            _getValue = PlayerPrefs.GetInt("INITIATE_ROOM_A_DOOR");

            if (_getValue == 1)
            {
                door.GetComponent<DoorOpenClose>().isLocked = false;
            }

            // Puzzle flags, like the locks, are only raised to true on load and are never reset to
            // false.
            _getValue = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_A");
            if (_getValue == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().pictureACorrect = true;
            }

            _getValue = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_B");
            if (_getValue == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().pictureBCorrect = true;
            }

            _getValue = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_C");
            if (_getValue == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().pictureCCorrect = true;
            }

            _getValue = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PICTURE_D");
            if (_getValue == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().pictureDCorrect = true;
            }

            _getValue = PlayerPrefs.GetInt("INITIATE_ROTATE_PICTURE_PUZZLE_CONTROLLER_PUZZLE_SOLVED");
            if (_getValue == 1)
            {
                rppc.GetComponent<RotatePicturePuzzleController>().PuzzleSolved = true;
            }

            // Turns roomA back off only if Load switched it on.
            if (wasOff)
            {
                wasOff = false;
                roomA.SetActive(false);
            }
        }
    }
}
