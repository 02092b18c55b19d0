/*
 * The right half of the double front door, mirroring the left half with the partner lookups
 * swapped. Within 2 units, hovering labels it "Front Door" and sets canPressE. A click on the
 * locked door plays the locked clip and sets "DoorLocked". A click on the unlocked door plays the
 * open clip, opens this door and the object named "Front Left Door", and deactivates the
 * underground room and tunnel. UnlockFrontDoor clears the lock and drops InventoryOpenClose.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class I2FrontDoorRight : MonoBehaviour
{
    public bool started, isLocked;
    public AudioSource source;
    public AudioClip lockedSound, openSound, unlockedSound;
    public Animator anim;
    GameObject player;
    public PickupUIContoller pc;
    public bool canPressE;

    /// <summary>
    /// Only ticks while started is set, and nothing happens when it reaches zero.
    /// </summary>
    public float timer = 4f;

    public string GUIName = string.Empty;

    // Use this for initialization
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");

        // The lookup runs only when the inspector left pc empty; if it fails, pc stays null.
        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {

            }
        }

        try
        {
            // Overwrites the inspector-assigned source with this object's AudioSource.
            source = gameObject.GetComponent<AudioSource>();
        }
        catch
        {
            print("No audio source attached to door");
        }
    }

    void Update()
    {
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
        {
            if (!isLocked)
            {
                source.clip = openSound;
                source.Play();
                anim.SetBool("DoorOpen", true);

                try
                {
                    // Both deactivations sit in one try, so if the first throws, the tunnel is
                    // left as it was.
                    GameObject.Find("AreaManager").GetComponent<AreaManager>().undergroundRoom.SetActive(false);
                    GameObject.Find("AreaManager").GetComponent<AreaManager>().undergroundTunnel.SetActive(false);
                }
                catch
                {
                    print("cant open front door");
                }

                try
                {
                    // Sets the partner's open animation directly; its lock state and sound are not
                    // involved.
                    GameObject.Find("Front Left Door").GetComponent<FrontDoorLeft>().anim.SetBool("DoorOpen", true);
                }
                catch
                {
                    print("F");
                }

            }
            else
            {
                source.clip = lockedSound;
                source.Play();
                // Stays set until SetClosed is called.
                anim.SetBool("DoorLocked", true);
            }
        }
    }

    private void FixedUpdate()
    {
        if (started)
        {
            if (timer <= 0)
            {

            }
            else
            {
                timer -= Time.fixedDeltaTime;
            }
        }
    }

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
        {
            pc.itemText.text = "Front Door";
            pc.showItem = true;
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        // Clears the label at any distance, but not while the pointer is over UI.
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }

    public void SetClosed()
    {
        anim.SetBool("DoorLocked", false);
    }


    public void UnlockFrontDoor()
    {
        source.clip = unlockedSound;
        source.Play();
        isLocked = false;
        // The component is removed at the end of the frame, so the unlocked door stops opening the
        // inventory.
        Destroy(gameObject.GetComponent<InventoryOpenClose>());
    }
}
