/*
 * Opens or closes a drawer through its Animator's DrawerOpen flag when the player clicks it from
 * close by, and shows an Open or Close prompt on the pickup canvas while it is hovered.
 */
using UnityEngine;

public class DeskDrawer : MonoBehaviour {
    public bool isOpen;
    public AudioSource source;
    public Animator anim;
    GameObject player;
    public PickupUIContoller pc;
	public bool canPressE;
	public string GUIName = string.Empty;

    // Use this for initialization
    void Start () {
        source = this.gameObject.GetComponent<AudioSource>();
        anim = this.gameObject.GetComponent<Animator>();
        player = GameObject.Find("Player");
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
        // The drawer starts open, and isOpen must match the animator flag, so the first click
        // closes it.
        anim.SetBool("DrawerOpen", true);
        isOpen = true;
	}
	
	// Update is called once per frame
	void Update () {
		// A click counts only after OnMouseOver has set canPressE, while the pointer is not over
		// UI, and within 2 units of the player. The prompt appears from 3 units, so between 2 and
		// 3 units it shows but clicks do nothing.
		if (canPressE== true && Input.GetButtonDown("Fire1") && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
        {
            if (isOpen == false)
            {
                anim.SetBool("DrawerOpen", true);
                isOpen = true;
            }
            else if (isOpen == true)
            {
                anim.SetBool("DrawerOpen", false);
                isOpen = false;
            }
        }
	}

    void OnMouseOver()
    {
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f)
        {
            if (isOpen == false)
            {
                pc.itemText.text = "Open";
            }
            else
            {
                pc.itemText.text = "Close";
            }
            canPressE = true;
            pc.showItem = true;

        }
    }

    void OnMouseExit()
    {
		// Clears the shared prompt only if this drawer claimed it through canPressE.
		if (canPressE)
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;

        }
    }
}
