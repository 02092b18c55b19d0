/*
 * Shows a "Save Game" prompt on the pickup canvas while the mouse is over this object and the
 * player is close, then opens the save menu for saveArea on a Fire1 press. OnMouseOver sets
 * canPressE, Update needs it before it acts, and OnMouseExit clears it along with the prompt.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2SavePopUp : MonoBehaviour
{
    public PickupUIContoller pc;
    public I2SaveMenuManager smm;
    GameObject player;

    public bool canPressE;
    public string saveArea = string.Empty;


    // Use this for initialization
    void Start()
    {
        player = GameObject.Find("Player");
        smm = GameObject.Find("SaveMenuManager").GetComponent<I2SaveMenuManager>();

        if (pc == null)
        {
            try
            {
                // When no object has this name, Find returns null and GetComponent on it throws,
                // so the catch prints a message and pc stays null.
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
        // The press range of 3 is wider than the hover range of 2.5, so a prompt shown at distance
        // 2.4 still accepts a press after the player moves to 2.8.
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3)
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;

            smm.OpenSaveMenu(saveArea);
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5 && !GameObject.Find("SaveMenuManager").GetComponent <I2SaveMenuManager>().isSaving)
        {
            pc.itemText.text = "Save Game";
            pc.showItem = true;

            canPressE = true;
        }
    }

    void OnMouseExit()
    {
        // The prompt is also cleared when canPressE is false but the player is within 2.6, just
        // inside the hover range of 2.5.
        if (!EventSystem.current.IsPointerOverGameObject() && (canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.6))
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;

            canPressE = false;
        }
    }
}
