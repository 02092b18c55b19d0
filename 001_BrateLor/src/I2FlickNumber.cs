/*
 * One dial of a code lock. Hovering within 2 units shows its GUIName. A Fire1 click within 2 units
 * advances position through 1 to 7, plays a click, turns the dial a seventh of a turn with iTween
 * and calls TestComplete on the dial code controller. A short timer blocks new clicks until the
 * tween has finished.
 */
using UnityEngine;

public class I2FlickNumber : MonoBehaviour {
    public string GUIName = string.Empty;

    public I2DialCodeController dcc;
    private GameObject player;

    /// <summary>
    /// Current digit; clicks keep it within 1 to 7.
    /// </summary>
    public int position = 1;

    public PickupUIContoller pc;

    // click timer
    public bool waitTimerStart;
    /// <summary>
    /// Counts down in FixedUpdate while waitTimerStart is set; each click resets it to 0.2 s.
    /// </summary>
    public float waitTimer = 0.142857f;

    public AudioSource clickSound;

    public bool canPressE;

    // Use this for initialization
    void Start () {
        if (player == null) {
            try {
                player = GameObject.Find("Player");
            } catch {
                print("cant find player");
            }
        }

        if (pc == null) {
            try {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            } catch {
                print("cant find pickup canvas");
            }
        }
    }

    
	void FixedUpdate () {
	    if(waitTimerStart)
        {
            if (waitTimer <= 0)
            {
                waitTimerStart = false;
            }
            else
            {
                waitTimer -= Time.fixedDeltaTime;
            }
        }
	}

    void Update()
    {
        if (canPressE && Input.GetButtonDown("Fire1") && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.0f && !waitTimerStart)
        {
            position += 1;

            // Wraps after the seventh digit, so one click from 7 returns to 1.
            if(position > 7)
            {
                position = 1;
            }
            clickSound.Play();

            // rotate it
            iTween.RotateBy(this.gameObject, iTween.Hash("z", 0.142857f, "looptype", iTween.LoopType.none, "time", 0.2f));
            // Equals the tween time, so the next click is accepted only after this rotation ends.
            waitTimer = 0.2f;
            waitTimerStart = true;

            dcc.TestComplete();
        }
    }

    void OnMouseOver()
    {
        if(!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2)
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
            }
            else
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
            }
       
            // Set whenever the cursor is on the dial, even out of range; Update's own distance
            // check stops clicks from afar.
            canPressE = true;
        }
    }

    void OnMouseExit()
    {
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;

            canPressE = false;
        }
    }
}
