/*
 * Lets the player pick up a scene item that turns on the inventory and then hides the item. Start
 * finds the player by tag and the helper components by scene object name. OnMouseOver and
 * OnMouseExit set the pickup label and the canPressE flag, and Update reads canPressE to act on a
 * Fire1 press. Hovering needs the player within 2.5 units, but the click check allows 3. A player
 * who hovered at 2.4 and then backed off to 2.8 without leaving the item can therefore still pick
 * it up.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class AllowInventory : MonoBehaviour {

    /// <summary>
    /// Start always overwrites this with the component found by name, so an Inspector value only
    /// survives if that lookup throws.
    /// </summary>
    public InventoryController ic;
    public PickupUIContoller pc;
    public PickupSounds ps;
    /// <summary>
    /// Set once in Start from the object tagged Player. Update and OnMouseOver read its position
    /// every frame, so a tagged player must exist before this item's Start runs.
    /// </summary>
    private GameObject player;
    public bool showExtraInfo;
    public string itemName = string.Empty;
    public string GUIName = string.Empty;
    public string itemInfoText = string.Empty;
    public SaveMenuManager saveManager;
    public ExamineController ec;
    public GlobalVariables gv;
    /// <summary>
    /// Only OnMouseOver sets this to true and only OnMouseExit clears it, so a pickup needs an
    /// earlier in-range hover with no exit since.
    /// </summary>
    public bool canPressE;
    

    // Use this for initialization
    void Start ()
    {
        player = GameObject.FindGameObjectWithTag("Player");

        // If Find returns null, calling GetComponent throws NullReferenceException. The catch
        // turns that into a console message, and the assignment is skipped.
        try
        {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch{ print("cant find invent controller on " + gameObject.name); }

        // The canvas and the sound component are looked up only when the Inspector left them
        // empty.
        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch { print("cant find global variables"); }
        }
        if (ps == null)
        {
            try
            {
                ps = GameObject.Find("PickupSounds").GetComponent<PickupSounds>();
            }
            catch { print("cant find pickup sound"); }
        }

        // These three lookups have no try, so a missing object throws here. They come last, so the
        // lookups above are already done when that happens.
        saveManager = GameObject.Find("SaveMenuManager").GetComponent<SaveMenuManager>();
        ec = GameObject.Find("ExamineController").GetComponent<ExamineController>();
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
    }
	
	// Update is called once per frame
	void Update ()
    {
        // A pointer resting on a UI element blocks the pickup, as does a player 3 units or more
        // from the item.
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 3f)
        {
            if (canPressE)
            {
                if (Input.GetButtonDown("Fire1"))
                {
                    // Turns on the inventory and sets the t9000 flag on the GlobalVariables found
                    // in Start, before any sound or message.
                    ic.canUseInventory = true;
                    gv.t9000 = true;
                    // With no PickupSounds found, the pickup still goes ahead and only logs a
                    // message naming itemName.
                    if (ps != null)
                    {
                        ps.PlayPickupSound("General");
                    }
                    else
                    {
                        print("no audio source on item picking upon " + itemName);
                    }
                    // Finds the canvas by name again instead of using pc. A missing Pickup Canvas
                    // would throw here, before the item is hidden.
                    GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>().ShowInfoText("Press 'Tab' to use Inventory");
                    // Once the object is inactive, Update and the mouse callbacks stop, so the
                    // pickup runs at most once.
                    gameObject.SetActive(false);
                }

            }
        }
    }

    void OnMouseOver()
    {
        // Uses 2.5 units rather than the 3 in Update, and skips the hover while the pointer is
        // over UI.
        if(!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
        {
            pc.itemText.text = GUIName;
            pc.showItem = true;
            canPressE = true;
        }
    }

    void OnMouseExit()
    {
        // The empty catch swallows a failure from a missing pc or label, so canPressE below is
        // still cleared.
        try
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
        }
        catch{}
        canPressE = false;
    }
}
