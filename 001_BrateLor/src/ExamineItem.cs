/*
 * Makes a scene object inspectable. While the cursor is over it and the player is within 2 units,
 * it shows GUIName on the pickup canvas and sets canPressE. A Fire1 click then passes itemName and
 * itemText to ExamineController.ExamineItem. Start finds unassigned controllers by scene object
 * name; player and saveManager have no lookup and must be assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ExamineItem : MonoBehaviour {

    public PickupUIContoller pc;

    public GameObject player;

    public SaveMenuManager saveManager;

    public ExamineController ec;
    public GlobalVariables gv;
    public InventoryController ic;

    public bool canPressE = false;

    public string GUIName = string.Empty;
    public string itemName = string.Empty;
    public string itemText = string.Empty;
    // Use this for initialization
    void Start()
    {
        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {
                print("cant find Pickup Canvas");
            }
        }

        if(ec == null)
        {
            try
            {
                ec = GameObject.Find("ExamineController").GetComponent<ExamineController>();
            }
            catch
            {
                print("cant access examine controller on " + gameObject.name);
            }
        }

        if(ic == null)
        {
            try
            {
                ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
            }
            catch
            {
                print("cant access inventroy controller on " + gameObject.name);
            }
        }

        if(gv == null)
        {
            try
            {
                gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
            }
            catch
            {
                print("cant access globla vaiarables on " + gameObject.name);
            }
        }

        if (string.IsNullOrEmpty(itemName))
        {
            print("no name on examine item called " + gameObject.name);
        }

        
    }

    // Update is called once per frame
    void Update () {
        // The click allows up to 2.5 units, but canPressE is only set within 2, so hover range
        // decides; the pointer check ignores clicks that land on UI.
        if(canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
        {
            ec.ExamineItem(itemName, itemText);
        }
    }

    void OnMouseOver()
    {
        // While the game is paused, the inventory is open, a save is running, an inspection is
        // active or the pointer is over UI, nothing here runs, so the prompt and canPressE keep
        // their previous values.
        if(gv.isPaused == false && ic.isOpen == false &&  saveManager.isSaving == false && ec.isExamining == false && !EventSystem.current.IsPointerOverGameObject())
        {
            if(Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
                canPressE = true;
            }
            else
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                canPressE = false;
            }
        }
    }

    /// <summary>
    /// Clears the prompt with no conditions, so leaving the object always disarms the click.
    /// </summary>
    void OnMouseExit()
    {
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;
    }
}
