/*
 * Lets the player slide one shelf book out or back in with Fire1 while the cursor is over it and
 * the player is near. OnMouseOver arms canPressE and the pickup prompt. Update moves the book with
 * iTween and reports each move to the shared OfficeShelfController. FixedUpdate runs a cooldown
 * that blocks further use until delayTimer seconds have passed. The controller's bookOutCount is
 * shared by every book: once 3 are out, books can only be pushed back in.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BookSlideInOut : MonoBehaviour {

    /// <summary>
    /// 0 selects shelf 1 and 1 selects shelf 2; any other value selects shelf 3 when a push-in
    /// clears that shelf's complete flag.
    /// </summary>
    public int shelfNumber;

    public string GUIName = string.Empty;

    public PickupUIContoller pc;

    public Vector3 inPos;
    public Vector3 outPos;

    public OfficeShelfController osc;

    public float slideTime = 1;

    GameObject player;
    
    public bool isBookOut;

    public float delayTimer = 0.6f;
    /// <summary>
    /// This is the running cooldown countdown, refilled from delayTimer when it reaches zero. With
    /// 0.6 and a 0.02 fixed step, it takes about 30 physics steps before canUseAgain comes back.
    /// </summary>
    private float defaultDelayTimer;

    public bool canUseAgain = true;

    public int bookNumber;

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

        defaultDelayTimer = delayTimer;

        player = GameObject.FindGameObjectWithTag("Player");

        // inPos is captured from the start position and isBookOut starts false, so each book is
        // treated as pushed in at load. outPos is 0.0682 units further along world X.
        inPos = this.gameObject.transform.position;
        outPos = new Vector3(this.gameObject.transform.position.x+0.0682f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
    }

    void FixedUpdate() {
        if(canUseAgain == false) {
            if (defaultDelayTimer <=0) {
                canUseAgain = true;
                defaultDelayTimer = delayTimer;
            }
            else {
                defaultDelayTimer -= Time.fixedDeltaTime;
            }
        }
    }

    void Update() {
        if (canPressE) {
            if (Input.GetButtonDown("Fire1")) {
                // Clicks that land on UI are ignored.
                if (EventSystem.current.IsPointerOverGameObject() == false) {
                    // The click range here is 2, against 2.1 in OnMouseOver. Between those
                    // distances the prompt shows, but a click does nothing.
                    if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2) {

                        if (canUseAgain) {
                            //book is in can pull out 3
                            if (osc.bookOutCount < 3) {
                                //book is in   
                                if (isBookOut == false) {
                                    // The count is raised and isBookOut set before TestCorrectBook
                                    // is called with this object's name.
                                    osc.source.Play();
                                    canUseAgain = false;
                                    // OnMouseOver runs every frame while the cursor stays on the
                                    // book, so canPressE re-arms at once. The canUseAgain cooldown
                                    // is what actually spaces out repeat clicks.
                                    canPressE = false;
                                    iTween.MoveTo(this.gameObject, iTween.Hash("Position", outPos, "easetype", iTween.EaseType.easeInOutSine, "time", slideTime));
                                    osc.bookOutCount++;
                                    isBookOut = true;
                                    osc.TestCorrectBook(this.gameObject.name);
                                }
                                //book is out
                                else {
                                    osc.source.Play();
                                    canUseAgain = false;
                                    canPressE = false;
                                    iTween.MoveTo(this.gameObject, iTween.Hash("Position", inPos, "easetype", iTween.EaseType.easeInOutSine, "time", slideTime));
                                    osc.bookOutCount -= 1;
                                    isBookOut = false;
                                    // Pushing a book in clears that shelf's complete flag on the
                                    // controller reached through osc.ospc, so the shelf has to be
                                    // satisfied again.
                                    if (shelfNumber == 0) {
                                        osc.ospc.shelf1Complete = false;
                                    }
                                    else if (shelfNumber == 1) {
                                        osc.ospc.shelf2Complete = false;
                                    }
                                    else {
                                        osc.ospc.shelf3Complete = false;
                                    }
                                    osc.TestCorrectBook(this.gameObject.name);
                                }
                            }
                            //can only put book back in
                            else if (isBookOut == true) {
                                osc.source.Play();
                                canUseAgain = false;
                                iTween.MoveTo(this.gameObject, iTween.Hash("Position", inPos, "easetype", iTween.EaseType.easeInOutSine, "time", slideTime));
                                osc.bookOutCount -= 1;
                                isBookOut = false;
                                if (shelfNumber == 0) {
                                    osc.ospc.shelf1Complete = false;
                                }
                                else if (shelfNumber == 1) {
                                    osc.ospc.shelf2Complete = false;
                                }
                                else {
                                    osc.ospc.shelf3Complete = false;
                                }
                                osc.TestCorrectBook(this.gameObject.name);
                            }
                        }
                    }
                }
            }
        }
    }

    void OnMouseOver() {
        if (EventSystem.current.IsPointerOverGameObject() == false) {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1) {

                if (isBookOut) {
                    pc.itemText.text = "Push Book In";
                }
                else {
                    pc.itemText.text = "Pull Book Out";
                }
                canPressE = true;
                pc.showItem = true;
            }
        }
    }

    /// <summary>
    /// Clears the shared prompt with no distance or UI check. The empty catch drops any exception
    /// raised when pc is missing.
    /// </summary>
    void OnMouseExit() {
        try {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
        }
        catch {
          
        }
        canPressE = false;
    }
}
