/*
 * Lets the player open an inventory popup by clicking this object while standing close to it.
 * Hovering within range shows uiInfoText on the shared pickup canvas and arms canPressE. Update
 * then passes this object's name to the inventory controller on a Fire1 press. Leaving the object
 * with the mouse clears the label and disarms the flag, and clicks made over a UI element are
 * ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class InventoryOpenClose : MonoBehaviour
{
    private GameObject player;
    public string uiInfoText;
    public PickupUIContoller pc;
    public InventoryController ic;

    public bool canPressE = false;
    // Use this for initialization
    void Start()
    {
        // When the references are not assigned in the Inspector, they are looked up by scene
        // object name; a failed lookup only prints a message and leaves the field null.
        if (pc == null) {try {pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}catch {print("cant find Pickup Canvas");}}
        if (ic == null) {try {ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();}catch {print("cant find invent controller");}}
        player = GameObject.FindGameObjectWithTag("Player");
    }
    

    // Update is called once per frame
    void Update()
    {
        // Fire1 only acts when the pointer is not over a UI element, the player is under 3 units
        // away and a hover has set canPressE.
        if (!EventSystem.current.IsPointerOverGameObject()) {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3) {
                if (canPressE == true) {
                    if (Input.GetButtonDown("Fire1")) {
                        if (this.gameObject.GetComponent<InventoryOpenClose>().enabled == false) {
                            return;
                        }
                        // The controller receives this object's name, so the object's name in the
                        // scene decides which inventory is shown.
                        ic.InventoryPopup(this.gameObject.name);
                    }
                }
            }
        }
    }
    
    void OnMouseOver() {
         if (this.gameObject.GetComponent<InventoryOpenClose>().enabled == false) {
            return;
        }
        if (!EventSystem.current.IsPointerOverGameObject()) {
            // The hover threshold of 2.98 sits just under the 3-unit click threshold in Update, so
            // a hover that arms canPressE is normally also close enough for the click check.
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.98) {
                pc.itemText.text = uiInfoText;
                pc.showItem = true;
                canPressE = true;
            }
        }
    }

    void OnMouseExit() {
        try {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        } catch {
        }
    }
}
