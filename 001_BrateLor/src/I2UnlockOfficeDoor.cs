/*
 * Turns a trigger volume into a one-time unlock of the office. On the player's second entry it
 * swaps the old door for the new one, turns on a further trigger, removes blocking objects, plays
 * a sound, shows a timed message and records a progress flag in GlobalVariables. Start puts the
 * scene in the locked layout, OnTriggerEnter performs the unlock and FixedUpdate counts the
 * message down. Load applies the same unlocked layout directly, without text, sound or flag, and
 * destroys the trigger. Both paths set isComplete before the object goes away.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class I2UnlockOfficeDoor : MonoBehaviour
{

    // text related
    // the window that says what its name is
    public Text screenText;
    // the text you want to display
    public string examineText;
    // if the window should start counting down
    public bool go = false;
    // timer
    public float showTimer = 2;

    /// <summary>
    /// Played on unlock only when it is not already playing, so a repeated unlock does not restart
    /// the sound from the beginning.
    /// </summary>
    public AudioSource source;

    /// <summary>
    /// Set true by both Load and the unlock in OnTriggerEnter; nothing in this class reads it back.
    /// </summary>
    public bool isComplete = false;

    private GameObject player;

    // game objects to disable
    public GameObject office;
    /// <summary>
    /// Swapped on unlock: oldDoor is hidden and newDoor is shown, the reverse of the layout Start
    /// sets.
    /// </summary>
    public GameObject oldDoor;
    public GameObject newDoor;
    /// <summary>
    /// Kept off until the unlock so that it cannot fire before this trigger has done its work.
    /// </summary>
    public GameObject triggerToTurnOn;
    /// <summary>
    /// Destroyed rather than disabled on unlock, so it is gone for the rest of the scene and cannot
    /// be turned back on.
    /// </summary>
    public GameObject blockingObjects;

    /// <summary>
    /// Counts entries by an object named "Player". The unlock runs only when it equals exactly 2,
    /// so the first entry does nothing.
    /// </summary>
    public int count;

    // Use this for initialization
    void Start()
    {
        // find the text window
        screenText = GameObject.Find("Examine Item Text").GetComponent<Text>();
        // find the player object
        player = GameObject.FindGameObjectWithTag("Player");
        // Locked layout at start: the old door is visible and the new door and follow-up trigger
        // are hidden. The office object is left as set in the scene until the unlock or Load turns
        // it on.
        oldDoor.SetActive(true);
        newDoor.SetActive(false);
        triggerToTurnOn.SetActive(false);
    }

    /// <summary>
    /// Jumps straight to the unlocked state without the message, sound, entry count or
    /// GlobalVariables flag. Destroy takes effect at the end of the frame, after which the trigger
    /// no longer exists and cannot unlock a second time.
    /// </summary>
    public void Load()
    {
        office.SetActive(true);
        oldDoor.SetActive(false);
        newDoor.SetActive(true);
        triggerToTurnOn.SetActive(true);
        Destroy(blockingObjects);
        isComplete = true;
        Destroy(gameObject);
    }
    // FixedUpdate is called at a fixed interval
    void FixedUpdate()
    {
        // The message countdown runs only after an unlock has shown text and set go.
        if (go == true)
        {

            // if timer finishes close the text window
            if (showTimer <= 0)
            {
                // Resets for the next display by clearing and hiding the text and restoring 2
                // seconds. At the default 0.02 s fixed step, this branch is reached after about
                // 100 steps.
                go = false;
                showTimer = 2;
                screenText.text = string.Empty;
                screenText.enabled = false;
                // disable this so the controller is only used once
                gameObject.SetActive(false);

            }
            else
            {
                // Subtracting the fixed step keeps the countdown in seconds whatever the frame
                // rate.
                showTimer -= Time.fixedDeltaTime;
            }

        }
    }

    public void OnTriggerEnter(Collider col)
    {
        // Matches by GameObject name, not by tag, so the player object must be named exactly
        // "Player" for the entry to count.
        if (col.name == "Player")
        {
            // show text as you walk into it
            count++;
            // Needs exactly the second entry and no message already counting down. Example:
            // walking in once makes count 1 and nothing happens; leaving and coming back makes
            // count 2 and the unlock runs.
            if (count == 2 && go == false)
            {
                // Shows the message now; FixedUpdate hides it once showTimer runs out.
                screenText.text = examineText;
                screenText.enabled = true;
                go = true;
                // Makes the same scene changes as Load: office on, old door off, new door on,
                // follow-up trigger on, blocking objects removed.
                office.SetActive(true);
                oldDoor.SetActive(false);
                newDoor.SetActive(true);
                triggerToTurnOn.SetActive(true);
                Destroy(blockingObjects);

                if (source.isPlaying == false)
                {
                    source.Play();
                }

                isComplete = true;

                // The ObjectID id on this same object chooses which GlobalVariables field tN to
                // set, so each trigger records its own flag. An id of 0, or any id with no case,
                // sets nothing. Each case looks up the object named "GlobalVariables" again. If
                // that object or the ObjectID component is missing, the call throws and the object
                // is not disabled.
                switch (gameObject.GetComponent<ObjectID>().id)
                {
                    case (0):
                        break;
                    case (1):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t1 = true;
                        break;
                    case (2):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t2 = true;
                        break;
                    case (3):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t3 = true;
                        break;
                    case (4):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t4 = true;
                        break;
                    case (5):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t5 = true;
                        break;
                    case (6):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t6 = true;
                        break;
                    case (7):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t7 = true;
                        break;
                    case (8):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t8 = true;
                        break;
                    case (9):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t9 = true;
                        break;
                    case (10):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t10 = true;
                        break;
                    case (12):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t12 = true;
                        break;
                    case (13):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t13 = true;
                        break;
                    case (14):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t14 = true;
                        break;
                    case (15):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t15 = true;
                        break;
                    case (16):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t16 = true;
                        break;
                    case (17):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t17 = true;
                        break;
                    case (18):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t18 = true;
                        break;
                    case (19):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t19 = true;
                        break;
                    case (20):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t20 = true;
                        break;
                    case (21):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t21 = true;
                        break;
                    case (22):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t22 = true;
                        break;
                    case (23):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t23 = true;
                        break;
                    case (24):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t24 = true;
                        break;
                    case (25):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t25 = true;
                        break;
                    case (26):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t26 = true;
                        break;
                    case (27):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t27 = true;
                        break;
                    case (28):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t28 = true;
                        break;
                    case (29):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t29 = true;
                        break;
                    case (30):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t30 = true;
                        break;
                    case (31):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t31 = true;
                        break;
                    case (32):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t32 = true;
                        break;
                    case (33):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t33 = true;
                        break;
                    case (34):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t34 = true;
                        break;
                    case (35):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t35 = true;
                        break;
                    case (36):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t36 = true;
                        break;
                    case (37):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t37 = true;
                        break;
                    case (38):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t38 = true;
                        break;
                    case (39):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t39 = true;
                        break;
                    case (40):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t40 = true;
                        break;
                    case (41):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t41 = true;
                        break;
                    case (42):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t42 = true;
                        break;
                    case (43):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t43 = true;
                        break;
                    case (44):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t44 = true;
                        break;
                    case (45):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t45 = true;
                        break;
                    case (46):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t46 = true;
                        break;
                    case (47):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t47 = true;
                        break;
                    case (48):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t48 = true;
                        break;
                    case (49):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t49 = true;
                        break;
                    case (50):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t50 = true;
                        break;
                    case (51):
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t51 = true;
                        break;
                }  

            }
        }
    }
}
