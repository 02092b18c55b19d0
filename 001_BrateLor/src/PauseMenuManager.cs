/*
 * Drives the in-game pause menu. FixedUpdate watches the Cancel button to freeze or unfreeze the
 * player, and each menu action starts a short glitch-and-static transition that FixedUpdate
 * finishes by showing the panel named in area. Menu methods only set moving, area and the camera
 * effects; the panel swap happens a moveTimer later. ExitGame and LoadGame instead start a fade,
 * turn every AudioSource down each fixed step, and load another scene when their timer runs out.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class PauseMenuManager : MonoBehaviour
{
    public GameObject pc;

    public vp_FPController playerController;
    public vp_FPInput playerInput;
    public vp_SimpleCrosshair playerCrossHair;
    public WeaponSwayScript flashlightSway;
    public WeaponSwayScript uvLightSway;
    public InventoryController ic;
    public SaveMenuManager saveManager;
    public ExamineController ec;
    public NoteController nc;
    public GlobalVariables gv;
    public SettingsManager sm;

    /// <summary>
    /// Names the panel the pending transition will show; FixedUpdate compares it against the exact
    /// strings Pause Menu, Resume, Confirmtaiton and Settings, and any other value shows no panel.
    /// </summary>
    public string area = string.Empty;
    public bool hasSavedGame;

    public float defaultMoveTimer = .2f;
    public bool moving;
    /// <summary>
    /// Counts down from defaultMoveTimer while moving is set; at 0.2 s and a 0.02 s fixed step, the
    /// panel swap comes about ten steps after the click.
    /// </summary>
    float moveTimer;

    public AudioSource staticSound;
    public AudioSource clickSound;
    public CameraFilterPack_FX_Glitch1 glitch;
    public CameraFilterPack_Real_VHS vhs;

    public GameObject pauseMenuPanel;
    public GameObject settingsMenuPanel;
    public GameObject confirmationMenuPanel;
    /// <summary>
    /// Gap between accepted Cancel presses; it starts at defaultDelayTimer and is reset to 1 after
    /// each press, so holding Cancel toggles the pause at most once a second.
    /// </summary>
    float delayTimer;
    public float defaultDelayTimer = 1f;

    public float endTimer = 1.5f;
    public bool endStarted;

    public float loadTimer = 1.6f;
    public bool loadStarted;

    /// <summary>
    /// Every AudioSource in the scene at Start; sources created later are not in it and are not
    /// faded.
    /// </summary>
    AudioSource[] source;

    // Use this for initialization
    void Start()
    {
        source = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        delayTimer = defaultDelayTimer;

        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas");

            }
            catch
            {
                print("cant find global variables");
            }
        }
    
        if (playerController == null)
        {
            try
            {
                playerController = GameObject.Find("Player").GetComponent<vp_FPController>();
            }
            catch
            {
                print("no player controller found on " + gameObject.name);
            }
        }

        if (playerInput == null)
        {
            try
            {
                playerInput = GameObject.Find("Player").GetComponent<vp_FPInput>();
            }
            catch
            {
                print("no player input found on " + gameObject.name);
            }
        }

        if (playerCrossHair == null)
        {
            try
            {
                playerCrossHair = GameObject.Find("Player").GetComponent<vp_SimpleCrosshair>();
            }
            catch
            {
                print("no player input found on " + gameObject.name);
            }
        }

        // These lookups run every time, replacing any inspector value, and FixedUpdate reads all
        // five in its pause check.
        ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        saveManager = GameObject.Find("SaveMenuManager").GetComponent<SaveMenuManager>();
        ec = GameObject.Find("ExamineController").GetComponent<ExamineController>();
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        nc = GameObject.Find("NoteController").GetComponent<NoteController>();
        area = string.Empty;

        // Effects and all three panels start off, so nothing shows until Cancel opens the menu.
        glitch.enabled = false;
        vhs.enabled = false;

        moveTimer = defaultMoveTimer;

        pauseMenuPanel.SetActive(false);
        settingsMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
    }

    public void NewGame()
    {

    }

    public void ResumeGame()
    {
        // Resume goes through the same delayed transition: after moveTimer, FixedUpdate hides all
        // three panels and turns the effects off, while the player is unfrozen right away.
        clickSound.Play();
        staticSound.Play();
        moving = true;
        area = "Resume";
        glitch.enabled = true;
        vhs.enabled = true;
        gv.isPaused = false;
        playerController.SetState("Freeze", false, false, false);
        playerInput.enabled = true;
        vp_Utility.LockCursor = true;
        playerCrossHair.Hide = false;
        flashlightSway.enabled = true;
        uvLightSway.enabled = true;
        pc.SetActive(true);
    }

    void FixedUpdate()
    {
        if (delayTimer <= 0)
        {
            // GetButton is true while Cancel is held, so the delayTimer reset below is what keeps
            // one press from toggling the pause every step.
            if (Input.GetButton("Cancel"))
            {
                // Pausing is refused while the inventory, saving, examining or a note is open; in
                // that case the press is still spent and delayTimer resets.
                if (gv.isPaused == false && ic.isOpen == false && saveManager.isSaving == false && ec.isExamining == false && nc.isReading == false)
                {
                    gv.isPaused = true;
                    playerController.SetState("Freeze", true, false, false);
                    playerInput.enabled = false;
                    vp_Utility.LockCursor = false;
                    playerCrossHair.Hide = true;
                    flashlightSway.enabled = false;
                    uvLightSway.enabled = false;
                    ShowPauseMenu();
                }
                else if (gv.isPaused == true)
                {
                    ResumeGame();
                }
                delayTimer = 1;
            }
        }
        else
        {
            delayTimer -= Time.fixedDeltaTime;
        }

        if (moving)
        {

            // When the countdown ends, the effects stop and only the panel for area is made
            // active; the timer is refilled for the next transition.
            if (moveTimer <= 0)
            {
                glitch.enabled = false;
                vhs.enabled = false;
                if (area == "Pause Menu")
                {
                    clickSound.Stop();
                    staticSound.Stop();
                    pauseMenuPanel.SetActive(true);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(false);
                }
                if (area == "Resume")
                {
                    clickSound.Stop();
                    staticSound.Stop();
                    pauseMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(false);
                }
                if (area == "Confirmtaiton")
                {
                    clickSound.Stop();
                    staticSound.Stop();
                    pauseMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(true);
                    settingsMenuPanel.SetActive(false);
                }
                if (area == "Settings")
                {
                    clickSound.Stop();
                    staticSound.Stop();
                    pauseMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(true);
                }
                moving = false;
                moveTimer = defaultMoveTimer;
            }
            else
            {
                moveTimer -= Time.fixedDeltaTime;
            }
        }

        if (loadStarted)
        {
            if (loadTimer <= 0)
            {
                loadStarted = false;
                SceneManager.LoadScene("Loading Screen");
            }
            else
            {
                clickSound.Stop();
                staticSound.Stop();
                // Each fixed step lowers every volume by 0.2, so a source at full volume is silent
                // after five steps while the scene load waits for loadTimer to reach zero.
                foreach (AudioSource so in source) {
                    // A source destroyed since Start throws on access; the empty catch skips it
                    // and the fade continues.
                    try
                    {
                        so.volume -= .2f;
                    }
                    catch {
                    }
                }
                loadTimer -= Time.fixedDeltaTime;
            }
        }

        if (endStarted)
        {
            // Same fade as loading, but once endTimer runs out it loads the Main Menu scene.
            if (endTimer <= 0)
            {
                endStarted = false;
                SceneManager.LoadScene("Main Menu");
            }
            else
            {
                clickSound.Stop();
                staticSound.Stop();
                foreach (AudioSource so in source)
                {
                    try
                    {
                        so.volume -= .2f;
                    }
                    catch
                    {
                    }
                }
                endTimer -= Time.fixedDeltaTime;
            }
        }
    }

    public void ShowSettings()
    {
        clickSound.Play();
        staticSound.Play();
        moving = true;
        area = "Settings";
        glitch.enabled = true;
        vhs.enabled = true;
        // sm is never looked up in Start, so it has to be assigned in the inspector.
        sm.LoadSettings();
    }

    public void ShowPauseMenu()
    {
        clickSound.Play();
        staticSound.Play();
        moving = true;
        area = "Pause Menu";
        glitch.enabled = true;
        vhs.enabled = true;
        pc.SetActive(false);

    }

    public void SaveSettings()
    {
        clickSound.Play();
        staticSound.Play(); 
        moving = true;
        area = "Pause Menu";
        glitch.enabled = true;
        vhs.enabled = true;
        sm.SaveSettings();
    }

    public void showConfirmationMenu()
    {
        clickSound.Play();
        staticSound.Play(); 
        // Without a saved game, area keeps its current value, so the transition plays and then
        // shows whatever panel was already current.
        if (hasSavedGame)
        {
            moving = true;
            area = "Confirmtaiton";
            glitch.enabled = true;
            vhs.enabled = true;
        }
        else
        {
            moving = true;
            glitch.enabled = true;
            vhs.enabled = true;
        }
    }

    public void ExitGame()
    {
        clickSound.Play();
        staticSound.Play(); 
        endStarted = true;
        // The scene change waits for endTimer in FixedUpdate, giving the fade panel time to run;
        // the panels are hidden at once rather than through a transition.
        GameObject.Find("Fade Panel").GetComponent<FadeInOut>().fadeOut = true;
        staticSound.Play();
        pauseMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
        settingsMenuPanel.SetActive(false);
    }

    public void LoadGame()
    {
        clickSound.Play();
        staticSound.Play(); 
        loadStarted = true;
        // Same as ExitGame, except loadStarted routes FixedUpdate to the Loading Screen scene
        // after loadTimer.
        GameObject.Find("Fade Panel").GetComponent<FadeInOut>().fadeOut = true;
        staticSound.Play();
        pauseMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
        settingsMenuPanel.SetActive(false);
    }
}
