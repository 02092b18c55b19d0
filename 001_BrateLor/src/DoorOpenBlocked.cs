/*
 * A door that opens on the first click and afterwards only plays a locked rattle. The first click
 * plays openSound, sets DoorOpen and starts a half-second countdown in FixedUpdate. Once that runs
 * out, canTryDoor is true, and each later click plays lockedSound and sets DoorTry, which
 * SetClosed clears.
 */
using UnityEngine;

public class DoorOpenBlocked : MonoBehaviour {

    public bool startTimer;
    public bool canTryDoor;
    public bool isOpen;
    public bool isNowOpen;
    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip openSound;
    public AudioClip closeSound;
    public Animator anim;
    GameObject player;
    public PickupUIContoller pc;
    public string GUIName = string.Empty;
    /// <summary>
    /// Delay after opening before clicks switch to the locked response; clicks during this window
    /// do nothing.
    /// </summary>
    public float initialWaitTimer = .5f;
    public bool canPressE;

	// Use this for initialization
	void Start () {
        player = GameObject.FindGameObjectWithTag("Player");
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

        // Falls back to an AudioSource on this object when none was assigned in the inspector.
        if (source == null)
        {
            try
            {
                source = this.gameObject.GetComponent<AudioSource>();
            }
            catch
            {
				print("No audio source attached to door");
            }

        }


	}

    void Update()
    {
		if (canPressE == true && Input.GetButtonDown("Fire1") && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
        {
            // The canTryDoor check runs before the isOpen check. On the first click canTryDoor is
            // still false, so only the open branch runs; after the delay isOpen is already true,
            // so only the locked branch runs.
            if(canTryDoor == true)
            {
                source.clip = lockedSound;
                source.Play();
                anim.SetBool("DoorTry", true);
            }
            if(isOpen == false)
            {
                isOpen = true;
                source.clip = openSound;
                source.Play();
                anim.SetBool("DoorOpen", true);
                startTimer = true;
            }
        }
    }

    void FixedUpdate()
    {
        if(startTimer == true)
        {
            if(initialWaitTimer <= 0f)
            {
                canTryDoor = true;
            }
            else
            {
                initialWaitTimer -= Time.fixedDeltaTime;
            }
        }
    }

    void OnMouseOver()
    {
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
        {
            // Once the door is open the Door text is not rewritten, but showItem and canPressE are
            // still set, so the door stays clickable for the locked response.
            if(isOpen == false)
            {
                pc.itemText.text = "Door";
            }
            pc.showItem = true;
            canPressE = true;

        }
    }

    void OnMouseExit()
    {
		// Unlike the hover check, leaving only requires that the pointer is not over UI, with no
		// distance limit.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;

        }
    }

    /// <summary>
    /// The only place DoorTry is set back to false; nothing in this class calls it.
    /// </summary>
    public void SetClosed()
    {
        anim.SetBool("DoorTry", false);
    }
}
