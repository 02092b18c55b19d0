/*
 * Makes the end-of-game gun clickable. A left click while hovering within 2.5 units, with no
 * pause, inventory, save or examine screen open, unlocks achievement 19 and plays the General
 * pickup sound. The same click starts the fade panel's fade-out and raises preStart on
 * EndObjectTimer, which runs the rest of the sequence. OnMouseOver and OnMouseExit manage
 * canPressE and the label. EndObjectTimer disables this script in its Start and enables it again
 * after its starting wait.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EndGun : MonoBehaviour
{
    public GameObject cam;
    public FadeInOut fader;
    private VoiceManager vm;
    public PickupUIContoller pc;
    public PickupSounds ps;
    private GameObject player;
    /// <summary>
    /// gv, saveManager and ec are not looked up in Start and must be assigned in the inspector;
    /// Update reads all of them on every click.
    /// </summary>
    public InventoryController ic;
    public SaveMenuManager saveManager;
    public ExamineController ec;
    public GlobalVariables gv;

    public string itemName = string.Empty;
    public string GUIName = string.Empty;
    public bool started;
    public float timer = 3f;
    public bool canPressE;

    // Start is called before the first frame update
    void Start()
    {
        vm = GameObject.Find("Voice Manager").GetComponent<VoiceManager>();
        try
        {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch
        {
            print("cant find invent controller on " + this.gameObject.name);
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
        if (ps == null)
        {
            try
            {
                ps = GameObject.Find("PickupSounds").GetComponent<PickupSounds>();
            }
            catch
            {
                print("cant find pickup sound");
            }
        }
        player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if(canPressE)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                // Any open overlay or UI element under the pointer blocks the click.
                if(!gv.isPaused && !ic.isOpen && !saveManager.isSaving && !ec.isExamining && !EventSystem.current.IsPointerOverGameObject())
                {
                    if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
                    {
                        try
                        {
                            GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(19);
                        }
                        catch
                        {
                            print("Cant find unlocked");
                        }
                        pc.enabled = false;
                        ps.PlayPickupSound("General");
                        GameObject.Find("Fade Panel").GetComponent<FadeInOut>().fadeOut = true;
                        GameObject.Find("EndObjectTimer").GetComponent<EndObjectTimer>().preStart = true;
                        // Deactivating this object last stops its Update and mouse callbacks, so
                        // the sequence starts only once.
                        this.gameObject.SetActive(false);
                    }
                }
                
            }
        }
    }

    /// <summary>
    /// Enables clicks whenever the pointer is on the gun and off UI, at any distance. Only the
    /// label depends on the 2.5 range, and Update checks distance again.
    /// </summary>
    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            try
            {
                if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
                {
                    pc.itemText.text = GUIName;
                    pc.showItem = true;
                }
                else
                {
                    pc.itemText.text = string.Empty;
                    pc.showItem = false;
                }
            }
            catch
            {

            }
            canPressE = true;
        }

    }

    /// <summary>
    /// Unlike the other mouse handlers here, this is not guarded, so a null pc throws.
    /// </summary>
    private void OnMouseExit()
    {
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;
    }
}
