/*
 * Plays a random sound from clips when the player clicks the laptop from close by. Hovering within
 * 2 units labels the canvas Laptop and arms canPressE. Update then checks for Fire1, checks that
 * the pointer is not over UI and that the player is within 3 units, and only then picks a clip.
 * Leaving the object clears the label and the flag if the pointer is not over UI and either the
 * hover had armed it or the player is still near.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LaptopNotWorking : MonoBehaviour
{
    public string GUIName = string.Empty;

    public AudioSource source;
    public AudioClip[] clips;
    GameObject player;
    public PickupUIContoller pc;
    public bool canPressE = false;
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        if (source == null) {
            try {
                source = gameObject.GetComponent<AudioSource>();
            } catch {
                print("no audio source on laptop");
            }
        }

        if (pc == null)
        {
            try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}
            catch{}
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (canPressE == true) {
            if (Input.GetButtonDown("Fire1")) {
                if (!EventSystem.current.IsPointerOverGameObject()) {
                    if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3) {
                        // The array must be non-empty and have a non-null first entry; otherwise a
                        // message is printed and nothing plays.
                        if (clips.Length > 0 && clips[0] != null) {
                            // The integer overload of Random.Range excludes its upper bound, so
                            // with 3 clips the index is 0, 1 or 2.
                            int newClip = UnityEngine.Random.Range(0, clips.Length);
                            source.clip = clips[newClip];
                            // Play is only called when the source is idle, so a click during
                            // playback does not restart the sound.
                            if (!source.isPlaying) {
                                source.Play();
                            }
                        } else {
                            print("no clips assigned on laptop");
                        }
                    }
                }
            }
        }
    }

    void OnMouseOver() {
        if (!EventSystem.current.IsPointerOverGameObject()) {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2) {
                try {
                    pc.itemText.text = "Laptop";
                    pc.showItem = true;
                }catch{}
                canPressE = true;
            }
        }
    }
    void OnMouseExit() {
        if (!EventSystem.current.IsPointerOverGameObject()) {
            // The label is cleared if canPressE was armed or the player is still within 2 units,
            // and only while the pointer is off UI.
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
}
