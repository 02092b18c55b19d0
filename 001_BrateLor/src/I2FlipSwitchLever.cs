/*
 * A lever that the player toggles by clicking Fire1 while hovering over it within 2.1 units. Each
 * toggle plays its sound, flips the "IsOn" animator bool and disables the collider so a second
 * click cannot land during the cooldown. Switching it on also raises the shared counter on the
 * I2FlipButtonController, or calls Done once that counter is above 11. After defaultTimer seconds
 * of fixed steps, FixedUpdate passes leverValue to the controller's DoChangeOfColor and re-enables
 * the collider.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2FlipSwitchLever : MonoBehaviour
{
    public bool isOn;
    public int leverValue;
    public AudioSource source;
    public Animator anim;
    GameObject player;
    /// <summary>
    /// Counts down from defaultTimer while pulled, and is reset only when the colour change fires.
    /// </summary>
    float _delayTimer;
    public float defaultTimer;
    /// <summary>
    /// Stays true from a toggle until the cooldown ends, and Update ignores clicks while it is set.
    /// </summary>
    public bool pulled;
    public I2FlipButtonController fbc;
    BoxCollider bc;
    public bool canPressE;

    // Use this for initialization
    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        bc = gameObject.GetComponent<BoxCollider>();

        _delayTimer = defaultTimer;
        isOn = false;
        anim.SetBool("IsOn", false);
    }

    // Update is called once per frame
    void Update()
    {
        if(canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1f && !pulled)
        {
            if (!isOn)
            {
                isOn = true;
                pulled = true;
                source.Play();
                try { bc.enabled = false; } catch { }

                //count
                if (fbc.counter > 11)
                {
                    fbc.Done();
                }
                else
                {
                    fbc.counter++;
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
        if (pulled)
        {
            if (_delayTimer <= 0)
            {
                // Once the controller reports complete, pulled is never cleared, so the lever
                // stays locked from then on.
                if (!fbc.isComplete)
                {
                    //change
                    fbc.DoChangeOfColor(leverValue);
                    try { bc.enabled = true; } catch { }

                    //rest
                    pulled = false;
                    _delayTimer = defaultTimer;
                }
            }
            else
            {
                // Uses fixedDeltaTime, so defaultTimer is in seconds. A value of 1 with 0.02 s
                // steps takes 50 steps.
                _delayTimer -= Time.fixedDeltaTime;
            }
        }
    }

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1f)
        {
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        // Skipped when the pointer is over UI, and canPressE then keeps its old value.
        if (!EventSystem.current.IsPointerOverGameObject() && (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1f))
        {
            canPressE = false;
        }
    }
}
