/*
 * Shows a "Save Game" prompt on the shared pickup canvas while the mouse is over this object, the
 * pointer is not over UI, the player is close and no save is running. When Fire1 is then pressed
 * it clears the prompt and opens the save menu for saveArea. The hover handlers set canPressE and
 * Update reads it, so a click only counts after a hover that qualified.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SavePopUp : MonoBehaviour
{
    public PickupUIContoller pc;
    public SaveMenuManager smm;

    private GameObject player;

    public bool canPressE;
    public string saveArea = string.Empty;

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player");
        smm = GameObject.Find("SaveMenuManager").GetComponent<SaveMenuManager>();

        // An inspector value for pc is kept. Otherwise the canvas is looked up by name, and a
        // missing object is logged rather than thrown.
        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {
                print("cant find pickup canvas");
            }

        }
    }

    // Update is called once per frame
    void Update()
    {
        // The click range (3) is wider than the hover range (2.5). A player who hovered at 2.4
        // units and moved to 2.9 while still pointing can still open the menu, because canPressE
        // stays set until OnMouseExit.
        if (canPressE && Input.GetButtonDown("Fire1"))
        {
            if (!EventSystem.current.IsPointerOverGameObject())
            {
                if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3)
                {
                    pc.itemText.text = string.Empty;
                    pc.showItem = false;
                    smm.OpenSaveMenu(saveArea);
                }
            }
        }
    }

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5 && !GameObject.Find("SaveMenuManager").GetComponent<SaveMenuManager>().isSaving)
            {
                pc.itemText.text = "Save Game";
                pc.showItem = true;
                canPressE = true;
            }
        }

    }

    private void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.6)
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                canPressE = false;
            }
        }
    }
}
