using UnityEngine;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;
public class MainMenuManager : MonoBehaviour
{
    /// This class handles the movement between main menu and settings menu and all of the things that happen in the main menu

    public bool startEnd = false;
    public bool shouldQuit = false;
    public AudioSource startSound; // This sound will be played when the player clicks on new game or load game, if they have one that it can sfind
    public bool fadeOutSound;
    public FadeInOut fader; // This is the fade Panel that recvive a feed out effect when the player clicks on a new game or load game.
    public SettingsManager sm; // refrence to the settings manager, this is what handles the locking and loading of the settings

    public string area = string.Empty; // the currnet area that the player can see 
    public bool hasSavedGame; // is there a saved game

    public bool moving; // is the player moving from areas that is not new game.
    float moveTimer;
    public float defaultMoveTimer = .2f;

    public AudioSource music; // main menu music
    public AudioSource staticSound; // menu static that is played when moving between new game, main, settings and load game
    public AudioSource clickSound; // the menu click sound that is played when moving between new game, main, settings and load game

    public GameObject mainCam; // this is the player camera
    public Antialiasing aaEffect; // this is the anti aliasing effect on the camera
    public CameraFilterPack_FX_Glitch1 glitch; // this is the glitch effect that is perform on the cameravwhen moving in the starting menu
    public CameraFilterPack_Real_VHS vhs; // this is the vhs effect that is performed on the camera when moving in the starting menu.

    public Transform mainMenuCameraTransform; // This is the position of the main camera when on the main menu
    public Transform settingsMenuCameraTransform; // This is the position of the main camera when on the options menu
    public Transform confirmationMenuCameraTransform; // This is the position of the main camera when on the confirmaiton menu

    public float endTimer = 2f;

