/*
 * Drives the in-game pause menu through a short delayed state switch. ShowPauseMenu, ShowSettings,
 * SaveSettings and ResumeGame play the click sound, set the area string and raise moving.
 * FixedUpdate then waits defaultMoveTimer seconds and shows the panel that area names, setting
 * cpm's inMainMenu, inSettings and inLoad flags to match. Update reads those flags to treat Fire2
 * as a back button. ExitGame and LoadGame start a fade and a fixed-time countdown that lowers the
 * cached audio volumes, then load "Menu" or "Loading".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class I2PauseMenuManager : MonoBehaviour
{
    /// <summary>
    /// Chooses whether ShowPauseMenu and SaveSettings open the pause panel or resume. Within this
    /// class it is only ever cleared.
    /// </summary>
    public bool isPaused;
    public vp_FPController playerController;
    public vp_FPInput playerInput;
    public vp_SimpleCrosshair playerCrossHair;
    public Globals globals;
    public GameSettingsManager sm;
    /// <summary>
    /// A pending panel switch. FixedUpdate applies it once moveTimer runs out, then clears it.
    /// </summary>
    public bool moving;
    private float moveTimer;
    public float defaultMoveTimer = 0.2f;
    public AudioSource clickSound;
    /// <summary>
    /// FixedUpdate compares this against "Pause Menu", "Resume", "Confirmtaiton" and "Settings"
    /// exactly as written. Any other value applies no panel change but still clears moving.
    /// </summary>
    public string area = string.Empty;
    public GameObject pauseMenuPanel;
    public GameObject settingsMenuPanel;
    public GameObject confirmationMenuPanel;
    private float delayTimer;
    public float defaultDelayTimer = 1f;
    public bool endStarted;
    public float endTimer = 1.5f;
    public bool loadStarted;
    public float loadTimer = 1.6f;
    /// <summary>
    /// Holds only the AudioSources found in Start, so sources created later are not faded.
    /// </summary>
    private AudioSource[] source;
    public ControlPadMainGame cpm;

    // Start is called before the first frame update
    void Start()
    {
        source = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
        delayTimer = defaultDelayTimer;
        area = "Resume";

        moveTimer = defaultMoveTimer;
        isPaused = false;
        moving = false;
        pauseMenuPanel.SetActive(false);

        settingsMenuPanel.SetActive(false);

        confirmationMenuPanel.SetActive(false);
    }
    /// <summary>
    /// Player control, cursor lock and crosshair come back at once, but the panels only hide after
    /// the move delay.
    /// </summary>
    public void ResumeGame()
    {
        clickSound.Play();
        moving = true;
        area = "Resume";
        isPaused = false;
        playerController.enabled = true;
        playerInput.enabled = true;
        vp_Utility.LockCursor = true;
        playerCrossHair.Hide = false;
    }
    private void Update()
    {
        if(globals.pauseMenu.isPaused == true)
        {
            // Fire2 works as "back" only while the pause menu is paused. On the main panel it only
            // reselects the first button, while from settings or the load confirmation it also
            // returns to the pause panel.
            if (Input.GetButtonDown("Fire2"))
            {
                if (cpm.inMainMenu)
                {
                    cpm.eventSystem.SetSelectedGameObject(cpm.firstSelectedMain.gameObject);
                    cpm.gamePadOnce = false;
                }

                if (cpm.inSettings)
                {
                    cpm.eventSystem.SetSelectedGameObject(cpm.firstSelectedSettings.gameObject);
                    cpm.gamePadOnce = false;
                    ShowPauseMenu();
                }

                if (cpm.inLoad)
                {
                    cpm.eventSystem.SetSelectedGameObject(cpm.firstSelectedLoad.gameObject);
                    cpm.gamePadOnce = false;
                    ShowPauseMenu();
                }
            }
        }
    }

    void FixedUpdate()
    {
        if(moving == true)
        {
            // With the 0.2 s default and Unity's default 0.02 s fixed step, the switch lands about
            // ten physics steps after the request.
            if(moveTimer <= 0f)
            {
                if(area == "Pause Menu")
                {
                    clickSound.Stop();
                    pauseMenuPanel.SetActive(true);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(false);

                    cpm.inMainMenu = true;
                    cpm.inSettings = false;
                    cpm.inLoad = false;
                    cpm.gamePadOnce = false;
                }

                if(area == "Resume")
                {
                    clickSound.Stop();
                    pauseMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(false);

                    cpm.inMainMenu = false;
                    cpm.inSettings = false;
                    cpm.inLoad = false;
                    cpm.gamePadOnce = false;
                }

                if (area == "Confirmtaiton")
                {
                    clickSound.Stop();
                    pauseMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(true);
                    settingsMenuPanel.SetActive(false);

                    cpm.inMainMenu = false;
                    cpm.inSettings = false;
                    // The confirmation panel counts as the load state, so Fire2 there goes back
                    // through the inLoad branch in Update.
                    cpm.inLoad = true;
                    cpm.gamePadOnce = false;
                }

                if (area == "Settings")
                {
                    clickSound.Stop();
                    pauseMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(true);

                    cpm.inMainMenu = false;
                    cpm.inSettings = true;
                    cpm.inLoad = false;
                    cpm.gamePadOnce = false;
                }
                // These reset whether or not area matched, so each request is consumed once.
                moving = false;
                moveTimer = defaultMoveTimer;
            }
            else
            {
                moveTimer -= Time.fixedDeltaTime;
            }
        }

        if(loadStarted)
        {
            if(loadTimer <= 0f)
            {
                // The flag is cleared before LoadScene so the load is requested only once.
                loadStarted = false;
                SceneManager.LoadScene("Loading");
            }
            else
            {
                clickSound.Stop();
                // Every step of the countdown lowers each cached source by 0.2, so a source at
                // volume 1 reaches 0 after five steps, well before the 1.6 s default ends. A
                // source destroyed since Start throws when accessed, and the empty catch skips it
                // so the loop continues.
                foreach(AudioSource s in source)
                {
                    try
                    {
                        s.volume -= 0.2f;
                    }
                    catch
                    {
                        
                    }
                }
                loadTimer -= Time.fixedDeltaTime;
            }
        }

        if(endStarted)
        {
            if(endTimer <= 0f)
            {
                endStarted = false;
                SceneManager.LoadScene("Menu");
            }
            else
            {
                clickSound.Stop();
                foreach (AudioSource s in source)
                {
                    try
                    {
                        s.volume -= 0.2f;
                    }
                    catch
                    {
                        
                    }
                }
                endTimer -= Time.fixedDeltaTime;
            }
        }
    }
    /// <summary>
    /// Settings are loaded into sm at the time of the request, before the panel appears after the
    /// delay.
    /// </summary>
    public void ShowSettings()
    {
        clickSound.Play();
        moving = true;
        area = "Settings";
        sm.LoadSettings();
    }

    /// <summary>
    /// Input is disabled and the cursor freed first. If the game is not paused, ResumeGame undoes
    /// those changes within the same call.
    /// </summary>
    public void ShowPauseMenu()
    {
        vp_Utility.LockCursor = false;
        playerCrossHair.Hide = true;
        playerInput.enabled = false;
        clickSound.Play();
        moving = true;
        if (isPaused == true)
        {
            area = "Pause Menu";
        }
        else
        {
            ResumeGame();
        }
    }

    /// <summary>
    /// This picks the panel the same way ShowPauseMenu does but leaves the cursor and input alone.
    /// The settings are written after area has been chosen.
    /// </summary>
    public void SaveSettings()
    {
        clickSound.Play();
        moving = true;
        if (isPaused == true)
        {
            area = "Pause Menu";
        }
        else
        {
            ResumeGame();
        }
        sm.SaveSettings();
    }

    public void ExitGame()
    {
        clickSound.Play();
        endStarted = true;
        // These fade lookups have no try/catch, unlike the ones in LoadGame.
        GameObject.Find("Fade Panel").GetComponent<I2FadeInOut>().fadeIn = false;
        GameObject.Find("Fade Panel").GetComponent<I2FadeInOut>().fadeOut = true;
        pauseMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
        settingsMenuPanel.SetActive(false);
    }

    public void LoadGame()
    {
        clickSound.Play();
        loadStarted = true;
        try
        {
            GameObject.Find("Fade Panel").GetComponent<I2FadeInOut>().fadeIn = false;
            GameObject.Find("Fade Panel").GetComponent<I2FadeInOut>().fadeOut = true;
        }
        catch
        {
            
        }
        pauseMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);
        settingsMenuPanel.SetActive(false);
    }
}
