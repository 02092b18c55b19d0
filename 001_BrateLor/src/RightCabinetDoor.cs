/*
 * Cabinet door that the player opens and closes by clicking within 2.5 units; isOpen and isLocked
 * drive the "DoorOpen" and "DoorLocked" animator flags and the matching sound. Each click sets
 * doCheck, and Update then waits until the player is over 6 units away: it closes an unlocked door
 * silently, or sets "DoorLocked" on a locked one. Unlock, Open, CloseDoor and SetClosed let other
 * code change the door.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RightCabinetDoor : MonoBehaviour
{

    public bool isOpen;
    public bool isLocked;
    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip openSound;
    public AudioClip closeSound;
    public AudioClip unlockSound;
    public Animator anim;
    private GameObject player;
    public PickupUIContoller pc;

    public bool doCheck;

    public bool canPressE;
    public string GUIName = string.Empty;

    // Use this for initialization
    void Start ()
    {
		player = GameObject.FindGameObjectWithTag("Player");
		if (source == null)
        {
            try
            {
                source = gameObject.GetComponent<AudioSource>();
            }
            catch
            {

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

            }
        }
    }

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
        {
            // The try lets the door keep working without a prompt if no "Pickup Canvas" was found.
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
        if (!EventSystem.current.IsPointerOverGameObject())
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
        // Only clears the animator flag; isLocked and isOpen stay unchanged.
        anim.SetBool("DoorLocked", false);
    }

    public void CloseDoor()
    {
        // Does nothing when the door is already closed, so repeated calls do not replay the close
        // sound.
        if (isOpen == true)
        {
            isOpen = false;
            source.clip = closeSound;
            source.Play();
            anim.SetBool("DoorOpen", false);
        }
    }

    public void Unlock()
    {
        source.clip = unlockSound;
        source.Play();
        isLocked = false;
        // Opens the door without setting doCheck, so it is not closed when the player walks away.
        isOpen = true;
        anim.SetBool("DoorOpen", true);
    }

    public void Open()
    {
        // Like the open half of Unlock, but silent and leaving isLocked as it is.
        isOpen = true;
        anim.SetBool("DoorOpen", true);
    }

    // Update is called once per frame
    void Update ()
    {
        // doCheck is cleared in both branches on the first far frame, so this runs once per click.
        if (doCheck && Vector3.Distance(gameObject.transform.position, player.transform.position) > 6f)
        {
            try
            {
                if (isLocked == false)
                {
                    anim.SetBool("DoorOpen", false);
                    isOpen = false;
                    doCheck = false;
                }
                else
                {
                    anim.SetBool("DoorLocked", true);
                    doCheck = false;
                }
                
            }
            catch
            {

            }
        }
        //for player to be able to open / close door
		if (canPressE && Input.GetButtonDown("Fire1")&& !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
        {
            if (isLocked == false)
            {
                //if closed, open the door (play sound / anim / boolean)
                if (isOpen == false)
                {
                    isOpen = true;
                    source.clip = openSound;
                    // The random pitch stays on the source, so later close, locked and unlock
                    // sounds also play at that pitch.
                    source.pitch = UnityEngine.Random.Range(0.95f, 1.05f);
                    source.Play();
                    anim.SetBool("DoorOpen", true);
                    doCheck = true;
                }
                //if open, close door (play sound / in anim, boolean
                else
                {
                    isOpen = false;
                    
                    source.clip = closeSound;
                    source.Play();
                    anim.SetBool("DoorOpen", false);
                    doCheck = true;
                }
            }
            else
            {
                // A locked door only animates and plays the locked sound; isOpen and doCheck stay
                // as they are.
                anim.SetBool("DoorLocked", true);
                source.clip = lockedSound;
                source.Play();
            }
        }
    }
}
