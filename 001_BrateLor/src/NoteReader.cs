/*
 * Handles collectible notes: it records each pickup in PlayerPrefs with a running count that
 * unlocks two achievements, and it runs the close-up reading sequence. StartReadNote records the
 * note, freezes the UFPS controller, input and camera, remembers the note model's pose and tweens
 * the model to Note Point 1; when that ends, ReadNote shows the background and the note's UI
 * object. StopReading hides them and tweens the model back, and then EndReadNote gives control
 * back and locks the cursor. StopReading relies on clickedObject and noteClicked, which
 * StartReadNote sets, so it must only be called after it.
 */
using UnityEngine;

public class NoteReader : MonoBehaviour
{
    public AchievementUnlocker au;
    /// <summary>
    /// The note model's pose before it was brought up close. StartReadNote saves it, and
    /// StopReading tweens the model back to it.
    /// </summary>
    public Vector3 v1;
    public Quaternion q1;
    public float x, y, z, rx, ry, rz;
    public Globals globals;
    public GameObject clickedObject;
    public AudioSource noteSound;
    /// <summary>
    /// Note UI objects, indexed by note number; their count also sets the length of notesRead.
    /// </summary>
    public GameObject[] notes;
    /// <summary>
    /// 1 once ReadNote has shown a note, 0 otherwise, with one entry per element of notes.
    /// </summary>
    public int[] notesRead;
    int startNoteCounter;
    /// <summary>
    /// Running total, saved under DECENT_NOTE_COUNT after every SetNoteRead call and compared with
    /// the achievement thresholds.
    /// </summary>
    public int notesCollected;
    /// <summary>
    /// Number of the note being read, shared by ReadNote, StopReading and EndReadNote.
    /// </summary>
    int noteClicked;
    public GameObject backgroundImage;
    public bool isReading;
    public vp_FPController playerController;
    public vp_FPInput playerInput;
    public vp_FPCamera playerCamera;

    /// <summary>
    /// One flag per note number from 0 to 29, set by SetNoteRead.
    /// </summary>
    public bool note0Collected, note1Collected, note2Collected, note3Collected, note4Collected, note5Collected,
        note6Collected, note7Collected, note8Collected, note9Collected, note10Collected, note11Collected,
        note12Collected, note13Collected, note14Collected, note15Collected, note16Collected, note17Collected,
        note18Collected, note19Collected, note20Collected, note21Collected, note22Collected, note23Collected,
        note24Collected, note25Collected, note26Collected, note27Collected, note28Collected, note29Collected;

    // Start is called before the first frame update
    void Start()
    {
        // Hides every note UI object and counts them. Each element must be non-null, because
        // SetActive is called on it.
        foreach(GameObject g in notes)
        {
            g.SetActive(false);
            startNoteCounter += 1;
        }
        backgroundImage.SetActive(false);
        // notesRead is resized to the number of notes and zeroed, so any values from the inspector
        // are discarded; with 30 notes it ends as 30 zeros.
        System.Array.Resize(ref notesRead, startNoteCounter);
        for(int i = 0; i < startNoteCounter; i++)
        {
            notesRead[i] = 0;
        }
    }

    /// <summary>
    /// Records note _noteNumber: it sets the note's flag, stores 1 under DECENT_NOTE_ followed by
    /// the number, and adds one to notesCollected. A number outside 0 to 29 matches no case, yet
    /// the count is still saved and the thresholds are still checked.
    /// </summary>
    public void SetNoteRead(int _noteNumber)
    {
        switch (_noteNumber)
        {
            case 0:
                // Note 0 is counted only while its flag is still false.
                if (!note0Collected)
                {
                    note0Collected = true;                
                    PlayerPrefs.SetInt("DECENT_NOTE_0", 1);
                    notesCollected += 1;
                }
                break;
            case 1:
                if (note1Collected) break;
                note1Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_1", 1);
                notesCollected += 1;
                break;
            case 2:
                if (note2Collected) break;
                note2Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_2", 1);
                notesCollected += 1;
                break;
            case 3:
                if (note3Collected) break;
                note3Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_3", 1);
                notesCollected += 1;
                break;
            case 4:
                if (note4Collected) break;
                note4Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_4", 1);
                notesCollected += 1;
                break;
            case 5:
                if (note5Collected) break;
                note5Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_5", 1);
                notesCollected += 1;
                break;
            case 6:
                if (note6Collected) break;
                note6Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_6", 1);
                notesCollected += 1;
                break;
            case 7:
                if (note7Collected) break;
                note7Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_7", 1);
                notesCollected += 1;
                break;
            case 8:
                if (note8Collected) break;
                note8Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_8", 1);
                notesCollected += 1;
                break;
            case 9:
                if (note9Collected) break;
                note9Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_9", 1);
                notesCollected += 1;
                break;
            case 10:
                if (note10Collected) break;
                note10Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_10", 1);
                notesCollected += 1;
                break;
            case 11:
                if (note11Collected) break;
                note11Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_11", 1);
                notesCollected += 1;
                break;
            case 12:
                if (note12Collected) break;
                note12Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_12", 1);
                notesCollected += 1;
                break;
            case 13:
                if (note13Collected) break;
                note13Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_13", 1);
                notesCollected += 1;
                break;
            case 14:
                if (note14Collected) break;
                note14Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_14", 1);
                notesCollected += 1;
                break;
            case 15:
                if (note15Collected) break;
                note15Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_15", 1);
                notesCollected += 1;
                break;
            case 16:
                if (note16Collected) break;
                note16Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_16", 1);
                notesCollected += 1;
                break;
            case 17:
                if (note17Collected) break;
                note17Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_17", 1);
                notesCollected += 1;
                break;
            case 18:
                if (note18Collected) break;
                note18Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_18", 1);
                notesCollected += 1;
                break;
            case 19:
                if (note19Collected) break;
                note19Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_19", 1);
                notesCollected += 1;
                break;
            case 20:
                if (note20Collected) break;
                note20Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_20", 1);
                notesCollected += 1;
                break;
            case 21:
                if (note21Collected) break;
                note21Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_21", 1);
                notesCollected += 1;
                break;
            case 22:
                if (note22Collected) break;
                note22Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_22", 1);
                notesCollected += 1;
                break;
            case 23:
                if (note23Collected) break;
                note23Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_23", 1);
                notesCollected += 1;
                break;
            case 24:
                if (note24Collected) break;
                note24Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_24", 1);
                notesCollected += 1;
                break;
            case 25:
                if (note25Collected) break;
                note25Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_25", 1);
                notesCollected += 1;
                break;
            case 26:
                if (note26Collected) break;
                note26Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_26", 1);
                notesCollected += 1;
                break;
            case 27:
                if (note27Collected) break;
                note27Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_27", 1);
                notesCollected += 1;
                break;
            case 28:
                if (note28Collected) break;
                note28Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_28", 1);
                notesCollected += 1;
                break;
            case 29:
                if (note29Collected) break;
                note29Collected = true;
                PlayerPrefs.SetInt("DECENT_NOTE_29", 1);
                notesCollected += 1;
                break;
        }
        PlayerPrefs.SetInt("DECENT_NOTE_COUNT", notesCollected);

        // Both thresholds are checked on every call, so once 15 notes are counted, SECRETS_1 is
        // requested again each time. Any exception, such as a NullReferenceException when au is
        // not assigned, is caught and printed.
        if(notesCollected >= 15)
        {
            try
            {
                au.UnlockAchivementValue(AchievementType.AchievementList.SECRETS_1);
            }
            catch
            {
                print("cant find achievement unlocker");
            }
        }

        // At 30 the count requests SECRETS_2, so both achievements are requested in the same call.
        if (notesCollected >= 30)
        {
            try
            {
                au.UnlockAchivementValue(AchievementType.AchievementList.SECRETS_2);
            }
            catch
            {
                print("cant find achievement unlocker");
            }
        }
    }

