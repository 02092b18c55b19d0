/*
 * Runs the main menu scene. Each button handler starts a short glitch transition by setting
 * moving, area and the glitch effect. FixedUpdate waits out moveTimer, then switches the panels
 * and the cpm navigation flags to match area. Starting, loading or quitting instead sets startEnd
 * and fades the music and the screen; when endTimer runs out, it loads the Loading scene or quits.
 * Start reads DESCENT_HAS_SAVED_GAME from PlayerPrefs to decide whether loading is offered, and
 * NewGame wipes PlayerPrefs through ClearGameData while keeping the display and control settings.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using XboxCtrlrInput;


public class I2MainMenuManager : MonoBehaviour
{
    /// <summary>
    /// Seconds counted down in FixedUpdate once startEnd is set. At a 0.02 s fixed step, 2.0 takes
    /// 100 steps before the scene change or quit.
    /// </summary>
    public float endTimer = 2.0f;
    public bool startEnd = false;
    public bool shouldQuit = false;

    public AudioSource startSound;
    public bool fadeOutSound = false;
    public I2FadeInOut fader;
    public I2SettingsManager sm;

    public bool hasSavedGame = false;
    public bool moving = false;
    /// <summary>
    /// Length of each panel transition. At a 0.02 s fixed step, 0.2 gives 10 steps of glitch before
    /// the panels swap.
    /// </summary>
    public float defaultMoveTimer = 0.2f;
    float moveTimer;

    public AudioSource music;
    public AudioSource staticSound;
    public AudioSource clickSound;
    public GameObject mainCam;
    public GameObject versionCanvas;
    public UnityStandardAssets.ImageEffects.Antialiasing aaEffect;
    public CameraFilterPack_FX_Glitch1 glitch;

    /// <summary>
    /// Target of the pending transition. FixedUpdate compares it against fixed strings, so any
    /// value assigned here must match one of those checks character for character.
    /// </summary>
    public string area = "";

    public GameObject newGameConfirmationPanel;
    public GameObject mainMenuPanel;
    public GameObject settingsMenuPanel;
    public GameObject confirmationMenuPanel;
    public Button LoadButton;
    public ControlPadMenu cpm;

    void Start()
    {
        area = "Main Menu";
        glitch.enabled = false;
        moveTimer = defaultMoveTimer;
        mainMenuPanel.SetActive(true);
        settingsMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
        // PlayerPrefs returns 0 for a missing key, so a fresh install leaves the Load button
        // disabled; only the value 1 enables it.
        int hsg = PlayerPrefs.GetInt("DESCENT_HAS_SAVED_GAME");
        if (hsg == 1)
        {
            LoadButton.interactable = true;
            hasSavedGame = true;
        }
        else
        {
            LoadButton.interactable = false;
            hasSavedGame = false;
        }
        // Puts cpm in main-menu mode so that a Fire2 press in Update reselects the first main-menu
        // control.
        cpm.inMainMenu = true;
        cpm.inSettings = false;
        cpm.inLoad = false;
    }

    //loads the last save
    public void LoadGame()
    {
        if (startSound != null)
        {
            startSound.Play();
        }
        // Unlike NewGame, this path leaves stored data in place and also hides the version canvas.
        fadeOutSound = true;
        versionCanvas.SetActive(false);
        mainMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
        settingsMenuPanel.SetActive(false);
        fader.fadeOut = true;
        startEnd = true;
    }

    public void ShowNewGameConfirmation()
    {
        int hsg = 0;
        hsg = PlayerPrefs.GetInt("DESCENT_HAS_SAVED_GAME");
        // With an existing save, starting over is confirmed first through a glitch transition to
        // the New Game area; without one, the game starts at once.
        if (hsg == 1)
        {
            clickSound.Play();
            staticSound.Play();
            moving = true;
            area = "New Game";
            glitch.enabled = true;
            // Shown now and again when the transition ends, so the panel is already visible while
            // the glitch plays.
            newGameConfirmationPanel.SetActive(true);
        }
        else
        {
            NewGame();
        }
    }

    public void NewGame()
    {
        // Must run before the fade begins. It removes every stored key, including the saved-game
        // flag, and writes back only the settings.
        ClearGameData();
        if (startSound != null)
        {
            startSound.Play();
        }
        fadeOutSound = true;
        mainMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
        settingsMenuPanel.SetActive(false);
        fader.fadeOut = true;
        startEnd = true;
    }

    void Update()
    {

        // Fire2 acts as back. The checks are separate ifs, so if cpm has more than one mode flag
        // set, each matching branch runs in the same frame.
        if (Input.GetButtonDown("Fire2"))
        {
            if (cpm.inMainMenu)
            {
                cpm.eventSystem.SetSelectedGameObject(cpm.firstSelectedMain.gameObject);
                cpm.gamePadOnce = false;
            }
            if(cpm.inSettings)
            {
                cpm.eventSystem.SetSelectedGameObject(cpm.firstSelectedSettings.gameObject);
                cpm.gamePadOnce = false;
                ShowMainMenu();
            }
            if (cpm.inLoad)
            {
                cpm.eventSystem.SetSelectedGameObject(cpm.firstSelectedLoad.gameObject);
                cpm.gamePadOnce = false;
                ShowMainMenu();
            }
        }
    }

    void FixedUpdate()
    {
        // Set again on every fixed step so the cursor stays free in the menu, whatever state was
        // set before.
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;
        if (fadeOutSound)
        {
            // Drops 0.1 per fixed step, so music at full volume 1.0 reaches 0 after 10 steps.
            music.volume -= 0.1f;
        }
        if (moving)
        {
            // The panel swap waits until the timer expires. It then applies the state named by
            // area and resets the timer for the next transition.
            if (moveTimer <= 0)
            {
                glitch.enabled = false;
                if (area == "Main Menu")
                {
                    clickSound.Stop();
                    staticSound.Stop();
                    mainMenuPanel.SetActive(true);
                    newGameConfirmationPanel.SetActive(false);
                    mainMenuPanel.SetActive(true);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(false);
                    cpm.inMainMenu = true;
                    cpm.inSettings = false;
                    cpm.inLoad = false;
                    cpm.gamePadOnce = false;
                }
                if (area == "Confirmtaiton")
                {
                    clickSound.Stop();
                    staticSound.Stop();
                    mainMenuPanel.SetActive(false);
                    newGameConfirmationPanel.SetActive(false);
                    mainMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(true);
                    settingsMenuPanel.SetActive(false);
                    cpm.inMainMenu = false;
                    cpm.inSettings = false;
                    cpm.inLoad = true;
                    cpm.gamePadOnce = false;
                }
                if (area == "Settings")
                {
                    clickSound.Stop();
                    staticSound.Stop();
                    mainMenuPanel.SetActive(false);
                    newGameConfirmationPanel.SetActive(false);
                    mainMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(true);
                    cpm.inMainMenu = false;
                    cpm.inSettings = true;
                    cpm.inLoad = false;
                    cpm.gamePadOnce = false;
                }
                if (area == "New Game")
                {
                    clickSound.Stop();
                    staticSound.Stop();
                    versionCanvas.SetActive(false);
                    mainMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(false);
                    newGameConfirmationPanel.SetActive(true);
                    // Only inLoad is changed here; inMainMenu and inSettings keep whatever values
                    // they had.
                    cpm.inLoad = true;
                    cpm.gamePadOnce = false;
                }
                moving = false;
                moveTimer = defaultMoveTimer;
            }
            else
            {
                moveTimer -= Time.fixedDeltaTime;
            }
        }
        if (startEnd)
        {
            if (endTimer <= 0)
            {
                // shouldQuit is set only by ExitGame, so both load and new game go to the Loading
                // scene.
                if (!shouldQuit)
                {
                    SceneManager.LoadScene("Loading");
                }
                else
                {
                    Application.Quit();
                }
                // Cleared so the scene load or quit is requested only once.
                startEnd = false;
            }
            else
            {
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
        // Settings are reloaded into sm as the transition begins, before the settings panel
        // becomes visible.
        sm.LoadSettings();
    }
    public void ShowMainMenu()
    {
        clickSound.Play();
        staticSound.Play();
        moving = true;
        area =  "Main Menu";
        glitch.enabled = true;
    }
    public void SaveSettings()
    {
        clickSound.Play();
        staticSound.Play();
        moving = true;
        area = "Main Menu";
        glitch.enabled = true;
        // Leaving settings through this path stores them. Fire2 from settings goes through
        // ShowMainMenu instead and does not call sm.SaveSettings.
        sm.SaveSettings();
    }


    public void showConfirmationMenu()
    {
        clickSound.Play();
        staticSound.Play();
        // Without a save, area is left unchanged, so the transition reapplies whichever panel area
        // already names.
        if (hasSavedGame)
        {
            moving = true;
            area = "Confirmtaiton";
            glitch.enabled = true;
        }
        else
        {
            moving = true;
            glitch.enabled = true;
        }
    }
    public void ExitGame()
    {
        if (startSound != null)
        {
            startSound.Play();
        }
        // Same fade path as NewGame, but shouldQuit makes FixedUpdate call Application.Quit
        // instead of loading a scene.
        fadeOutSound = true;
        mainMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
        settingsMenuPanel.SetActive(false);
        fader.fadeOut = true;
        startEnd = true;
        shouldQuit = true;
    }

    public void ClearGameData()
    {
        // Each setting is read before DeleteAll. A key that was never written reads back as 0 and
        // is stored as 0 afterwards.
        int fullScreenDetailToSave = PlayerPrefs.GetInt("DESCENT_FULLSCREEN_DETAIL");
        int resolutionDetailToSave = PlayerPrefs.GetInt("DESCENT_RESOLUTION");
        int textureDetailToSave = PlayerPrefs.GetInt("DESCENT_TEXTURE_DETAIL");
        float mouseSensitivityDetailToSave = PlayerPrefs.GetFloat("DESCENT_MOUSE_SENSITIVITY_DETAIL");
        int subtitleDetailToSave = PlayerPrefs.GetInt("DESCENT_SUBTITLE");
        int invertSaved = PlayerPrefs.GetInt("DESCENT_INVERT");
        int bloomSaved = PlayerPrefs.GetInt("DESCENT_BLOOM");
        int aaSaved = PlayerPrefs.GetInt("DESCENT_AA");
        int vsyncSaved = PlayerPrefs.GetInt("DESCENT_VSYNC");
        int dofSaved = PlayerPrefs.GetInt("DESCENT_DOF");
        int flareSaved = PlayerPrefs.GetInt("DESCENT_FLARE");
        float gammaSaved = PlayerPrefs.GetFloat("DESCENT_GAMMA_DETAIL");

        // Removes all keys, which clears DESCENT_HAS_SAVED_GAME, so the next Start disables the
        // Load button.
        PlayerPrefs.DeleteAll();

        PlayerPrefs.SetInt("DESCENT_FULLSCREEN_DETAIL", fullScreenDetailToSave);
        PlayerPrefs.SetInt("DESCENT_RESOLUTION", resolutionDetailToSave);
        PlayerPrefs.SetInt("DESCENT_TEXTURE_DETAIL", textureDetailToSave);
        PlayerPrefs.SetFloat("DESCENT_MOUSE_SENSITIVITY_DETAIL", mouseSensitivityDetailToSave);
        PlayerPrefs.SetInt("DESCENT_SUBTITLE", subtitleDetailToSave);
        PlayerPrefs.SetInt("DESCENT_INVERT", invertSaved);
        PlayerPrefs.SetInt("DESCENT_BLOOM", bloomSaved);
        PlayerPrefs.SetInt("DESCENT_AA", aaSaved);
        PlayerPrefs.SetInt("DESCENT_VSYNC", vsyncSaved);
        PlayerPrefs.SetInt("DESCENT_DOF", dofSaved);
        PlayerPrefs.SetInt("DESCENT_FLARE", flareSaved);
        PlayerPrefs.SetFloat("DESCENT_GAMMA_DETAIL", gammaSaved);
        //its resolution, texture, vsync, and other effects for the most part
        PlayerPrefs.SetInt("DESCENT_HAS_SETTINGS", 1);
    }
}
