/*
 * Gives the same door behaviour as the left cabinet. Hovering within 2 units shows Open or Close
 * on the shared pickup canvas and arms canPressE. Fire1 toggles isOpen with a pitch-varied sound
 * and the DoorOpen parameter, and each toggle arms doCheck so Update closes the door once the
 * player is over 6 units away. A locked door plays lockedSound and sets DoorLocked, which
 * SetClosed clears. Unlike the left cabinet, OnMouseExit clears the prompt only under a guard.
 */
using UnityEngine;

public class I2KitchenCabinetRight : MonoBehaviour 
{
    public bool isLocked;
    public AudioSource lockedSound;
    public PickupUIContoller pc;
    public AudioSource source;

    public bool isOpen;
    public string GUIName = string.Empty;
    GameObject player;
    public Animator anim;
    public bool doCheck;
    public bool canPressE;

	void Start () 
    {
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        try
        {
            source = gameObject.GetComponent<AudioSource>();
        }
        catch { print("No audio source attached to door"); }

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
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
            {
                if (isOpen)
                {
                    pc.itemText.text = "Close";
                }
                else
                {
                    pc.itemText.text = "Open";
                }

                pc.showItem = true;
                canPressE = true;
            }
        }

    }
    void OnMouseExit()
    {
        // The canvas is cleared only if this object armed it, or could have armed it (pointer off
        // UI and player within 2 units). Hovering from 5 units never arms, so leaving at that
        // distance does not wipe a prompt another object may be showing.
        if (canPressE || (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f))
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
	void Update () 
    {
        if (doCheck)
        {
            // Once the player is over 6 units away, an unlocked door is closed and a locked one
            // gets DoorLocked instead. doCheck is cleared in both cases, so the reset fires once
            // per toggle.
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
                // The distance is checked again on press because canPressE stays set while the
                // cursor remains on the collider, even after the player walks away.
                if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
                {
                    if (!isLocked)
                    {
                        if (!isOpen)
                        {
                            isOpen = true;
                            // The pitch is rolled again on each press, between 0.9 and 1.1.
                            source.pitch = Random.Range(0.9f,1.1f);
                            source.Play();
                            anim.SetBool("DoorOpen", true);
                           
                            doCheck = true;

                        }
                        else
                        {
                            isOpen = false;
                            source.pitch = Random.Range(0.9f, 1.1f);
                            source.Play();
                            anim.SetBool("DoorOpen", false);
                            
                            doCheck = true;

                        }
                    }
                    else
                    {
                        lockedSound.Play();
                        anim.SetBool("DoorLocked", true);
                    }
                }
            }
        }
       
	}

}
