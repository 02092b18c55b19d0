/*
 * One owl of the owl puzzle. A click within 2 units turns it a quarter turn with iTween and steps
 * currentCount through 1 to 4. When the count lands on correctPosition, it sets isReady and asks
 * the OwlController to test the whole puzzle. A 0.65 second lockout, counted down in FixedUpdate,
 * sets isRotating and blocks new clicks while it runs.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RotateOwl : MonoBehaviour
{//initialise this object with an owl controller script 
    public OwlController oc;
    public PickupUIContoller pc;
    public PickupSounds ps;

    public bool isReady;

    //rotation time to be set in the scene by user
    [Range(0f,20f)]
    public float rotateTime;

    public AudioSource source;
    private GameObject player;
    public bool isRotating;
    public bool hasStarted;
    public bool canPressE;
    public string GUIName = string.Empty;

    //correct position initialised at 1
    [Range(1,4)]
    public int correctPosition = 1;


    //counter initialised to 1
    [Range(1,4)]
    public int currentCount = 1;
    public float rotateCount = 0.65f;


    void Start()
    {
        // oc is looked up by name here and replaces any value set in the inspector.
        oc = GameObject.Find("Owl Puzzle Controller").GetComponent<OwlController>();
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
        source = gameObject.GetComponent < AudioSource > ();
        // The Range attributes only limit the inspector sliders, so values set from code can still
        // fall outside 1 to 4, which this check logs.
        if (correctPosition < 1 || correctPosition > 4)
        {
            print("owl count not set correctly");
        }
    }

    private void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f && !isRotating)
            {
                hasStarted = true;
                if (!source.isPlaying)
                {
                    source.Play();
                }
                // iTween RotateBy takes amounts in full turns, so 0.25 on y is 90 degrees, spread
                // over rotateTime seconds.
                iTween.RotateBy(gameObject, iTween.Hash("y", .25f, "time", rotateTime, "easetype", "linear", "looptype", iTween.LoopType.none));

                currentCount++;
                // Example: a count of 4 becomes 5 and wraps to 1, so four clicks bring the owl
                // back to its starting count.
                if (currentCount > 4)
                {
                    currentCount = 1;
                }

                if (currentCount == correctPosition)
                {
                    isReady = true;

                    oc.TestPuzzleComplete();
                }
                else
                {
                    // Turning away from the correct position only clears isReady; the controller
                    // is not notified.
                    isReady = false;
                }
            }
        }
    }

    public void FixedUpdate()
    {
        if (hasStarted)
        {
            if (rotateCount <= 0f)
            {
                isRotating = false;
                hasStarted = false;
                // The lockout is reloaded with a fixed 0.65, so an inspector value for rotateCount
                // only affects the first turn.
                rotateCount = 0.65f;
            }
            else
            {
                isRotating = true;
                rotateCount -= Time.fixedDeltaTime;
            }
        }

    }

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {
            pc.itemText.text = GUIName;
            pc.showItem = true;
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        //checks if pointer not over gameobject
        if (!EventSystem.current.IsPointerOverGameObject() && (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1))
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }
}
