/*
 * Opens the office on the player's second entry into this trigger. On that entry it shows examine
 * text, swaps the old door model for the new one, activates the office and a follow-on trigger,
 * destroys the blocking objects, plays a sound once, records a progress flag on GlobalVariables
 * and deactivates itself. Start forces the locked state (old door shown, new door and follow-on
 * trigger hidden), so the scene begins locked whatever state those objects have in the scene. Load
 * produces the unlocked state directly, without text, sound or flag, and destroys this trigger.
 * FixedUpdate times how long the examine text stays up.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockOfficeDoor : MonoBehaviour
{
    private GameObject player;
    public GameObject office;
    public GameObject oldDoor;
    public GameObject newDoor;

    /// <summary>
    /// Start keeps this inactive, and an unlock activates it.
    /// </summary>
    public GameObject triggerToTurnOn;

    /// <summary>
    /// Destroyed on unlock, so whatever it blocks is cleared for the rest of the scene.
    /// </summary>
    public GameObject blockingObjects;

    /// <summary>
    /// Counts player entries. Unlocking happens exactly when this reaches 2, so the first entry
    /// only counts and entries after the second change nothing further.
    /// </summary>
    public int count = 0;

    /// <summary>
    /// Start assigns this from the object named "Examine Item Text", replacing any value set in the
    /// Inspector.
    /// </summary>
    public Text screenText;
    public string examineText;

    /// <summary>
    /// Set on unlock to start the text timer, and while set it also keeps the unlock block from
    /// running.
    /// </summary>
    public bool go;

    public AudioSource source;

    public bool isComplete;

    /// <summary>
    /// Seconds the examine text stays visible. It is reset to 2 each time it expires, so an
    /// Inspector value affects only the first showing.
    /// </summary>
    public float showTimer = 2;

    // Use this for initialization
    private void Start()
    {
        // GameObject.Find returns only active objects, so the examine text object must be active
        // when Start runs, or GetComponent is called on null.
        screenText = GameObject.Find("Examine Item Text").GetComponent<Text>();
        player = GameObject.FindGameObjectWithTag("Player");
        // Forces the locked state at start; if Load runs after Start, it overrides these three
        // settings.
        oldDoor.SetActive(true);
        newDoor.SetActive(false);
        triggerToTurnOn.SetActive(false);
    }

    /// <summary>
    /// Applies the same world changes as the second entry except the text, sound and flag, marks
    /// the trigger complete, and destroys this GameObject. Destroy is deferred to the end of the
    /// frame, so every line before it still runs.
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

    /// <summary>
    /// While go is set, counts showTimer down in fixed steps. At zero or below it clears and hides
    /// the text and resets the timer to 2, so each showing lasts the same; at a 0.02 s fixed step
    /// that is about 100 steps.
    /// </summary>
    private void FixedUpdate()
    {
        if (go)
        {
            if (showTimer <= 0)
            {
                go = false;
                showTimer = 2;
                screenText.text = string.Empty;
                screenText.enabled = false;
                // Deactivating the trigger stops further collision messages, so the unlock cannot
                // repeat.
                gameObject.SetActive(false);
            }
            else
            {
                showTimer -= Time.fixedDeltaTime;
            }
        }
    }

    /// <summary>
    /// Only a collider named "Player" counts; other colliders neither advance count nor unlock
    /// anything.
    /// </summary>
    public void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            count++;
            // The !go test keeps the unlock from repeating while the text is still timing; once
            // count passes 2, the equality fails anyway.
            if (count == 2 && !go)
            {
                screenText.text = examineText;
                screenText.enabled = true;

                go = true;
                office.SetActive(true);
                oldDoor.SetActive(false);
                newDoor.SetActive(true);
                triggerToTurnOn.SetActive(true);
                Destroy(blockingObjects);

                // Checking isPlaying avoids restarting the clip from its beginning if it is
                // already playing.
                if (!source.isPlaying)
                {
                    source.Play();
                }

                isComplete = true;

                // Records the flag whose number matches ObjectID.id; for example, id 3 sets t3.
                // Only ids 1 to 10 and 12 to 51 are listed. Any other id records no flag, yet the
                // door still unlocks and the trigger still deactivates.
                switch (gameObject.GetComponent<ObjectID>().id)
                {
                    case 1:
                        // Every case finds GlobalVariables by its exact name, so it must exist and
                        // be active at the moment of the second entry.
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t1 =
                            true;
                        break;

                    case 2:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t2 =
                            true;
                        break;

                    case 3:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t3 =
                            true;
                        break;

                    case 4:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t4 =
                            true;
                        break;

                    case 5:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t5 =
                            true;
                        break;

                    case 6:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t6 =
                            true;
                        break;

                    case 7:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t7 =
                            true;
                        break;

                    case 8:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t8 =
                            true;
                        break;

                    case 9:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t9 =
                            true;
                        break;

                    case 10:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t10
                            = true;
                        break;

                    case 12:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t12
                            = true;
                        break;

                    case 13:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t13
                            = true;
                        break;

                    case 14:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t14
                            = true;
                        break;

                    case 15:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t15
                            = true;
                        break;

                    case 16:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t16
                            = true;
                        break;

                    case 17:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t17
                            = true;
                        break;

                    case 18:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t18
                            = true;
                        break;

                    case 19:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t19
                            = true;
                        break;

                    case 20:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t20
                            = true;
                        break;

                    case 21:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t21
                            = true;
                        break;

                    case 22:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t22
                            = true;
                        break;

                    case 23:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t23
                            = true;
                        break;

                    case 24:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t24
                            = true;
                        break;

                    case 25:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t25
                            = true;
                        break;

                    case 26:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t26
                            = true;
                        break;

                    case 27:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t27
                            = true;
                        break;

                    case 28:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t28
                            = true;
                        break;

                    case 29:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t29
                            = true;
                        break;

                    case 30:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t30
                            = true;
                        break;

                    case 31:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t31
                            = true;
                        break;

                    case 32:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t32
                            = true;
                        break;

                    case 33:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t33
                            = true;
                        break;

                    case 34:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t34
                            = true;
                        break;

                    case 35:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t35
                            = true;
                        break;

                    case 36:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t36
                            = true;
                        break;

                    case 37:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t37
                            = true;
                        break;

                    case 38:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t38
                            = true;
                        break;

                    case 39:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t39
                            = true;
                        break;

                    case 40:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t40
                            = true;
                        break;

                    case 41:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t41
                            = true;
                        break;

                    case 42:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t42
                            = true;
                        break;

                    case 43:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t43
                            = true;
                        break;

                    case 44:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t44
                            = true;
                        break;

                    case 45:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t45
                            = true;
                        break;

                    case 46:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t46
                            = true;
                        break;

                    case 47:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t47
                            = true;
                        break;

                    case 48:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t48
                            = true;
                        break;

                    case 49:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t49
                            = true;
                        break;

                    case 50:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t50
                            = true;
                        break;

                    case 51:
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t51
                            = true;
                        break;
                }
            }
        }
    }
}
