/*
 * Drives the in-game save menu. Opening it freezes the player, frees the cursor, hides the
 * crosshair, stops light sway, and plays click and static sounds with glitch and VHS camera
 * filters; closing it reverses all of this. The open and close methods only record the target
 * screen in area and set moving. FixedUpdate then waits out a short timer before swapping the
 * panels and turning the effects off. TestSaveGame reads a PlayerPrefs flag to choose between
 * saving at once and asking for confirmation first.
 */
using UnityEngine;

public class I2SaveMenuManager : MonoBehaviour
{



    

    public I2SaveManager saveManager;
    public string playerSaveLocation;
    /// <summary>
    /// True while the save or confirmation menu is open; set by both open methods and cleared by
    /// CloseSaveMenu.
    /// </summary>
    public bool isSaving;

    public GameObject saveMenuPanel;
    public GameObject saveConfirmationPanel;
    public GameObject savingIconPanel;

    public vp_FPController playerController;
    public vp_FPInput playerInput;
    public vp_SimpleCrosshair playerCrossHair;
    public WeaponSwayScript flashlightSway;
    public WeaponSwayScript uvLightSway;
    public I2InventoryController ic;
    public I2GlobalVariables gv;
    
    /// <summary>
    /// While true, FixedUpdate counts moveTimer down and then applies the panel change named by
    /// area.
    /// </summary>
    public bool moving;
    private float moveTimer;
    /// <summary>
    /// Delay in seconds before the panels switch; at a fixed step of 0.02 s, the default 0.2 takes
    /// about ten FixedUpdate calls.
    /// </summary>
    public float defaultMoveTimer = 0.2f;
    public GameObject mainCam;
    public CameraFilterPack_FX_Glitch1 glitch;
    public CameraFilterPack_Real_VHS vhs;
    public AudioSource staticSound;
    public AudioSource clickSound;

    /// <summary>
    /// Pending target read by FixedUpdate; only "Save Menu", "Confirmation" and "Resume" have any
    /// effect.
    /// </summary>
    public string area = "";

    
    // Start is called before the first frame update
    void Start()
    {
        saveManager = GameObject.Find("SaveManager").GetComponent<I2SaveManager>();

        // Find returns null when no object is named Player, so GetComponent throws; the catch only
        // prints and leaves the field null.
        if(playerController == null){
            try{
                playerController = GameObject.Find("Player").GetComponent<vp_FPController>();
            }catch{
                print("no player controller found on " + gameObject.name);
            }
            
        }
        if(playerInput == null){
            try{
                playerInput = GameObject.Find("Player").GetComponent<vp_FPInput>();
            }catch{
                print("no player input found on " + gameObject.name);
            }
        }
        if(playerCrossHair == null){
            try{
                playerCrossHair = GameObject.Find("Player").GetComponent<vp_SimpleCrosshair>();
            }catch{
                print("no player input found on " + gameObject.name);
            }
        }
        

        ic = GameObject.Find("InventoryController").GetComponent<I2InventoryController>();
        gv = GameObject.Find("GlobalVariables").GetComponent<I2GlobalVariables>();
        glitch.enabled = false;
        vhs.enabled = false;
        moveTimer = defaultMoveTimer;
        mainCam = GameObject.Find("Main Camera");
        saveMenuPanel.SetActive(false);
        saveConfirmationPanel.SetActive(false);
    }

    void FixedUpdate(){

        if(moving){
            if(moveTimer <= 0){
                
                // Transition over: the filters and sounds stop, and only the panel for the pending
                // area is shown.
                glitch.enabled = false;
                vhs.enabled = false;

                if(area == "Save Menu"){
                    clickSound.Stop();
                    staticSound.Stop();
                    saveMenuPanel.SetActive(true);
                    saveConfirmationPanel.SetActive(false);
                }

                if(area == "Confirmation"){
                    clickSound.Stop();
                    staticSound.Stop();
                    saveMenuPanel.SetActive(false);
                    saveConfirmationPanel.SetActive(true);
                }

                if(area == "Resume"){
                    clickSound.Stop();
                    staticSound.Stop();
                    saveMenuPanel.SetActive(false);
                    saveConfirmationPanel.SetActive(false);
                }
                
                moving = false;
                moveTimer = defaultMoveTimer;
            }else{
                moveTimer -= Time.fixedDeltaTime;
            }
        }
    }
    /// <summary>
    /// Stores the given save area and starts the transition effects at once, but the menu panel
    /// appears only when FixedUpdate's timer expires. A second call during the delay replaces area
    /// without restarting the countdown.
    /// </summary>
    public void OpenSaveMenu(string _saveArea){
        playerSaveLocation = _saveArea;
        clickSound.Play();
        staticSound.Play();
        area = "Save Menu";
        glitch.enabled = true;
        vhs.enabled = true;
        isSaving = true;
        playerController.SetState("Freeze", true, false, false);
        playerInput.enabled = false;
        vp_Utility.LockCursor = false;
        playerCrossHair.Hide = true;
        flashlightSway.enabled = false;
        uvLightSway.enabled = false;
        moving = true;
        

    }

    public void OpenConfirmationMenu(){

        clickSound.Play();
        staticSound.Play();
        area = "Confirmation";
        glitch.enabled = true;
        vhs.enabled = true;
        isSaving = true;
        playerController.SetState("Freeze", true, false, false);
        playerInput.enabled = false;
        vp_Utility.LockCursor = false;
        playerCrossHair.Hide = true;
        flashlightSway.enabled = false;
        uvLightSway.enabled = false;
        moving = true;

    }

    public void CloseSaveMenu(){

        clickSound.Play();
        staticSound.Play();
        area = "Resume";
        glitch.enabled = true;
        vhs.enabled = true;
        isSaving = false;
        playerController.SetState("Freeze", false, false, false);
        playerInput.enabled = true;
        vp_Utility.LockCursor = true;
        playerCrossHair.Hide = false;
        flashlightSway.enabled = true;
        uvLightSway.enabled = true;
        moving = true;
        

    }

    /// <summary>
    /// Closes first and then saves, so the save runs while the close transition is still pending.
    /// </summary>
    public void SaveGame(){

        CloseSaveMenu();
        saveManager.SaveGame();
        
    }

    public void TestSaveGame(){

        // PlayerPrefs.GetInt returns 0 for a missing key, so with no save yet this takes the else
        // branch and saves without confirmation.
        if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1){
            print("saved game found -> confirmation required");
            OpenConfirmationMenu();
        }else{
            print("no save game found -> creating new");
            saveManager.SaveGame();
            CloseSaveMenu();
        }

    }

    

}
