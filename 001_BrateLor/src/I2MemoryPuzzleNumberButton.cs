/*
 * An in-world memory puzzle button. While the cursor is over it and the player is within 2 units,
 * it shows GUIName in the shared pickup UI and arms itself. A Fire1 click then plays a sound, sets
 * the Animator's "Pressed" flag and passes its id to the puzzle controller's ChangeColor, but only
 * while that controller's beginInput is true. SetIdle clears the flag again.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2MemoryPuzzleNumberButton : MonoBehaviour
{
    public string itemName = string.Empty;
    public string GUIName = string.Empty;
    public I2MemoryPuzzleController mpc;
    public AudioSource sound;
    public Animator anim;
    GameObject player;
    public PickupUIContoller pc;
    /// <summary>
    /// Identifies this button to the controller; it is the only value passed to ChangeColor.
    /// </summary>
    public int id;

	/// <summary>
	/// Set by OnMouseOver and cleared by OnMouseExit; Update ignores clicks while it is false.
	/// </summary>
	public bool canPressE;

	// Use this for initialization
	void Start ()
    {
        anim = gameObject.GetComponent<Animator>();

        // The lookup by name runs only when nothing was assigned in the Inspector, and the empty
        // catch leaves mpc null if the object is missing.
        if (mpc == null)
            try
            {
                mpc = GameObject.Find("MemoryPuzzleController").GetComponent<I2MemoryPuzzleController>();
            }catch { }

        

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

        player = GameObject.FindGameObjectWithTag("Player");
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    // Distance is checked again at click time because canPressE stays true until
                    // the cursor leaves, even if the player has walked away.
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
                    {
                        if (mpc.beginInput)
                        {
                            sound.Play();
                            anim.SetBool("Pressed", true);
                            mpc.ChangeColor(id);
                        }
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
                canPressE = true;
            }
        }
    }

    void OnMouseExit()
    {
        // Exit clears the UI whatever the distance, so the label never outlives the hover.
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;
    }

    public void SetIdle()
    {
        anim.SetBool("Pressed", false);
    }
}
