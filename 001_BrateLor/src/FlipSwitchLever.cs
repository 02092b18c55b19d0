/*
 * One lever of the light puzzle. A Fire1 click while hovered, within 2 units and not already
 * pulled flips isOn, plays the lever's sound, disables its collider and updates the animator.
 * Off-to-on pulls also advance the controller's shared counter, or force the solve once the
 * counter passes 24. After defaultTimer seconds, FixedUpdate applies the lever's bulb group
 * through DoChangeOfColor, re-enables the collider and tests completion.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FlipSwitchLever : MonoBehaviour
{
    public bool isOn = false;
    /// <summary>
    /// Lever number passed to DoChangeOfColor; it must be 1 to 6, since other values change no
    /// bulbs.
    /// </summary>
    public int leverValue = 0;


    public AudioSource source;

    public PickupUIContoller pc;
    public Animator anim;

    GameObject player;

    float _delayTimer;
    public float defaultTimer = 0f;
    public bool pulled = false;

    public FlipButtonController fbc;

    BoxCollider bc;

    public bool canPressE = false;

    public string GUIName = string.Empty;

    // Start is called before the first frame update
    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        bc = gameObject.GetComponent<BoxCollider>();

        _delayTimer = defaultTimer;

        fbc = GameObject.Find("Light Flip Puzzle Controller").GetComponent<FlipButtonController>();

        if(pc == null)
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

        // Start inverts whatever isOn was set in the inspector and sets the animator to match, so
        // a lever set off begins on.
        if(isOn==false)
        {
            isOn = true;
            anim.SetBool("IsOn", true);
        }
        else
        {
            isOn = false;
            anim.SetBool("IsOn", false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(canPressE &&  Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f && pulled == false)
        {
            if(isOn == false)
            {
                isOn = true;
                pulled = true;
                source.Play();

                try
                {
                    bc.enabled = false;
                }
                catch
                {

                }
                

                // counter sums off-to-on pulls across all levers; starting from 0, the first 25
                // such pulls raise it to 25, and the next one calls Done.
                if (fbc.counter > 24)
                {
                    fbc.Done();
                }
                else
                {
                    fbc.counter += 1;
                }

                anim.SetBool("IsOn", true);
            }
            else
            {
                isOn = false;
                pulled = true;
                source.Play();
                bc.enabled = false;
                anim.SetBool("IsOn", false);
            }
        }
    }

    private void FixedUpdate()
    {
        
        if(pulled)
        {
            
            // pulled stays true until this delay ends, which blocks further clicks and makes each
            // pull apply its bulb change once.
            if (_delayTimer <= 0)
            {
                // Once the puzzle is complete, pulled is never cleared, so the lever stays locked.
                if (!fbc.isComplete)
                {
                    fbc.DoChangeOfColor(leverValue);
                    try
                    {
                        bc.enabled = true;
                    }
                    catch
                    {

                    }

                 
                    pulled = false;
                    _delayTimer = defaultTimer;

                    fbc.TestComplete();
                }
            }
            else
            {
                _delayTimer -= Time.fixedDeltaTime;
                
            }

        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // The prompt shows within 2.1 units while Update needs under 2, so near that edge the
            // prompt can appear before a click works.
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
            if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
            {
                pc.itemText.text = string.Empty;

                pc.showItem = false;
                canPressE = false;
            }
        }
    }
}