    public GameObject newGameConfirmationPanel; // this is the canvas for  teh new game confirmation
    public GameObject mainMenuPanel; // this is the panel for the main menu
    public GameObject settingsMenuPanel; // this is the panel for the settings menu
    public GameObject confirmationMenuPanel; // this is the panel for confirmation menu
    public Button LoadButton; // load game button
    void Start ()
    {
        fader = GameObject.Find( "Fade Panel" ).GetComponent<FadeInOut>();
        area = "Main Menu";
        glitch.enabled = false;
        vhs.enabled = false;
        moveTimer = defaultMoveTimer;
        mainCam = GameObject.Find("Main Camera");
        mainCam.transform.position = mainMenuCameraTransform.position;
        mainCam.transform.rotation = mainMenuCameraTransform.transform.rotation;
        mainMenuPanel.SetActive(true);
        settingsMenuPanel.SetActive(false);
        confirmationMenuPanel.SetActive(false);

        int i = PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME");
        if( i == 1)
        {
            LoadButton.interactable = true;
            hasSavedGame = true;
        }
        else
        {
            LoadButton.interactable = false;
            hasSavedGame = false;
        }

    }
    public void LoadGame()
    {
        // this method is called when the load game button is clicked.
        if( startSound != null)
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
    public void ShowNewGameConfirmation()
    {
        // when we click on the new game button, check to see if ther is a save game, IF there is a save game show the confirmaiton window, otherwise startnew game.
        int i = 0;
        i  = PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME");
        if( i == 1)
        {
            clickSound.Play();
            staticSound.Play();
            moving = true;
            area = "New Game";
            glitch.enabled = true;
            vhs.enabled = true;
            newGameConfirmationPanel.SetActive(true);
        }
        else
        {
            NewGame();
        }
    }
    public void NewGame()
    {
        // this is called when we click on teh confirmtiaon for new game or when we havent save a game and say a new game.
        PlayerPrefs.DeleteKey("INITAITE_HAS_PLAYED_HOSPITAL_CUTSCENE");
        PlayerPrefs.DeleteKey("INITIATE_HAS_SAVED_GAME");
        if ( startSound != null )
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
    void FixedUpdate()
    {
        // probcess the behiour of teh main menu each frame.
        Cursor.visible = true;
        Cursor.lockState = CursorLockMode.None;

        if( fadeOutSound )
        {
            music.volume -= 0.1f;
        }

        if( moving )
        {
            // wait till the tiemr is up before we do anyghting regarding the movement btween panels btween panels
            if( moveTimer <= 0)
            {
                glitch.enabled = false;
                vhs.enabled = false;
                if ( area == "Main Menu")
                {
                    // if this is has nothing else it could be mvoed from else then we are in the main menu so move to main menu prtoperties.
                    clickSound.Stop();
                    staticSound.Stop();
                    mainMenuPanel.SetActive(true);
                    mainCam.transform.position = mainMenuCameraTransform.position;
                    mainCam.transform.rotation = mainMenuCameraTransform.rotation;
                    newGameConfirmationPanel.SetActive(false);
                    mainMenuPanel.SetActive(true);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(false);
                }
                if( area == "Confirmtaiton" )
                {
                    // if the area currnetly is on confirmtion then we are mvoing to the confirmtiaon menu from somehwere else.
                    clickSound.Stop();
                    staticSound.Stop();
                    mainMenuPanel.SetActive(false);
                    mainCam.transform.position = confirmationMenuCameraTransform.position;
                    mainCam.transform.rotation = confirmationMenuCameraTransform.rotation;
                    newGameConfirmationPanel.SetActive(false);
                    mainMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(true);
                    settingsMenuPanel.SetActive(false);
                }
                if ( area == "Settings" )
                {
                    // if the area currnetly is on settings then we are mvoing to the settings menu from somehwere else.
                    clickSound.Stop();
                    staticSound.Stop();
                    mainMenuPanel.SetActive(false);
                    mainCam.transform.position = settingsMenuCameraTransform.position;
                    mainCam.transform.rotation = settingsMenuCameraTransform.rotation;
                    newGameConfirmationPanel.SetActive(false);
                    mainMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(true);
                }
                if( area == "New Game")
                {
                    // if the area currnetly is on new game then we are mvoing to the new game menu from somehwere else.
                    print("S");
                    clickSound.Stop();
                    staticSound.Stop();
                    mainCam.transform.position = mainMenuCameraTransform.position;
                    mainCam.transform.rotation = mainMenuCameraTransform.rotation;
                    mainMenuPanel.SetActive(false);
                    confirmationMenuPanel.SetActive(false);
                    settingsMenuPanel.SetActive(false);
                    newGameConfirmationPanel.SetActive(true);
                }
                moving = false; // we have finished movinbg from area to another.
                moveTimer = defaultMoveTimer; // reset the move tieme r for next time
            }
            else
            {
                moveTimer -= Time.fixedDeltaTime;
            }

        }
        if( startEnd)
        {
            if( endTimer <= 0)
            {
                if( !shouldQuit )
                {

                    SceneManager.LoadScene("Loading Screen");
                }
                else
                {
                    Application.Quit();
                }
                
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
        // this method is called when the options button is clicked
        clickSound.Play();
        staticSound.Play();
        moving = true;
        area = "Settings";
        glitch.enabled = true;
        vhs.enabled = true;
        sm.LoadSettings();
    }
    public void ShowMainMenu()
    {
        // when the player click on the back button on the settings menu we say thism ethod.
        clickSound.Play();
        staticSound.Play();
        moving = true;
        area = "Main Menu";
        glitch.enabled = true;
        vhs.enabled = true;
    }
    public void SaveSettings()
    {
        // this method is called when the player click on the back button on the settings menu 
        clickSound.Play();
        staticSound.Play();
        moving = true;
        area = "Main Menu";
        glitch.enabled = true;
        vhs.enabled = true;
        sm.SaveSettings();
    }
    public void showConfirmationMenu()
    {
        // when the player click on the exit button we check to see if he has saved  agames, if he has then show the confirmation menu otheriwse just replay the move effect on the current area.
        clickSound.Play();
        staticSound.Play();
        if( hasSavedGame)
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
        shouldQuit = true;
    }
}
