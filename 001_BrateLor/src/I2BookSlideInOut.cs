/*
 * Lets the player pull one shelf book out along the x axis and push it back, with a cap of three
 * pulled-out books shared across the shelf through the I2OfficeShelfController. OnMouseOver arms a
 * click and shows a prompt when the player is close. Update slides the book with iTween and
 * reports its name to the shelf controller, and FixedUpdate runs a short cooldown between uses.
 * Pushing a book in also clears the completion flag of the shelf given by shelfNumber.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2BookSlideInOut : MonoBehaviour
{
    public int shelfNumber;

    public PickupUIContoller pc;
    public Vector3 inPos;
    public Vector3 outPos;

    public I2OfficeShelfController osc;
    private GameObject player;

    public bool isBookOut;
    /// <summary>
    /// Cooldown time remaining while canUseAgain is false, reloaded from delayTimer. With
    /// delayTimer 0.6 and a fixed step of 0.02 s, it lasts about 30 fixed updates.
    /// </summary>
    private float defaultDelayTimer;
    public int bookNumber;

    public bool canPressE;

    public string GUIName = string.Empty;

    public float slideTime = 1;

    public float delayTimer = 0.6f;
    public bool canUseAgain = true;



    // Use this for initialization
    void Start ()
    {
        if ( pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch { print("cant find global variables"); }
        }
        defaultDelayTimer = delayTimer;
        player = GameObject.FindGameObjectWithTag("Player");
        inPos = this.gameObject.transform.position;
        // outPos is the starting position moved 0.0682 units along world x. Both points are fixed
        // here, so the book always slides between them.
        outPos = new Vector3(this.gameObject.transform.position.x + 0.0682f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);
    }

    private void FixedUpdate()
    {
        if (!canUseAgain)
        {
            if (defaultDelayTimer <= 0)
            {
                canUseAgain = true;
                defaultDelayTimer = delayTimer;
            }
            else { defaultDelayTimer -= Time.fixedDeltaTime; }
        }
    }

    // Update is called once per frame
    void Update ()
    {
            // All five conditions must hold: a hover armed by OnMouseOver, a Fire1 press, no UI
            // under the pointer, the player within 2 units and a finished cooldown.
            if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f && canUseAgain)
            {
            // Below three books out, either direction is allowed; at three, only a book that is
            // already out can be pushed back in.
            if (osc.bookOutCount < 3)
            {
                if (!isBookOut)
                {
                    osc.source.Play();
                    canUseAgain = false;
                    canPressE = false;
                    iTween.MoveTo(this.gameObject, iTween.Hash("Position", outPos, "Easetype", iTween.EaseType.easeInOutSine, "time", slideTime));
                    osc.bookOutCount++;
                    isBookOut = true;
                    osc.TestCorrectBook(this.name);
                }
                else
                {
                    osc.source.Play();
                    canUseAgain = false;
                    canPressE = false;
                    iTween.MoveTo(this.gameObject, iTween.Hash("Position", inPos, "Easetype", iTween.EaseType.easeInOutSine, "time", slideTime));
                    osc.bookOutCount--;
                    isBookOut = false;
                    // shelfNumber 0 maps to shelf1 and 1 maps to shelf2; any other value clears
                    // shelf3.
                    if (shelfNumber == 0)
                    {
                        osc.ospc.shelf1Complete = false;
                    }
                    else if (shelfNumber == 1)
                    {
                        osc.ospc.shelf2Complete = false;
                    }
                    else
                    {
                        osc.ospc.shelf3Complete = false;
                    }
                    osc.TestCorrectBook(this.name);
                }
            }
            else if (isBookOut)
            {
                osc.source.Play();
                canUseAgain = false;
                iTween.MoveTo(this.gameObject, iTween.Hash("Position", inPos, "Easetype", iTween.EaseType.easeInOutSine, "time", slideTime));
                osc.bookOutCount--;
                isBookOut = false;
                if (shelfNumber == 0)
                {
                    osc.ospc.shelf1Complete = false;
                }
                else if (shelfNumber == 1)
                {
                    osc.ospc.shelf2Complete = false;
                }
                else
                {
                    osc.ospc.shelf3Complete = false;
                }
                osc.TestCorrectBook(this.name);
            }
        }
    }

    void OnMouseOver()
    {
        // The hover range of 2.1 is slightly wider than the 2 units Update requires, so the prompt
        // can show while a click still does nothing.
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1)
        {
            if (isBookOut)
            {
                pc.itemText.text = ("Push Book In");
            }
            else
            {
                pc.itemText.text = ("Pull Book Out");
            }
            canPressE = true;
            pc.showItem = true;
        }
    }

    void OnMouseExit()
    {
        // Errors here, such as a missing Pickup Canvas, are swallowed so that canPressE is still
        // cleared.
        try {pc.itemText.text = string.Empty;
        pc.showItem = false;
        }
        catch { }
        canPressE = false;
    }





}
