/*
 * Shows an item's name on the pickup canvas while the cursor is on it and the player is within 1.5
 * units, and on a click shows its examine text for a timed period. Hovering is ignored while the
 * game is paused, the inventory is open, a save is running, an examine is active, or the pointer
 * is over UI. References left empty in the Inspector are looked up by name in Start, and a message
 * is logged when one is absent.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ViewItem : MonoBehaviour
{
    public Text screenText;
    public string examineText;

    public bool isViewing;

    public PickupUIContoller pc;

    public InventoryController ic;
    public SaveMenuManager saveManager;
    public ExamineController ec;
    public GlobalVariables gv;

    public string GUIName = string.Empty;

    private GameObject player;

    public bool canPressE;

    public float showTimer = 30;

    // Use this for initialization
    private void Start()
    {
        // This reference is always overwritten here, unlike the others, which are looked up only
        // when empty.
        screenText = GameObject.Find("Examine Item Text").GetComponent<Text>();

        player = GameObject.FindGameObjectWithTag("Player");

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
        // While viewing, the text is rewritten each frame and showTimer counts down; at zero or
        // below, viewing ends and the text is hidden.
        if (isViewing)
        {
            if (showTimer <= 0)
            {
                isViewing = false;
                screenText.enabled = false;
            }
            else
            {
                screenText.text = examineText;
                showTimer -= Time.deltaTime;
            }
        }

        // canPressE only shows that the cursor has hovered here; the distance is checked again at
        // the moment of the click.
        if (canPressE
            && Input.GetButtonDown("Fire1")
            && (Vector3.Distance(gameObject.transform.position, player.transform.position) < 1.5)
            && !EventSystem.current.IsPointerOverGameObject())
        {
            // Each click restarts the timer at 30, so clicking again while viewing extends the
            // display.
            showTimer = 30;
            screenText.enabled = true;
            isViewing = true;
        }
    }

    private void OnMouseOver()
    {
        // While any of these states is active, none of the hover effects apply, and canPressE is
        // not set.
        if (!gv.isPaused && !ic.isOpen && !saveManager.isSaving && !ec.isExamining && !EventSystem.current.IsPointerOverGameObject())
        {
            // Exceptions from this block, such as from an unassigned pickup canvas, are caught and
            // ignored, and canPressE is still set afterwards.
            try
            {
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
            // Set even when the player is out of range, because the click path rechecks the
            // distance.
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        isViewing = false;
        screenText.text = string.Empty;
        // Leaving resets the timer to 2, but a new click sets it back to 30 before it is used.
        showTimer = 2;
        screenText.enabled = false;
        canPressE = false;
    }
}
