/*
 * Toggles a drawer open or shut on a left click, with a sound and the DrawerOpen Animator bool.
 * When locked, it plays the locked clip and raises DrawerLocked instead. OnMouseOver enables
 * clicks and shows the GUIName label within 3 units, and OnMouseExit clears both. There is no
 * automatic close.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class DresserDraw : MonoBehaviour
{
    public bool isOpen = false;
    public bool isLocked = false;
    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip openSound;
    public AudioClip closeSound;
    /// <summary>
    /// Not looked up in Start, so it must be assigned in the inspector.
    /// </summary>
    public Animator anim;
    private GameObject player;
    public PickupUIContoller pc;
    public bool canPressE;

    public string GUIName = string.Empty;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        // An inspector-assigned source or pc is kept; the lookups run only for empty fields.
        if(source == null)
        {
            try
            {
                source = this.gameObject.GetComponent<AudioSource>();
            }
            catch
            {
                print("No audio source attached to door");
            }
        }
        if(pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {
               
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(canPressE)
        {
            // Distance is checked again on the click, because canPressE stays true if the player
            // backs away while still hovering.
            if(Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3)
            {
                if (!isLocked)
                {
                    if (!isOpen)
                    {
                        isOpen = true;
                        source.clip = openSound;
                        source.Play();
                        anim.SetBool("DrawerOpen", true);
                    }
                    else
                    {
                        isOpen = false;
                        source.clip = closeSound;
                        source.Play();
                        anim.SetBool("DrawerOpen", false);
                    }
                }
                else
                {
                    anim.SetBool("DrawerLocked", true);
                    source.clip = lockedSound;
                    source.Play();
                }
            }
        }
    }

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3)
        {
            try
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
            }
            catch
            {

            }
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        // Clears the label when clicks were enabled, or when the pointer is off UI and within 4
        // units. That range is wider than the 3 used to enable clicks.
        if (canPressE || (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 4))
        {
            try
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
            }
            catch
            {

            }
            canPressE = false;
        }
    }

    public void SetClosed()
    {
        // Only clears DrawerLocked; isOpen and isLocked stay as they are.
        this.anim.SetBool("DrawerLocked", false);
    }
}
