/*
 * Drives a door that has separate open, close, locked and unlock clips, all played through one
 * AudioSource. Hovering within 2.5 units shows GUIName and arms canPressE. On Fire1, Update
 * toggles isOpen and the DoorOpen animator bool; for a locked door it sets DoorLocked and plays
 * lockedSound instead. Other scripts can call Unlock and Open to open the door directly. After a
 * click toggle, doCheck closes an unlocked door once the player is more than 6 units away.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LeftCabinetDoor : MonoBehaviour
{
    public bool isOpen = false; 
    public bool isLocked = false;

    public string GUIName = string.Empty;

    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip openSound;
    public AudioClip closeSound;
    public AudioClip UnlockSound;
    /// <summary>
    /// anim is not looked up in Start here, so it has to be assigned in the Inspector.
    /// </summary>
    public Animator anim;
    GameObject player;
    public PickupUIContoller pc;
    public bool doCheck = false;
     public bool canPressE = false;
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");

        // The AudioSource on this object is used only when none was assigned in the Inspector.
        if (source == null) {
            try {
                source = gameObject.GetComponent<AudioSource>();
            } catch {
                print("No audio source attached to door");
            }
        }

        if (pc == null)
        {
            try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}
            catch{}
        }
    }

   

    void OnMouseOver() {
        if (!EventSystem.current.IsPointerOverGameObject()) {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5) {
                try {
                    pc.itemText.text = GUIName;
                    pc.showItem = true;
                }catch{}
                canPressE = true;
            }
        }
    }

    /// <summary>
    /// Leaving the object clears the label and disarms clicks without any distance or UI check.
    /// </summary>
    void OnMouseExit() {
        try {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
        }
        catch{}
        canPressE = false;
    }

    public void SetClosed() {
        anim.SetBool("DoorLocked", false);
    }

    /// <summary>
    /// Unlock plays UnlockSound, clears isLocked and opens the door, but leaves doCheck unset, so
    /// the distance-based auto-close does not run until a later click toggle.
    /// </summary>
    public void Unlock() {
        source.clip = UnlockSound;
        source.Play();
        isLocked = false;
        isOpen = true;
        anim.SetBool("DoorOpen", true);
    }

    /// <summary>
    /// Open changes only isOpen and the animation; it plays no sound and leaves doCheck as it is.
    /// </summary>
    public void Open() {
        isOpen = true;
        anim.SetBool("DoorOpen", true);
    }
    // Update is called once per frame
    void Update()
    {
        if (doCheck == true) {
            // Once the player is more than 6 units away, an unlocked door closes and a locked one
            // sets DoorLocked; in both cases the check stops until the next toggle.
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) > 6) {
                try {
                    if (isLocked == false) {
                        anim.SetBool("DoorOpen", false);
                        isOpen = false;
                        doCheck = false;
                    } else {
                        anim.SetBool("DoorLocked", true);
                        doCheck = false;
                    }
                }catch{}
            }
        }

        if (canPressE == true) {
            if (Input.GetButtonDown("Fire1")) {
                if (!EventSystem.current.IsPointerOverGameObject()) {
                    if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5) {
                        if (isLocked == false) {
                            if (isOpen == false) {
                                isOpen = true;
                                source.clip = openSound;
                                // Only the open sound gets a fresh random pitch between 0.95 and
                                // 1.05; the close and locked clips play at whatever pitch the last
                                // open left on the shared source.
                                source.pitch = UnityEngine.Random.Range(0.95f, 1.05f);
                                source.Play();
                                anim.SetBool("DoorOpen", true);
                                doCheck = true;
                            } else {
                                isOpen = false;
                                source.clip = closeSound;
                                source.Play();
                                anim.SetBool("DoorOpen", false);
                                doCheck = true;
                            }
                        } else {
                            // A locked door keeps isOpen and doCheck unchanged and only plays
                            // lockedSound with the DoorLocked animation.
                            anim.SetBool("DoorLocked", true);
                            source.clip = lockedSound;
                            source.Play();
                        }
                    }
                }
            }
        }
    }
}