    public void StartReadNote(int noteNumber)
    {
        isReading = true;
        noteClicked = noteNumber;
        // The note is recorded before anything else, so it counts even if the model lookup below
        // fails.
        SetNoteRead(noteNumber);
        playerController.enabled = false;
        playerInput.enabled = false;
        playerCamera.enabled = false;
        // Notes are numbered from 0 but models from 1, so note 4 looks up Section 5 Model. That
        // object must exist and be active, because GameObject.Find only returns active objects.
        clickedObject = GameObject.Find("Section " + (noteNumber + 1) + " Model");
        // The PickupNote on the model or a parent is disabled while reading, and EndReadNote
        // enables it again.
        clickedObject.GetComponentInParent<PickupNote>().enabled = false;
        //info
        v1 = clickedObject.transform.position;
        q1 = clickedObject.transform.rotation;
        x = clickedObject.transform.position.x;
        y = clickedObject.transform.position.y;
        z = clickedObject.transform.position.z;
        rx = clickedObject.transform.rotation.eulerAngles.x;
        ry = clickedObject.transform.rotation.eulerAngles.y;
        rz = clickedObject.transform.rotation.eulerAngles.z;
        if(noteSound != null)
        {
            noteSound.Play();
        }
        // The close-up pose comes from the object named Note Point 1. The note UI appears only
        // after the 0.8 s rotation tween calls ReadNote by name.
        iTween.MoveTo(clickedObject, iTween.Hash("position", GameObject.Find("Note Point 1").transform.position, "time", 0.8f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(clickedObject, iTween.Hash("rotation", GameObject.Find("Note Point 1").transform.rotation.eulerAngles, "time", 0.8f, "easetype", iTween.EaseType.easeInOutSine,
            "oncomplete", "ReadNote", "onCompleteTarget", this.gameObject));
    }

    public void ReadNote()
    {
        backgroundImage.SetActive(true);
        // noteClicked must be a valid index into notes, and so into notesRead, which Start sized
        // to match.
        notes[noteClicked].SetActive(true);
        notesRead[noteClicked] = 1;
    }

    /// <summary>
    /// Hides the close-up UI first, then tweens the model back to v1 and q1 over 0.8 s. EndReadNote
    /// runs only when that rotation ends, so the player stays frozen during the return.
    /// </summary>
    public void StopReading()
    {
        backgroundImage.SetActive(false);
        notes[noteClicked].SetActive(false);
        iTween.MoveTo(clickedObject, iTween.Hash("position", v1, "time", 0.8f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(clickedObject, iTween.Hash("rotation", q1.eulerAngles, "time", 0.8f, "easetype", iTween.EaseType.easeInOutSine,
            "oncomplete", "EndReadNote", "onCompleteTarget", this.gameObject));
    }

    public void EndReadNote()
    {
        isReading = false;
        playerController.enabled = true;
        playerInput.enabled = true;
        playerCamera.enabled = true;
        // Cursor.lockState is set only here; nothing in this class unlocks it.
        Cursor.lockState = CursorLockMode.Locked;
        clickedObject.GetComponentInParent<PickupNote>().enabled = true;
        notes[noteClicked].SetActive(false);
    }
}
