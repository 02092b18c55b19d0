/*
 * Handles a one-time pull on a book. When the player clicks within range, it unlocks an
 * achievement, plays a sound, slides the book 0.0682 along X over 0.3 seconds and starts a
 * 0.4-second countdown. When FixedUpdate finishes that countdown, it calls MoveCabinet, which
 * tweens the cabinet to its end position over 5 seconds. isComplete blocks any second pull and
 * stops the prompt from appearing again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CabinetBookSlide : MonoBehaviour {

    public GameObject cabinet;

    public string GUIName = string.Empty;

    public bool isComplete;

    public AudioSource source;

    public PickupUIContoller pc;

    public Vector3 inPos;
    public Vector3 outPos;

    public Vector3 cabinetStartPos;
    public Vector3 cabinetEndPos;

    public OfficeShelfController osc;

    /// <summary>
    /// Counts down only while delayBegin is set and is never refilled, so the delayed cabinet move
    /// can happen only once.
    /// </summary>
    public float delayTimer = 0.4f;

    GameObject player;

    public bool delayBegin;

    public bool canPressE;

	void Start () {
        if (pc == null) {
            try {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch {
                print("cant find global variables");
            }
        }


        player = GameObject.FindGameObjectWithTag("Player");

        outPos = new Vector3(this.gameObject.transform.position.x + 0.0682f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);

        cabinetStartPos = cabinet.transform.position;
        // The end position is offset from wherever the cabinet sits at Start: +0.0682 on X and +1
        // on Z. For example, (2, 0, 5) ends at (2.0682, 0, 6).
        cabinetEndPos = new Vector3(cabinet.transform.position.x + 0.0682f, cabinet.transform.position.y, cabinet.transform.position.z+1);
    }

    void FixedUpdate() {
        if (delayBegin) {
            if (delayTimer <= 0) {
                MoveCabinet();
                delayBegin = false;
            }
            else {
                delayTimer -= Time.fixedDeltaTime;
            }
        }
    }

    void Update() {
        if (canPressE) {
            if (Input.GetButtonDown("Fire1")) {
                if (EventSystem.current.IsPointerOverGameObject() == false) {
                    // The click range of 1.85 is tighter than the 1.9 hover range, so a prompt
                    // shown between those distances does not respond to a click.
                    if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 1.85f) {
                        if (!isComplete) {

                            try {
                                // Achievement 18. A failed lookup is logged, and the pull still
                                // happens.
                                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(18);
                            }
                            catch {
                                print("Cant find unlocked");
                            }

                            source.Play();
                            iTween.MoveTo(this.gameObject, iTween.Hash("Position", outPos, "Time", 0.3f));
                            // Setting delayBegin hands control to FixedUpdate, which calls
                            // MoveCabinet once delayTimer runs out.
                            delayBegin = true;
                            isComplete = true;
                        }
                    }
                }
            }
        }
    }

    void OnMouseOver() {
        if (EventSystem.current.IsPointerOverGameObject() == false) {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 1.9f) {
                if (!isComplete) {
                    pc.itemText.text = "Pull Out Book";
                    pc.showItem = true;
                    canPressE = true;
                }
            }
        }
    }

    void OnMouseExit() {
        if (EventSystem.current.IsPointerOverGameObject() == false) {
            // Clears the prompt when the player is within 2 units or this book had armed it. If
            // the pointer is over UI, nothing is cleared.
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2 || canPressE) {
                try {
                    pc.itemText.text = string.Empty;
                    pc.showItem = false;
                }
                catch {

                }
                canPressE = false;
            }
        }
    }

    public void MoveCabinet() {
        iTween.MoveTo(cabinet, iTween.Hash("Position", cabinetEndPos, "Time", 5f));
    }
}
