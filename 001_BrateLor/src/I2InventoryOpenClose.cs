/*
 * Shows an interaction prompt while the cursor hovers this object and the player is close, and
 * opens an inventory popup keyed by this object's name when Fire1 is pressed. OnMouseOver arms
 * canPressE and fills the shared pickup canvas text. Update acts on the press while the flag is
 * armed. OnMouseExit clears both the text and the flag.
 */
using UnityEngine;

public class I2InventoryOpenClose : MonoBehaviour
{
    GameObject player;

    public string uiInfoText;
    public PickupUIContoller pc;
    public InventoryController ic;

    public bool canPressE;

	/// <summary>
	/// Fields left empty are looked up by object name. If the named object is missing, Find returns
	/// null, GetComponent then throws, and the catch only logs, so the field stays null.
	/// </summary>
	void Start () 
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
        if (ic == null)
        {
            try
            {
                ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
            }
            catch
            {
                print("cant find invent controller");
            }
        }
        player = GameObject.FindGameObjectWithTag("Player");
	}

	void Update ()
    {
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            // The press range is 3 units but hover arms only under 2.98. A press from between
            // those distances works only if hover armed the flag while the player was nearer.
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f)
            {
                if (canPressE)
                {
                    if (Input.GetButtonDown("Fire1"))
                    {
                        if (!gameObject.GetComponent<I2InventoryOpenClose>().enabled) return;
                        ic.InventoryPopup(gameObject.name);
                    }
                }
            }
        }
	}

    void OnMouseOver()
    {
        if (!gameObject.GetComponent<I2InventoryOpenClose>().enabled) return;
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.98)
            {
                pc.itemText.text = uiInfoText;
                pc.showItem = true;
                canPressE = true;
            }
        }
    }
    void OnMouseExit()
    {
        try
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
        catch { }
       

    }

}
