/*
 * Lets the player examine a scene item. While the cursor is on it within 2 units, and no pause,
 * open inventory, save or examination is active, its GUIName is shown on the pickup canvas and
 * canPressE is set. A Fire1 click within 2.5 units then passes itemName and itemText to the
 * examine controller's ExamineItem. player and saveManager are never looked up here, so they must
 * be assigned beforehand.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2ExamineItem : MonoBehaviour {
    public string GUIName = string.Empty;
    public string itemName = string.Empty;
    public string itemText = string.Empty;
    public PickupUIContoller pc;
    public GameObject player;
    public SaveMenuManager saveManager;
    public ExamineController ec;
    public GlobalVariables gv;
    public InventoryController ic;
    public bool canPressE;

    // Use this for initialization
    void Start() {
        if (pc == null) {
            try {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            } catch {
                print("cant find Pickup Canvas");
            }
        }

        if (ec == null) {
            try {
                ec = GameObject.Find("ExamineController").GetComponent<ExamineController>();
            } catch {
                print("cant access examine controller on " + this.gameObject.name);

            }
        }

        if (ic == null) {
            try {
                ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
            } catch {
                print("cant access inventroy controller on " + this.gameObject.name);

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
                print("cant access globla vaiarables on " + this.gameObject.name);

            }
        }

        if (string.IsNullOrEmpty(itemName))
        {
            print("no name on examine item called "+this.gameObject.name);
        }
    }

    // Update is called once per frame
    void Update() {
        // Distance is checked again here, with a slightly looser 2.5 limit than the hover test,
        // and clicks that land on UI elements are ignored.
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5f) {
                // examine
                ec.ExamineItem(itemName, itemText);
        }
    }

    void OnMouseOver() {

        // When any of these conditions fails, the label and canPressE keep whatever values they
        // already had.
        if(!gv.isPaused && !ic.isOpen && !saveManager.isSaving && !ec.isExamining && !EventSystem.current.IsPointerOverGameObject())
        { 
            if(Vector3.Distance(this.gameObject.transform.position,player.transform.position) < 2)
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
    /// Leaving the item always clears the label and blocks the click.
    /// </summary>
    void OnMouseExit() {
        pc.itemText.text = string.Empty;
        pc.showItem = false;

        canPressE = false;
    }
}
