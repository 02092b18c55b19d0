/*
 * Implements a wall switch that flips its animator's LightOn bool and plays a click when the
 * player uses it from within 2.1 units. It changes only its own animation and isOn, not any
 * lights. Hovering labels the canvas Use and arms canPressE. Update toggles the switch on Fire1
 * while the pointer is off UI, and leaving the object clears the label.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LightSwitchNotWorking : MonoBehaviour
{
    public string itemName = string.Empty;
    public string GUIName = string.Empty;

    public bool isOn = true;
    public PickupUIContoller pc;
    public AudioSource source;

    public AudioClip sound;
    public Animator anim;
    public bool canPressE = false;
    public GameObject player;
    // Use this for initialization
    void Start()
    {
        // The player is looked up by tag at start, and every distance check below uses it.
        try{player = GameObject.FindGameObjectWithTag("Player");}
        catch{print("Can't find player: Radio");}

        if (pc == null)
        {
            try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}
            catch{}
        }
        if (anim == null) {
            try {
                anim = gameObject.GetComponent<Animator>();
            } catch {
                print("no aniamtor on light switch");
            }
        }
        // source.clip is set to sound only when the AudioSource is fetched here; a source assigned
        // in the Inspector keeps its own clip.
        if (source == null) {
            try {
                print("S");
                source = gameObject.GetComponent<AudioSource>(); 
                source.clip = sound;
            } catch {
                print("no audio source on light switch");
            }
        }

        // The animator starts in the state given by isOn, which is true by default, so the
        // switch's pose matches the Inspector value when the scene loads.
        anim.SetBool("LightOn", isOn);

        // canPressE is reset at start, so a value saved in the Inspector cannot arm a click before
        // the first hover.
        canPressE = false;

    }

    // Update is called once per frame
    void Update()
    {
        if (canPressE == true) {
            if (Input.GetButtonDown("Fire1")) {
                if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1) {
                    if (!EventSystem.current.IsPointerOverGameObject()) {
                        
                        // Both branches play the same clip when sound is set; only the LightOn
                        // bool and isOn differ.
                        if (isOn == true) {
                            if (sound != null) {
                                 source.Play();
                            } else { print("no clip on lightswitch"); }
                            anim.SetBool("LightOn", false);
                            isOn = false;
                        } else {

                            if (sound != null) {
                                source.Play();
                            } else {
                                print("no clip on lightswitch");
                            }
                            anim.SetBool("LightOn", true);
                            isOn = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike Update, hovering does not check whether the pointer is over a UI element; the try
    /// block means a missing player or canvas makes the hover do nothing.
    /// </summary>
    void OnMouseOver() {
        try{
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1) {
                pc.itemText.text = "Use";
                pc.showItem = true;
                canPressE = true;
            }
        }catch{}
    }
    void OnMouseExit() {
        // The label is cleared if a hover had armed canPressE or the player is still within 2.1
        // units.
        if (canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1) {
            try{
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                canPressE = false;
            }catch{}
        }
    }
}
