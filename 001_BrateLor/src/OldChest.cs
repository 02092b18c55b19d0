/*
 * Drives a locked chest that rattles when clicked and opens only through the inventory. Hovering
 * within 2 units shows GUIName and arms canPressE, and a Fire1 click within 2.1 units then plays
 * the locked sound and sets the ChestLocked animator bool. Open, gated on the inventory's
 * clicked-object name, removes the collider, plays the opening sound, sets ChestOpen, consumes the
 * key, sets a numbered flag on GlobalVariables and closes the inventory popup. Load jumps straight
 * to the opened state, and ActivateOther hands mouse input over to a second object whose collider
 * stays disabled until then.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OldChest : MonoBehaviour
{
    /// <summary>
    /// This is the collider of a second object. Start disables it and ActivateOther re-enables it,
    /// but only when shouldActivateOtherObject is set.
    /// </summary>
    public BoxCollider otherObjectBoxCollider;
    public bool shouldActivateOtherObject;
    public InventoryController ic;
    public string GUIName = string.Empty;
    public AudioSource source;
    /// <summary>
    /// Both clips are swapped into the single source before each play, so only one of them can
    /// sound at a time.
    /// </summary>
    public AudioClip lockedSound;
    public AudioClip openingSound;
    public Animator anim;
    public PickupUIContoller pc;
    /// <summary>
    /// Only Load writes isLocked, setting it false; nothing here reads it.
    /// </summary>
    public bool isLocked;
    GameObject player;
    
    public bool canPressE = false;

    // Start is called before the first frame update
    void Start()
    {
        // Disabling the other collider up front keeps that object from receiving mouse events
        // until this chest has been opened. The empty catch lets an unassigned collider pass
        // silently.
        if (shouldActivateOtherObject)
        {
            try
            {
                otherObjectBoxCollider.enabled = false;
            }
            catch { }
            
        }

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

        // Unlike pc, ic is always looked up by name, which replaces any inspector value; Open
        // depends on it.
        try
        {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch
        {
            print("cant find invent controller");
        }

        // source, player and anim are likewise always replaced, from this object and from the
        // scene object named "Player".
        source = gameObject.GetComponent<AudioSource>();

        player = GameObject.Find("Player");
        anim = gameObject.GetComponent<Animator>();
}

    // Update is called once per frame
    void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
            {
                // The click radius of 2.1 is a little wider than the hover radius of 2 that arms
                // canPressE, so once armed, a click still works if the player steps back slightly.
                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
                {
                    // Checking isPlaying keeps repeated clicks from restarting the locked sound
                    // and re-setting ChestLocked while the sound still plays.
                    if (!source.isPlaying)
                    {
                        source.clip = lockedSound;
                        source.Play();
                        anim.SetBool("ChestLocked", true);
                    }
                }
            }
        }
        
    }

    void OnMouseExit()
    {
        {
            // Clears the prompt and disarms clicks whatever the distance, so leaving the chest
            // always hides the text.
            pc.itemText.text = string.Empty;
        }

        pc.showItem = false;
        canPressE = false;
        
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

    /// <summary>
    /// Puts the chest straight into its opened state without any sound, key use or flags. Removing
    /// the collider stops further hover and click events, and InventoryOpenClose is removed from
    /// this object too.
    /// </summary>
    public void Load()
    {
        Destroy(gameObject.GetComponent<BoxCollider>());
        anim.SetBool("ChestOpen", true);
        isLocked = false;
        Destroy(gameObject.GetComponent<InventoryOpenClose>());
    }

    public void SetClosed()
    {
        // Clears the ChestLocked bool that Update sets on each locked click.
        anim.SetBool("ChestLocked", false);
    }

    /// <summary>
    /// Acts only when the inventory's recorded clicked object is "Cupboard Locked Chest"; any other
    /// name leaves the chest, key, flags and popup unchanged.
    /// </summary>
    public void Open()
    {
        if(ic.whatWorldObjectClicked == "Cupboard Locked Chest")
        {
            // Destroy takes effect at the end of the frame, so the collider still exists for the
            // rest of this call, including the second Destroy in ActivateOther.
            Destroy(gameObject.GetComponent<BoxCollider>());
            // Stopping first makes the isPlaying check below pass, so the opening clip replaces a
            // locked sound that may still be playing.
            source.Stop();
            if (!source.isPlaying)
            {
                source.clip = openingSound;
                source.Play();
                anim.SetBool("ChestOpen", true);

                ActivateOther();


                Destroy(gameObject.GetComponent<InventoryOpenClose>());
            }
            // The key is consumed whether or not the sound branch ran.
            ic.hasOldChestKey = false;


            // Maps this object's ObjectID to the GlobalVariables flag with the same number, so id
            // 3 sets t3. Id 0, and any id with no case, sets nothing. A missing ObjectID or
            // GlobalVariables object throws here, before the popup is closed.
            switch (gameObject.GetComponent<ObjectID>().id)
            {
                case 0:
                    break;
                case 1:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t1 = true;
                    break;
                case 2:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t2 = true;
                    break;
                case 3:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t3 = true;
                    break;
                case 4:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t4 = true;
                    break;
                case 5:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t5 = true;
                    break;
                case 6:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t6 = true;
                    break;
                case 7:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t7 = true;
                    break;
                case 8:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t8 = true;
                    break;
                case 9:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t9 = true;
                    break;
                case 10:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t10 = true;
                    break;
                case 12:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t12 = true;
                    break;
                case 13:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t13 = true;
                    break;
                case 14:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t14 = true;
                    break;
                case 15:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t15 = true;
                    break;
                case 16:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t16 = true;
                    break;
                case 17:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t17 = true;
                    break;
                case 18:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t18 = true;
                    break;
                case 19:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t19 = true;
                    break;
                case 20:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t20 = true;
                    break;
                case 21:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t21 = true;
                    break;
                case 22:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t22 = true;
                    break;
                case 23:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t23 = true;
                    break;
                case 24:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t24 = true;
                    break;
                case 25:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t25 = true;
                    break;
                case 26:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t26 = true;
                    break;
                case 27:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t27 = true;
                    break;
                case 28:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t28 = true;
                    break;
                case 29:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t29 = true;
                    break;
                case 30:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t30 = true;
                    break;
                case 31:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t31 = true;
                    break;
                case 32:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t32 = true;
                    break;
                case 33:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t33 = true;
                    break;
                case 34:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t34 = true;
                    break;
                case 35:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t35 = true;
                    break;
                case 36:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t36 = true;
                    break;
                case 37:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t37 = true;
                    break;
                case 38:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t38 = true;
                    break;
                case 39:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t39 = true;
                    break;
                case 40:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t40 = true;
                    break;
                case 41:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t41 = true;
                    break;
                case 42:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t42 = true;
                    break;
                case 43:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t43 = true;
                    break;
                case 44:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t44 = true;
                    break;
                case 45:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t45 = true;
                    break;
                case 46:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t46 = true;
                    break;
                case 47:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t47 = true;
                    break;
                case 48:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t48 = true;
                    break;
                case 49:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t49 = true;
                    break;
                case 50:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t50 = true;
                    break;
                case 51:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t51 = true;
                    break;
                case 52:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t52 = true;
                    break;
                case 53:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t53 = true;
                    break;
                case 54:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t54 = true;
                    break;
                case 55:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t55 = true;
                    break;
                case 56:
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t56 = true;
                    break;
            }

            // This runs only on the matching branch, so an Open call for a different object name
            // leaves the popup open.
            ic.InventoryPopupClose();
            
        }

        
    }

    /// <summary>
    /// Does nothing unless shouldActivateOtherObject is set. Otherwise this chest stops taking
    /// mouse events, and the other collider, disabled in Start, starts taking them; a failure to
    /// enable it only prints a message.
    /// </summary>
    public void ActivateOther()
    {
        if (shouldActivateOtherObject)
        {
            Destroy(gameObject.GetComponent<BoxCollider>());
            try
            {
                otherObjectBoxCollider.enabled = true;
            }
            catch
            {
                print("cant turn of other object bc on " + gameObject.name);
            }
        }
    }
}
