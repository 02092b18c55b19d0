/*
 * Drives a lockable cabinet door through Animator bools and a single AudioSource. Hovering within
 * 2.5 units shows GUIName and sets canPressE; a Fire1 press then toggles an unlocked door open or
 * shut, or plays the locked sound and sets DoorLocked. Each toggle sets doCheck, and once the
 * player is more than 6 units away Update either shuts the door or, if it is locked by then, sets
 * DoorLocked, and then clears doCheck. Unlock, Open, CloseDoor and SetClosed let other code change
 * the door without input.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2RightCabinetDoor : MonoBehaviour
{
    public bool isOpen;
    public bool isLocked;
    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip openSound;
    public AudioClip closeSound;
    public AudioClip unlockSound;
    public Animator anim;
    /// <summary>
    /// Found by the Player tag in Start; every distance check here depends on it.
    /// </summary>
    GameObject player;

    public PickupUIContoller pc;
    public string GUIName = "";
    public bool doCheck;
    public bool canPressE = false;

    // Use this for initialization
    void Start()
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
                print("No audio source attached to door");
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
    }


    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
                canPressE = true;
            }
            else if (canPressE)
            {
                pc.itemText.text = "";
                pc.showItem = false;
                canPressE = false;
            }
        }
    }
    void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // Clears only within 2.5 units; farther out, the else branch in OnMouseOver has
            // already cleared the prompt if the player walked away while hovering.
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
            {
                pc.itemText.text = "";
                pc.showItem = false;
                canPressE = false;
            }
        }
    }

    /// <summary>
    /// Resets only DoorLocked and leaves isOpen and DoorOpen as they are.
    /// </summary>
    public void SetClosed()
    {
        anim.SetBool("DoorLocked", false);
    }

    public void CloseDoor()
    {
        // Does nothing when the door is already shut, so the close sound cannot play twice.
        if (isOpen)
        {
            isOpen = false;
            source.clip = closeSound;
            source.Play();
            anim.SetBool("DoorOpen", false);
        }
    }

    /// <summary>
    /// Unlocking also opens the door and plays the unlock clip, but it does not set doCheck.
    /// </summary>
    public void Unlock()
    {
        source.clip = unlockSound;
        source.Play();
        isLocked = false;
        isOpen = true;
        anim.SetBool("DoorOpen", true);
    }
    /// <summary>
    /// A silent open: no clip plays and doCheck is left as it was.
    /// </summary>
    public void Open()
    {
        isOpen = true;
        anim.SetBool("DoorOpen", true);
    }

    void Update()
    {
        if (doCheck)
        {
            // check if the player can close the door
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) > 6f)
            {
                try
                {
                    if (!isLocked)
                    {
                        // The auto-close sets the bool without playing closeSound, and clearing
                        // doCheck makes this run once per interaction.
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
        }

        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
                    {
                        // normal door interaction
                        if (!isLocked)
                        {
                            if (!isOpen)
                            {
                                isOpen = true;
                                source.clip = openSound;
                                source.Play();
                                anim.SetBool("DoorOpen", true);
                                // Arms the distance check in Update that closes the door behind
                                // the player.
                                doCheck = true;
                            }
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
                            // play locked sound
                            anim.SetBool("DoorLocked", true);
                            // In this class, only SetClosed sets DoorLocked back to false.
                            source.clip = lockedSound;
                            source.Play();
                        }
                    }
                }
            }
        }
    }
}
