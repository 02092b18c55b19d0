/*
 * One owl in a rotation puzzle. Each Fire1 press within 2 units turns the owl a quarter turn about
 * y and steps currentCount through 1 to 4, wrapping back to 1. When currentCount reaches
 * correctPosition, the owl marks itself ready and asks the Owl Puzzle Controller to test for
 * completion; any other position marks it not ready. A short cooldown in FixedUpdate, driven by
 * hasStarted and rotateCount, blocks presses while a turn is under way. Hovering within 2.1 units
 * shows GUIName and sets canPressE, which Update needs.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2RotateOwl : MonoBehaviour
{
    [Range(1, 4)]
    public int correctPosition = 1;
    [Range(1, 4)]
    public int currentCount = 1;
    /// <summary>
    /// Length of the iTween turn in seconds; it is separate from the 0.65 s press cooldown held in
    /// rotateCount.
    /// </summary>
    [Range(0.0f, 20.0f)]
    public float rotateTime;
    /// <summary>
    /// Seconds of cooldown left; after each turn it resets to 0.65, not to any value set in the
    /// Inspector.
    /// </summary>
    public float rotateCount = 0.65f;
    public bool isReady;
    public AudioSource source;
    GameObject player;
    public I2OwlController oc;
    public bool isRotating;
    public bool hasStarted;
    public PickupUIContoller pc;
    public PickupSounds ps;
    public bool canPressE;
    public string GUIName = "";

    // Use this for initialization
    void Start()
    {
        oc = GameObject.Find("Owl Puzzle Controller").GetComponent<I2OwlController>();

        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {
                print("cant find global variables");
            }
        }

        player = GameObject.FindGameObjectWithTag("Player");
        source = gameObject.GetComponent<AudioSource>();
        // This is only a warning; an out-of-range value can never match currentCount, which stays
        // within 1 to 4.
        if (correctPosition < 1 || correctPosition > 4)
        {
            print("owl count not set correctly");
        }
    }

    void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0)
                    {
                        if (!isRotating)
                        {
                            hasStarted = true;
                            // The sound is not restarted if it is still playing from an earlier
                            // turn.
                            if (!source.isPlaying)
                            {
                                source.Play();
                            }
                            // iTween's RotateBy amounts are fractions of a full turn, so 0.25 on y
                            // is 90 degrees.
                            iTween.RotateBy(gameObject, iTween.Hash("y", 0.25f, "time", rotateTime, "easetype", "linear", "looptype", iTween.LoopType.none));
                            currentCount++;
                            // For example, a press at 4 gives 5, which wraps to 1, so four presses
                            // bring the owl back to where it started.
                            if (currentCount > 4)
                            {
                                currentCount = 1;
                            }

                            if (currentCount == correctPosition)
                            {
                                // make owl ready
                                isReady = true;
                                // The controller is asked only when this owl reaches its correct
                                // position; turning away just clears isReady.
                                oc.TestPuzzleComplete();
                            }
                            else
                            {
                                isReady = false;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The first fixed step after a press sets isRotating. It stays true until about 0.65 s of
    /// fixed steps have passed, and then all three values reset.
    /// </summary>
    public void FixedUpdate()
    {
        if (hasStarted)
        {
            if (rotateCount <= 0.0f)
            {
                isRotating = false;
                hasStarted = false;
                rotateCount = 0.65f;
            }
            else
            {
                isRotating = true;
                rotateCount -= Time.fixedDeltaTime;
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
                canPressE = true;
            }
        }
    }
    void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // Clears the prompt if it was set, or if the player is within 2.1 units.
            if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
            {
                pc.itemText.text = "";
                pc.showItem = false;
                canPressE = false;
            }
        }
    }
}
