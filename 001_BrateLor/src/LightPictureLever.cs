/*
 * Implements a lever that moves one LightPicture to its next colour when pulled. A Fire1 click
 * within 2 units, while the puzzle is unfinished, starts the sound and the pull animation and
 * disables the collider. FixedUpdate then counts down defaultTimer seconds, calls ChangeColor on
 * the linked picture, re-enables the collider and asks the controller to test for completion.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LightPictureLever : MonoBehaviour
{
    public LightPictureController lpc;

    public AudioSource source;
    public PickupUIContoller pc;
    public Animator anim;
    private GameObject player;
    public string GUIName = string.Empty;

    public bool canPressE = false;

    /// <summary>
    /// _delayTimer is the running countdown and is reset to defaultTimer after each pull; with
    /// defaultTimer 0.5 and a 0.02 s fixed step, about 25 steps pass before ChangeColor runs.
    /// </summary>
    private float _delayTimer;
    public float defaultTimer;
    public bool pulled = false;

    public LightPicture lp;
    private BoxCollider bc;

    // Use this for initialization
    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        bc = gameObject.GetComponent<BoxCollider>();
        _delayTimer = defaultTimer;
        // The controller is looked up by name, so any Inspector value is replaced.
        lpc = GameObject.Find("LightPictureController").GetComponent<LightPictureController>();

        if (pc == null)
        {
            try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}
            catch{print("cant find global variables");}
        }

    }

    // Update is called once per frame
    void Update()
    {
        if (canPressE == true) {
            if (Input.GetButtonDown("Fire1")) {
                if (lpc.isComplete == false) {
                    if (!EventSystem.current.IsPointerOverGameObject()) {
                        if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2) {
                            pulled = true;
                            if (!source.isPlaying) {
                                source.Play();
                            }
                            // The collider stays off for the length of the delay, so this object
                            // gets no new mouse hover events until the colour has changed.
                            bc.enabled = false;
                            anim.SetBool("Pulled", true);
                        }
                    }
                }
            }
        }
    }
    private void FixedUpdate()
    {
        if (pulled == true) {
            if (_delayTimer <= 0.0f)
            {

                lp.ChangeColor();
                bc.enabled = true;
                pulled = false;
                _delayTimer = defaultTimer;

                // TestComplete runs after the picture has written its flag, so the test sees the
                // new colour.
                lpc.TestComplete();


            } else {
                _delayTimer -= Time.fixedDeltaTime;
            }
        }
    }

    /// <summary>
    /// SetIdle only resets the Pulled animator bool and is not called from this script.
    /// </summary>
    public void SetIdle() {
        anim.SetBool("Pulled", false);
    }

    void OnMouseOver() {
        // Once the puzzle is complete, hovering no longer shows the label or arms canPressE.
        if (lpc.isComplete == false) {
            if (!EventSystem.current.IsPointerOverGameObject()) {
                if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2) {
                    pc.itemText.text = "Use";
                    pc.showItem = true;
                    canPressE = true;
                }
            }
        }
    }
    void OnMouseExit() {
        if (!EventSystem.current.IsPointerOverGameObject()) {
            // The label and flag are cleared only while the pointer is not over a UI element.
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }
}
