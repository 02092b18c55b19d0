/*
 * Runs a cabinet door with separate open, close, locked and unlock clips, all played through one
 * AudioSource by swapping its clip. Hovering within 2.5 units shows GUIName and arms canPressE.
 * Fire1 then toggles the door through the DoorOpen parameter and arms doCheck, and Update closes
 * an unlocked door again once the player is over 6 units away. Unlock and Open are public entry
 * points that open the door from other code.
 */
using UnityEngine;

public class I2LeftCabinetDoor : MonoBehaviour 
{
    public bool isOpen;
    public bool isLocked;
    public AudioSource source;
    public AudioClip lockedSound,openSound, closeSound, UnlockSound;
    public Animator anim;
    GameObject player;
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
            catch { print("No audio source attached to door"); }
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
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
                canPressE = true;
            }
        }
       
    }
    void OnMouseExit()
    {
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;
    }
    /// <summary>
    /// Clears DoorLocked, which a locked press and the distance reset for a locked door both set.
    /// </summary>
    public void SetClosed()
    {
        anim.SetBool("DoorLocked", false);
    }
    /// <summary>
    /// Clears isLocked and opens the door at once with the unlock clip. doCheck is not armed, so
    /// the door stays open until it is pressed.
    /// </summary>
    public void Unlock()
    {
        source.clip = UnlockSound;
        source.Play();
        isLocked = false;
        isOpen = true;
        anim.SetBool("DoorOpen", true);
    }
    /// <summary>
    /// Opens silently without arming doCheck, so no distance reset follows.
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
            // Beyond 6 units an unlocked door is closed and marked shut, while a locked one only
            // gets DoorLocked. doCheck is cleared either way, so this runs once per toggle.
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) > 6f)
            {
                try
                {
                    if (!isLocked)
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
                catch { }
            }

        }
        if (canPressE == true)
        {
            if (Input.GetButtonDown("Fire1") && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
            {
                if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
                {
                    if (!isLocked)
                    {
                        if (!isOpen)
                        {
                            isOpen = true;
                            // The clip is assigned before Play so the shared AudioSource plays the
                            // sound that matches this action.
                            source.clip = openSound;
                            source.Play();
                            anim.SetBool("DoorOpen", true);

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
                        // A locked press changes no open state and does not arm doCheck.
                        anim.SetBool("DoorLocked", true);
                        source.clip = lockedSound;
                        source.Play();
                    }
                }
            }
        }


    }
}
