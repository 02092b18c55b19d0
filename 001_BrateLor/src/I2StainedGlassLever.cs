/*
 * Drives one lever of the stained-glass puzzle. Hovering within reach shows a "Lever" prompt and
 * enables clicks. A Fire1 click within 2 units, not over UI, marks the lever pulled, plays its
 * sound, disables its collider and starts the Pulled animation. The lever named Main Switch starts
 * the puzzle on that pull. Every other lever waits defaultTimer seconds in FixedUpdate and re-arms
 * itself; once the puzzle has started, it also steps its pane's colour and asks the controller to
 * test for completion.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2StainedGlassLever : MonoBehaviour
{
    public PickupUIContoller pc;
    public I2StainedGlassPuzzleController sgpc;
    public string GUIName = string.Empty;
    public AudioSource source;
    public Animator anim;
    GameObject player;
    /// <summary>
    /// Counts down from defaultTimer while pulled; it is reset on expiry so every pull waits the
    /// full time.
    /// </summary>
    float _delayTimer;
    public float defaultTimer;
    string gameObjectName = string.Empty;
    public bool pulled;
    public BoxCollider bc;
    public string glassName;
    public bool canPressE;

    void Start()
    {
        gameObjectName = gameObject.name;
        source = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        _delayTimer = defaultTimer;
        sgpc = GameObject.Find("Stained Glass Puzzle Controller").GetComponent<I2StainedGlassPuzzleController>();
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
    }

    void FixedUpdate()
    {
        // Main Switch is skipped here, so nothing in this class re-enables its collider or clears
        // its pulled flag after its pull.
        if (gameObjectName != "Main Switch")
        {
            if (pulled)
            {
                if (_delayTimer <= 0)
                {
                    bc.enabled = true;
                    pulled = false;
                    _delayTimer = defaultTimer;
                    // A pull made before the main switch starts the puzzle re-arms the lever but
                    // changes no glass.
                    if (sgpc.hasStarted)
                    {
                        // ChangeColor runs first so that TestComplete sees the updated ready
                        // flags.
                        sgpc.ChangeColor(glassName);
                        sgpc.TestComplete();
                    }
                }
                else
                {
                    _delayTimer -= Time.fixedDeltaTime;
                }
            }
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
                    // Three distances are in play: the prompt shows under 2.1, a click needs under
                    // 2, and exit clears the prompt under 2.2. At 2.05 the prompt shows but a
                    // click does nothing.
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
                    {
                        if (!pulled)
                        {
                            pulled = true;
                            if (!source.isPlaying)
                            {
                                source.Play();
                            }
                            bc.enabled = false;
                            anim.SetBool("Pulled", true);

                            if (gameObject.name == "Main Switch")
                            {
                                sgpc.StartPuzzle();
                            }
                        }
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
            {
                pc.itemText.text = "Lever";
                pc.showItem = true;
                canPressE = true;
            }
        }
    }

    void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // Checking canPressE lets the prompt clear on exit even if the player has since moved
            // past 2.2.
            if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.2)
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                canPressE = false;
            }
        }
    }

    /// <summary>
    /// Clears the Pulled animator bool that Update sets on a pull.
    /// </summary>
    public void SetIdle()
    {
        anim.SetBool("Pulled", false);
    }
}
