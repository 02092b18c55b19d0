/*
 * Animates a cabinet door that the player toggles by clicking it from under 2 units away. Hovering
 * labels the shared canvas Open or Close from isOpen and arms canPressE. On Fire1, Update flips
 * isOpen and the DoorOpen animator bool with a randomly pitched sound, while a locked door plays
 * lockedSound and sets DoorLocked. After a toggle, doCheck waits until the player is more than 6
 * units away and then closes the door, or marks it locked if isLocked is set.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class KitchenCabinetRight : MonoBehaviour
{
    public string GUIName = string.Empty;

    public bool isLocked = false;

    public AudioSource lockedSound;
    public PickupUIContoller pc;
    public AudioSource source;
    public bool isOpen = false; 
    GameObject player;
    public Animator anim;
    public bool doCheck = false;
    public bool canPressE = false;
    // Use this for initialization
    void Start()
    {
        // anim comes from this object in every case; source is fetched inside a try block that
        // prints a message if the lookup throws.
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");

        try {
            source = gameObject.GetComponent<AudioSource>();
        } catch {
            print("No audio source attached to door");
        }

        if (pc == null)
        {
            try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}
            catch{}
        }
    }



    void OnMouseOver() {
        if (!EventSystem.current.IsPointerOverGameObject()) {
            // The label and canPressE are only set while the pointer is off UI elements and the
            // player is closer than 2 units.
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2) {
                try {
                    if (isOpen == true) {
                        pc.itemText.text = "Close";
                    } else {
                        pc.itemText.text = "Open";
                    }
                    pc.showItem = true;
                }catch{}

                canPressE = true;
            }
        }
    }
    
    void OnMouseExit() {
        // Leaving the object clears the label only while the pointer is not over a UI element, and
        // then only if canPressE was armed or the player is still within 2 units.
        if (!EventSystem.current.IsPointerOverGameObject()) {
            if (canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2) {
                try {
                    pc.itemText.text = string.Empty;
                    pc.showItem = false;
                }
                catch{}
                canPressE = false;
            }
        }
    }

    /// <summary>
    /// SetClosed only resets DoorLocked; it does not touch isOpen or isLocked.
    /// </summary>
    public void SetClosed() {
        anim.SetBool("DoorLocked", false);
    }
    // Update is called once per frame
    void Update()
    {
        

        // The auto-close runs once per toggle: it clears doCheck as soon as the player is beyond 6
        // units, whether or not the door is locked.
        if (doCheck == true) {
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

                    if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2) {
                        if (isLocked == false) {
                            if (isOpen == false) {
                                isOpen = true;
                                // The pitch is drawn between 0.9 and 1.1 before each play, so the
                                // open and close sounds differ slightly each time.
                                source.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                                source.Play();
                                anim.SetBool("DoorOpen", true);
                                doCheck = true;
                            } else {
                                isOpen = false;
                                source.pitch = UnityEngine.Random.Range(0.9f, 1.1f);
                                source.Play();
                                anim.SetBool("DoorOpen", false);
                                doCheck = true;
                            }
                        } else {
                            // For a locked door only lockedSound and the DoorLocked bool change;
                            // isOpen and doCheck stay as they were.
                            lockedSound.Play();
                            anim.SetBool("DoorLocked", true);
                        }
                    }
                }
            }
        }
    }
}
