/*
 * Shows an item's name and description when the player points at it from within 1.5 units, and
 * keeps the description on screen for a while after a click. OnMouseOver fills the pickup label
 * and the shared examine text, Update shows the text on a click and counts it down, and
 * OnMouseExit clears everything. Start fills any references not set in the Inspector by finding
 * scene objects by name; a failed lookup only prints a message.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class I2ViewItem : MonoBehaviour
{

    // text related
    // the window that says what its name is
    public Text screenText;
    // the text you want to display
    public string examineText;
    // if the window should start counting down
    public bool isViewing = false;

    public PickupUIContoller pc;
    public InventoryController ic;
    public SaveMenuManager saveManager;
    public ExamineController ec;
    public GlobalVariables gv;
    private GameObject player;

    // specific things for the GUI text
    public string GUIName = string.Empty;

    /// <summary>
    /// True while the pointer is over this item and cleared on exit; a click counts only while it
    /// is true.
    /// </summary>
    public bool canPressE = false;

    /// <summary>
    /// Time left for the description after a click; every click sets it back to 30.
    /// </summary>
    public float showTimer = 30;

    // Use this for initialization
    void Start()
    {
        // find the text window
        screenText = GameObject.Find("Examine Item Text").GetComponent<Text>();

        // find the player object
        player = GameObject.FindGameObjectWithTag("Player");
        
        // Each lookup runs only when the field is empty, so values set in the Inspector win. If
        // Find returns null, the GetComponent call throws, the exception is caught and the field
        // stays null.
        if (pc == null)
        {
            try
            {

                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();

            }

            catch
            {
                print("cant find pickup Canvas");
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
                print("cant find InventoryController");
            }

        }


        if (saveManager == null)
        {
            try
            {

                saveManager = GameObject.Find("SaveMenuManager").GetComponent<SaveMenuManager>();

            }

            catch
            {
                print("cant find SaveMenuManager");
            }

        }

        if (ec == null)
        {
            try
            {

                ec = GameObject.Find("ExamineController").GetComponent<ExamineController>();

            }

            catch
            {
                print("cant find ExamineController");
            }

        }


        if (gv == null)
        {
            try
            {

                gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();

            }

            catch
            {
                print("cant find GlobalVariables");
            }

        }

    }

    private void Update()
    {
        if (isViewing == true)
        {
            // if timer finishes close the text window
            if (showTimer <= 0)
            {
                isViewing = false;
                // hide the screen text
                screenText.enabled = false;
            }
            else
            {
                // Rewrites the text on every frame while viewing, so that another item writing to
                // the same shared Text does not replace this description while it is shown.
                screenText.text = examineText;
                showTimer -= Time.deltaTime;
            }
        }

        // A click counts only while the item is hovered, within 1.5 units of the player and not
        // over a UI element. The distance is checked again here because OnMouseOver sets canPressE
        // at any distance.
        if (canPressE == true && Input.GetButtonDown("Fire1") && Vector3.Distance(gameObject.transform.position, player.transform.position) < 1.5 && !EventSystem.current.IsPointerOverGameObject())
        {
            // show text when the item is clicked
            showTimer = 30;
            screenText.enabled = true;
            isViewing = true;
        }
    }

    void OnMouseOver()
    {
        // Hover feedback is skipped while the game is paused, the inventory is open, a save is in
        // progress or an item is being examined, and also when the pointer is over UI.
        if ( gv.isPaused == false && ic.isOpen == false && saveManager.isSaving == false && ec.isExamining == false && !EventSystem.current.IsPointerOverGameObject())
        {
            // only show this when they are close enough
            try
            {
                // When near, shows the name and places the description, which stays hidden until a
                // click enables it. When far, clears and hides both.
                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 1.5)
                                    {
                                        pc.itemText.text = GUIName;
                                        pc.showItem = true;
                                        screenText.text = examineText;
                                    }
                                    else
                                    {
                                        pc.itemText.text = string.Empty;
                                        pc.showItem = false;
                                        isViewing = false;
                                        screenText.text = string.Empty;
                                        screenText.enabled = false;
                                    }
            }

            catch
            {

            }
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        isViewing = false;
        screenText.text = string.Empty;
        // Set to 2 here, but a click always resets it to 30 before the countdown uses it.
        showTimer = 2;
        screenText.enabled = false;
        canPressE = false;
    }
}
