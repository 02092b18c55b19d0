/*
 * The lever that starts the pressure pad puzzle. OnMouseOver within 3 units shows "Use" and sets
 * canPressE. A Fire1 press in Update within 2 units, not over UI, pulls the lever: it plays the
 * sound, animates, disables the collider and calls ResetPuzzle. FixedUpdate counts defaultTimer
 * seconds before the lever can be pulled again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2PressurePadSwitch : MonoBehaviour
{
    public I2PressurePadController ppc;
    public PickupUIContoller pc;
    public AudioSource source;
    public Animator anim;

    private GameObject player;

    /// <summary>
    /// Cooldown countdown, refilled from defaultTimer at Start and after each cooldown ends.
    /// </summary>
    private float _delayTimer;
    public float defaultTimer;

    /// <summary>
    /// Set on a pull and cleared when the cooldown ends; it both blocks a second pull and drives
    /// the FixedUpdate countdown.
    /// </summary>
    public bool pulled;

    private BoxCollider bc;
    /// <summary>
    /// Raised here on a pull and lowered by the controller when the puzzle ends.
    /// </summary>
    public bool isOn;
    public bool canPressE;

    // Use this for initialization
    void Start()
    {
        if (ppc == null)
        {
            try
            {
                ppc = GameObject.Find("PressurePadController").GetComponent<I2PressurePadController>();
            }
            catch
            {
                print("no pressure pad controller found on " + gameObject.name);
            }
        }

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

        source = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        bc = gameObject.GetComponent<BoxCollider>();
        _delayTimer = defaultTimer;
        isOn = false;

    }

    private void Update()
    {
        if (canPressE)
        {
            // The prompt appears within 3 units but a press needs under 2, so between 2 and 3
            // units the prompt shows and a click does nothing.
            if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f && !pulled)
            {
                isOn = true;
                pulled = true;

                if (!source.isPlaying)
                {
                    source.Play();
                }

                // With the collider off, the lever cannot be clicked again until the cooldown
                // turns it back on.
                bc.enabled = false;

                anim.SetBool("Pulled", true);
                // Starts a new run, enabling all pads and zeroing the counter.
                ppc.ResetPuzzle();
            }
        }
    }

    void FixedUpdate()
    {
        if (pulled)
        {
            if (_delayTimer <= 0)
            {
                // Example: with defaultTimer 5, the lever can be pulled again about 5 seconds of
                // fixed time after the last pull.
                bc.enabled = true;
                pulled = false;
                _delayTimer = defaultTimer;
            }
            else
            {
                _delayTimer -= Time.fixedDeltaTime;
            }
        }
    }


    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 3f)
        {
            pc.itemText.text = "Use";
            pc.showItem = true;
            canPressE = true;

        }
    }

    private void OnMouseExit()
    {
        // When the pointer leaves onto UI, the prompt and canPressE are left as they were.
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }

    /// <summary>
    /// Clears the Pulled animator flag set on a pull, letting the lever animation return to rest.
    /// </summary>
    public void SetIdle()
    {
        anim.SetBool("Pulled", false);

    }
}
