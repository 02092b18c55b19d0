/*
 * Applies display and control settings and saves them in PlayerPrefs, using the UI toggles,
 * sliders and sprite labels as the editable view. Start seeds the controls and reads a stored
 * flag. After a short delay, FixedUpdate runs either DefaultSettings on first run or LoadSettings,
 * each exactly once; both push values into the controls, screen, camera effects and player.
 * SaveSettings works the other way: it reads the controls, applies them, writes every key and
 * reopens the pause menu. The arrow methods only move an index and its label. Each public method
 * runs inside a catch-all, so one failure skips the rest of that method.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Expects be, mainCam with Antialiasing and DepthOfField components, the pause manager and all UI
/// references to be assigned in the Inspector. In the scene named Main it also uses player, which
/// needs vp_FPInput, and subtitleCanvas, which needs a Subtitles child.
/// </summary>
public class GameSettingsManager : MonoBehaviour {

	public BeautifyEffect.Beautify be;
	public GameObject subtitleCanvas;
	public I2PauseMenuManager pauseManager;
	public Camera mainCam;
	/// <summary>
	/// Sensitivity on the slider's scale; the player's look sensitivity is ten times this, so 0.4
	/// here means 4 on vp_FPInput.
	/// </summary>
	private float sensitivity = 0.4f;
	/// <summary>
	/// Brightness value copied between gammaToggle, the saved key and be.brightness, with no
	/// scaling.
	/// </summary>
	private float gamma = 1.0f;
	private int aa = 1;
	/// <summary>
	/// Fullscreen choice passed to every Screen.SetResolution call, so it has to be set before any
	/// resolution case runs.
	/// </summary>
	private bool wasFullScreen;
	/// <summary>
	/// Stays 0 until SaveSettings has run once on this machine, because PlayerPrefs.GetInt returns
	/// 0 for a missing key and SaveSettings writes 1; FixedUpdate uses it to choose defaults or
	/// loading.
	/// </summary>
	public int hasSettings;
	/// <summary>
	/// Labels indexed by resolutionCount; their order must match the resolution table in the switch
	/// statements, where index 0 is 1920x1080 and index 9 is 2560x1440, and the arrow methods wrap
	/// at this array's length.
	/// </summary>
	public Sprite[] resolutionImages;
    public Image resolutionText;

    /// <summary>
    /// Index shared by resolutionImages and the resolution switches, 0 to 9; a value outside that
    /// range matches no case, so neither the label nor the screen changes.
    /// </summary>
    public int resolutionCount;
    /// <summary>
    /// Labels indexed by textureDetailCount, 0 to 3, ordered from lowest to highest detail.
    /// </summary>
    public Sprite[] textureDetailImages;
    public Image texutreDetailText;
    public int textureDetailCount;
    public Toggle fullScreenToggle;
    private int fullScreen;
    public Toggle subtitleToggle;
    private int subtitle;
    public Slider sliderToggle;
    public Slider gammaToggle;
    public Toggle invertToggle;
    private int invert;
    public Toggle bloomToggle;
    private int bloom;
    public Toggle aaToggle;
    public Toggle dofToggle;
    private int dof;
    public Toggle vsyncToggle;
    private int vsync;
    public Toggle flareToggle;
    private int flare;
    public GameObject player;
    /// <summary>
    /// Seconds to wait before the first load or default pass, counted down in FixedUpdate.
    /// </summary>
    public float waitTimer = 0.2f;
    /// <summary>
    /// Set after that first pass, so FixedUpdate does nothing on later steps.
    /// </summary>
    public bool doOnce;

    // Use this for initialization
    void Start () {

		try {

            // Selects quality level index 2 from the project's list; that level's texture limit
            // and vsync are later overridden by the load or default pass.
            QualitySettings.SetQualityLevel(2);			
			// Seeds the sliders so they show usable values until the delayed pass replaces them.
			sliderToggle.value = 0.4f;
            gammaToggle.value = 1.0f;
			be.brightness = 1.05f;

            hasSettings = PlayerPrefs.GetInt ("DESCENT_HAS_SETTINGS");

		} catch {
			
			// If seeding fails, the error is logged and hasSettings keeps its serialized value,
			// which then decides the FixedUpdate path.
			Debug.Log ("Error in Settings Manager Start");

		}

	}

    /// <summary>
    /// Settings are applied here, a short while after Start, by counting waitTimer down each fixed
    /// step. With 0.2 seconds and 0.02-second steps, that is about ten steps. Because Start runs
    /// first, hasSettings has always been read before the choice is made.
    /// </summary>
    void FixedUpdate() {
		
		try {

			if (doOnce == false) {

				if (waitTimer <= 0f) {

					// A flag of 0 means first run; the defaults path ends by saving, so later runs
					// take the load path.
					if (hasSettings == 0) {

						DefaultSettings ();

					} else {

						LoadSettings ();

					}

					// Set even when the chosen method failed inside its own catch, so the pass is
					// never retried.
					doOnce = true;
				
				} else {

					waitTimer -= Time.fixedDeltaTime;

				}
                
            }

		} catch {

			Debug.Log ("Error in Settings Manager Update");

		}

    }

	/// <summary>
	/// Reads every control, applies it and writes it to PlayerPrefs. Mouse sensitivity and inverted
	/// look reach vp_FPInput only in Main; flare is only stored here and no flare component is
	/// touched.
	/// </summary>
	public void SaveSettings() {

		try {

			print ("--- saving settings ---");


            // Written first so that later starts take the LoadSettings path, even if a later step
            // in this method fails.
            PlayerPrefs.SetInt ("DESCENT_HAS_SETTINGS", 1);

            PlayerPrefs.SetInt ("DESCENT_TEXTURE_DETAIL", textureDetailCount);

			// Maps the detail index to QualitySettings.masterTextureLimit, where 0 means full-size
			// textures, 1 half size and 2 quarter size. Index 3 gives 0, index 2 gives 1, and both
			// 0 and 1 give 2.
			switch (textureDetailCount) {

			case 0:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
				QualitySettings.masterTextureLimit = 2;
				break;

			case 1:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
                QualitySettings.masterTextureLimit = 2;
                break;

			case 2:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
                QualitySettings.masterTextureLimit = 1;
                break;

			case 3:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
                QualitySettings.masterTextureLimit = 0;
                break;

			}

			// Fullscreen is read before the resolution switch because wasFullScreen is passed to
			// Screen.SetResolution; swapping the order would apply the previous fullscreen state.
			if(fullScreenToggle.isOn) {
                
                wasFullScreen = true;
                Screen.fullScreen = true;
                PlayerPrefs.SetInt ("DESCENT_FULLSCREEN_DETAIL", 1);

            } else {
                
                wasFullScreen = false;
                Screen.fullScreen = false;
                PlayerPrefs.SetInt ("DESCENT_FULLSCREEN_DETAIL", 0);

            }
			
			PlayerPrefs.SetInt ("DESCENT_RESOLUTION", resolutionCount);

			// Resolution table, repeated in LoadSettings and DefaultSettings: 0 1920x1080, 1
			// 1768x992, 2 1680x1050, 3 1600x900, 4 1360x768, 5 1280x1024, 6 1280x960, 7 1280x720,
			// 8 1024x768, 9 2560x1440. resolutionCount arrives here as the arrow methods left it.
			switch (resolutionCount) {

			case 0:				
				resolutionText.sprite = resolutionImages [resolutionCount];
                Screen.SetResolution (1920, 1080, wasFullScreen);
				break;

			case 1:				
				resolutionText.sprite = resolutionImages [resolutionCount];				  
                Screen.SetResolution (1768, 992, wasFullScreen);
                break;

			case 2:				
				resolutionText.sprite = resolutionImages [resolutionCount];
								
                Screen.SetResolution (1680, 1050, wasFullScreen);
                break;

			case 3:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1600, 900, wasFullScreen);
                break;

			case 4:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1360, 768, wasFullScreen);
                break;

			case 5:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution(1280, 1024, wasFullScreen);
                break;

			case 6:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1280, 960, wasFullScreen);
                break;

			case 7:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1280, 720, wasFullScreen);
                break;

			case 8:				
				resolutionText.sprite = resolutionImages [resolutionCount];
			 
                Screen.SetResolution (1024, 768, wasFullScreen);
                break;

			case 9:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (2560, 1440, wasFullScreen);
                break;

			}			

            // Stored on the slider scale; LoadSettings multiplies it by ten when it applies it to
            // the player.
            sensitivity = sliderToggle.value;            
            PlayerPrefs.SetFloat ("DESCENT_MOUSE_SENSITIVITY_DETAIL", sensitivity);
            if (SceneManager.GetActiveScene ().name == "Main") {
                player.GetComponent<vp_FPInput> ().MouseLookSensitivity.x = sensitivity * 10;
                player.GetComponent<vp_FPInput> ().MouseLookSensitivity.y = sensitivity * 10;
            }

            gamma = gammaToggle.value;
            PlayerPrefs.SetFloat("DESCENT_GAMMA_DETAIL", gamma);
            // Brightness follows the slider value directly, with no scaling.
            be.brightness = gamma;

            // As in LoadSettings and DefaultSettings, the subtitle canvas is only touched in Main.
            if (subtitleToggle.isOn) {

                PlayerPrefs.SetInt("DESCENT_SUBTITLE", 1);
                if (SceneManager.GetActiveScene().name == "Main") {
                    subtitleCanvas.SetActive(true);
                }

            } else {

                PlayerPrefs.SetInt("DESCENT_SUBTITLE", 0);                
                if (SceneManager.GetActiveScene().name == "Main") {
                    subtitleCanvas.SetActive(false);
                }

            }
            
            if (invertToggle.isOn) {

                PlayerPrefs.SetInt("DESCENT_INVERT", 1);
                if (SceneManager.GetActiveScene().name == "Main") {
                    player.GetComponent<vp_FPInput>().MouseLookInvert = true;
                }

			} else {

				PlayerPrefs.SetInt ("DESCENT_INVERT", 0);
				if (SceneManager.GetActiveScene().name == "Main") {
					player.GetComponent<vp_FPInput>().MouseLookInvert = false;
				}

			}

			// Needs an Antialiasing component on mainCam. Without one, GetComponent returns null,
			// the catch fires and every later step, including the pause menu call, is skipped.
			if (aaToggle.isOn) {
				                
                mainCam.GetComponent<Antialiasing>().enabled = true;
                PlayerPrefs.SetInt("DESCENT_AA", 1);

            } else {
				
                mainCam.GetComponent<Antialiasing>().enabled = false;
                PlayerPrefs.SetInt("DESCENT_AA", 0);

            }

			// vSyncCount 1 waits for each vertical blank before presenting a frame; 0 presents
			// without waiting.
			if (vsyncToggle.isOn) {

				QualitySettings.vSyncCount = 1;
				PlayerPrefs.SetInt ("DESCENT_VSYNC", 1);

			} else {
				
				QualitySettings.vSyncCount = 0;
				PlayerPrefs.SetInt ("DESCENT_VSYNC", 0);

			}

			if (dofToggle.isOn) {

                mainCam.GetComponent<DepthOfField>().enabled = true;
                PlayerPrefs.SetInt("DESCENT_DOF", 1);

            } else {

                mainCam.GetComponent<DepthOfField>().enabled = false;
                PlayerPrefs.SetInt("DESCENT_DOF", 0);

            }

			if (flareToggle.isOn) {

				PlayerPrefs.SetInt ("DESCENT_FLARE", 1);

			} else {

				PlayerPrefs.SetInt ("DESCENT_FLARE", 0);

			}

            // Runs last, so only a save that reaches the end returns to the pause menu;
            // DefaultSettings also reaches this call through its SaveSettings.
            pauseManager.ShowPauseMenu();

		} catch {
			
			Debug.Log ("Error in Settings Manager Save Settings");

		}

	}

	/// <summary>
	/// Restores each stored value into its control and applies it to the screen, quality settings
	/// and camera. Player input and the subtitle canvas are changed only when the active scene is
	/// named Main.
	/// </summary>
	public void LoadSettings() {

		try {

			print ("--- loading settings ---");			

            // Fullscreen is loaded first because the resolution switch below passes wasFullScreen
            // to Screen.SetResolution.
            fullScreen = PlayerPrefs.GetInt("DESCENT_FULLSCREEN_DETAIL");

			if (fullScreen == 1) {
				wasFullScreen = true;				
				// Setting Toggle.isOn to a new value fires that toggle's onValueChanged listeners,
				// so any listeners run here, and in the other restore steps, as values are loaded.
				fullScreenToggle.isOn = true;

			} else {
				wasFullScreen = false;


                fullScreenToggle.isOn = false;

			}

            resolutionCount = PlayerPrefs.GetInt("DESCENT_RESOLUTION");

		

			switch (resolutionCount) {

			case 0:				
				resolutionText.sprite = resolutionImages [resolutionCount];				 
                Screen.SetResolution (1920, 1080, wasFullScreen);
                break;

			case 1:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1768, 992, wasFullScreen);
                break;

			case 2:				
				resolutionText.sprite = resolutionImages [resolutionCount];
			 
                Screen.SetResolution (1680, 1050, wasFullScreen);
                break;

			case 3:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1600, 900, wasFullScreen);
                break;

			case 4:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1360, 768, wasFullScreen);
                break;

			case 5:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1280, 1024, wasFullScreen);
                break;

			case 6:				
				resolutionText.sprite = resolutionImages [resolutionCount];				 
                Screen.SetResolution (1280, 960, wasFullScreen);
                break;

			case 7:				
				resolutionText.sprite = resolutionImages [resolutionCount];				 
                Screen.SetResolution (1280, 720, wasFullScreen);
                break;

			case 8:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				 
                Screen.SetResolution (1024, 768, wasFullScreen);
                break;

			case 9:				
				resolutionText.sprite = resolutionImages [resolutionCount];
				
                Screen.SetResolution (2560, 1440, wasFullScreen);
                break;

			}

            textureDetailCount = PlayerPrefs.GetInt("DESCENT_TEXTURE_DETAIL");

			// Same index-to-limit mapping as SaveSettings: 3 gives full-size textures and 0 or 1
			// gives quarter size.
			switch (textureDetailCount) {

			case 0:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
				QualitySettings.masterTextureLimit = 2;
				break;

			case 1:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
                QualitySettings.masterTextureLimit = 2;
                break;

			case 2:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
                QualitySettings.masterTextureLimit = 1;
                break;

			case 3:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
                QualitySettings.masterTextureLimit = 0;
                break;

			}

            // Stored on the slider scale and multiplied by ten for vp_FPInput, so a saved 0.4
            // gives 4 on both axes.
            sensitivity = PlayerPrefs.GetFloat("DESCENT_MOUSE_SENSITIVITY_DETAIL");
            sliderToggle.value = sensitivity;
			// player is only touched in the scene named Main, so other scenes can leave it
			// unassigned.
			if (SceneManager.GetActiveScene ().name == "Main") {
				player.GetComponent<vp_FPInput> ().MouseLookSensitivity.x = sensitivity * 10;
				player.GetComponent<vp_FPInput> ().MouseLookSensitivity.y = sensitivity * 10;
			}

            gamma = PlayerPrefs.GetFloat("DESCENT_GAMMA_DETAIL");
            gammaToggle.value = gamma;
            be.brightness = gamma;

            if (SceneManager.GetActiveScene().name == "Main") {
                be.brightness = gamma;
            }

            // In Main the canvas is shown or hidden, and its Subtitles text is emptied in both
            // cases, so showing it again starts blank.
            subtitle = PlayerPrefs.GetInt("DESCENT_SUBTITLE");
            if (subtitle == 1) {
                subtitleToggle.isOn = true;
                if (SceneManager.GetActiveScene().name == "Main") {
                    subtitleCanvas.SetActive(true);
                    subtitleCanvas.GetComponentInChildren<Subtitles>().text.text = string.Empty;
                }
            } else {
                subtitleToggle.isOn = false;
                if (SceneManager.GetActiveScene().name == "Main") {
                    subtitleCanvas.SetActive(false);
                    subtitleCanvas.GetComponentInChildren<Subtitles>(true).text.text = string.Empty;
                }
            }


            // Inversion is applied straight to vp_FPInput here, and only in Main.
            invert = PlayerPrefs.GetInt("DESCENT_INVERT");
			if (invert == 1) {
                invertToggle.isOn = true;
                if (SceneManager.GetActiveScene().name == "Main")
                {
                    player.GetComponent<vp_FPInput>().MouseLookInvert = true;
                }								
			} else {
                invertToggle.isOn = false;
                if (SceneManager.GetActiveScene().name == "Main")
                {
                    player.GetComponent<vp_FPInput>().MouseLookInvert = false;
                }
            }

			// aa defaults to 1 in the field, but the stored value replaces it here.
			aa = PlayerPrefs.GetInt ("DESCENT_AA");
			if (aa == 1) {
				
                mainCam.GetComponent<Antialiasing>().enabled = true;
                aaToggle.isOn = true;

            } else {
				
                mainCam.GetComponent<Antialiasing>().enabled = false;
                aaToggle.isOn = false;
            }

			vsync = PlayerPrefs.GetInt ("DESCENT_VSYNC");
			if (vsync == 1) {
				QualitySettings.vSyncCount = 1;
                vsyncToggle.isOn = true;

			} else {
				QualitySettings.vSyncCount = 0;
                vsyncToggle.isOn = false;

			}						

			// Needs a DepthOfField component on mainCam, just like the anti-aliasing step above.
			dof = PlayerPrefs.GetInt ("DESCENT_DOF");
			if (dof == 1) {

                mainCam.GetComponent<DepthOfField>().enabled = true;
                dofToggle.isOn = true;

            } else {

                mainCam.GetComponent<DepthOfField>().enabled = false;
                dofToggle.isOn = false;

            }

			// Flare only sets its toggle; no effect is switched on or off here.
			flare = PlayerPrefs.GetInt ("DESCENT_FLARE");
			if (flare == 1) {
                flareToggle.isOn = true;

			} else {

                flareToggle.isOn = false;
            }

		} catch {
			
			Debug.Log ("Error in Settings Manager Load Settings");

		}

	}

	/// <summary>
	/// Sets every option to a fixed value, applies it the same way LoadSettings does, then calls
	/// SaveSettings to store it and set the flag. Each default is one literal followed by the same
	/// branch shape as LoadSettings, so changing a default means changing only that literal.
	/// </summary>
	public void DefaultSettings() {

		try {

			print ("--- default settings ---");			


			fullScreen = 1; // full screen on

			if (fullScreen == 1) {
				wasFullScreen = true;
                fullScreenToggle.isOn = true;

			} else {
				wasFullScreen = false;				
				fullScreenToggle.isOn = false;
            }

            // Index 0 selects the first row of the resolution table.
            resolutionCount = 0; // 1080p

            switch (resolutionCount) {

            case 0:                
                resolutionText.sprite = resolutionImages[resolutionCount];
                Screen.SetResolution(1920, 1080, wasFullScreen);
                break;

            case 1:                
                resolutionText.sprite = resolutionImages[resolutionCount];                
                Screen.SetResolution(1768, 992, wasFullScreen);
                break;

            case 2:                
                resolutionText.sprite = resolutionImages[resolutionCount];                
                Screen.SetResolution(1680, 1050, wasFullScreen);
                break;

            case 3:                
                resolutionText.sprite = resolutionImages[resolutionCount];
                Screen.SetResolution(1600, 900, wasFullScreen);
                break;

            case 4:                
                resolutionText.sprite = resolutionImages[resolutionCount];                
                Screen.SetResolution(1360, 768, wasFullScreen);
                break;

            case 5:                
                resolutionText.sprite = resolutionImages[resolutionCount];                
                Screen.SetResolution(1280, 1024, wasFullScreen);
                break;

            case 6:                
                resolutionText.sprite = resolutionImages[resolutionCount];
                Screen.SetResolution(1280, 960, wasFullScreen);
                break;

            case 7:                
                resolutionText.sprite = resolutionImages[resolutionCount];
                Screen.SetResolution(1280, 720, wasFullScreen);
                break;

            case 8:
                resolutionText.sprite = resolutionImages[resolutionCount];
                Screen.SetResolution(1024, 768, wasFullScreen);
                break;

            case 9:
                resolutionText.sprite = resolutionImages[resolutionCount];
                Screen.SetResolution(2560, 1440, wasFullScreen);
                break;

            }

            // Index 3 maps to masterTextureLimit 0, full-size textures.
            textureDetailCount = 3; // full texture detail

			switch (textureDetailCount) {

			case 0:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
				QualitySettings.masterTextureLimit = 2;
				break;

			case 1:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
                QualitySettings.masterTextureLimit = 2;
                break;

			case 2:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
                QualitySettings.masterTextureLimit = 1;
                break;

			case 3:				
				texutreDetailText.sprite = textureDetailImages [textureDetailCount];
				QualitySettings.masterTextureLimit = 0;
				break;

			}

			// The slider value and the player's sensitivity of 3 follow LoadSettings' tenfold
			// scale: 0.3 × 10 = 3.
			sliderToggle.value = 0.3f; // mouse sensitivity

			if (SceneManager.GetActiveScene ().name == "Main") {
				player.GetComponent<vp_FPInput> ().MouseLookSensitivity.x = 3;
				player.GetComponent<vp_FPInput> ().MouseLookSensitivity.y = 3;
			}

            gammaToggle.value = 1.0f; // gamma value
			// This 1.05 lasts only until SaveSettings copies the slider's 1.0 into be.brightness.
			if (SceneManager.GetActiveScene ().name == "Main") {
				be.brightness = 1.05f;
			}

            subtitle = 0; // subtitles off
			if (subtitle == 1) {
                subtitleToggle.isOn = true;
                if (SceneManager.GetActiveScene().name == "Main") {
                    subtitleCanvas.SetActive(true);
                    subtitleCanvas.GetComponentInChildren<Subtitles>().text.text = string.Empty;
                }
			} else {
                subtitleToggle.isOn = false;
                if (SceneManager.GetActiveScene().name == "Main") {
                    subtitleCanvas.SetActive(false);
                    subtitleCanvas.GetComponentInChildren<Subtitles>(true).text.text = string.Empty;
                }
            }

            invert = 0; // invert off
            if (invert == 1) {
                invertToggle.isOn = true;
                if (SceneManager.GetActiveScene().name == "Main")
                {
                    player.GetComponent<vp_FPInput>().MouseLookInvert = true;
                }
            } else {
                invertToggle.isOn = false;
                if (SceneManager.GetActiveScene().name == "Main")
                {
                    player.GetComponent<vp_FPInput>().MouseLookInvert = false;
                }
            }

			aa = 1; // anti aliasing on
			if (aa == 1) {
				
                mainCam.GetComponent<Antialiasing>().enabled = true;
                aaToggle.isOn = true;

            } else {
				
                mainCam.GetComponent<Antialiasing>().enabled = false;
                aaToggle.isOn = false;
            }

			// With the quality level's vsync overridden, frames are presented without waiting.
			vsync = 0; // vsync off
			if (vsync == 1) {
				QualitySettings.vSyncCount = 1;
                vsyncToggle.isOn = true;

			} else {
				QualitySettings.vSyncCount = 0;
                vsyncToggle.isOn = false;

			}						

			dof = 1; // dof on
			if (dof == 1) {

                mainCam.GetComponent<DepthOfField>().enabled = true;
                dofToggle.isOn = true;

            } else {

                mainCam.GetComponent<DepthOfField>().enabled = false;
                dofToggle.isOn = false;

            }

			flare = 1; // flare on
			if (flare == 1) {
                flareToggle.isOn = true;

			} else {

                flareToggle.isOn = false;
            }

            // Saving reads the controls that were just set, so it applies fullscreen and
            // resolution a second time, writes every key including the flag, and opens the pause
            // menu.
            SaveSettings();

		} catch {
			
			Debug.Log ("Error in Settings Manager Default Settings");

		}

	}

    /// <summary>
    /// Moves the resolution choice up one step and updates its label and stored index only; the
    /// screen changes when SaveSettings runs. It starts from the stored index, which these arrow
    /// methods keep equal to the field by writing it back.
    /// </summary>
    public void IncreaseResolution() {

        try {

            resolutionCount = PlayerPrefs.GetInt("DESCENT_RESOLUTION");
            resolutionCount++;

            // Wraps past the last label: with ten images, index 9 becomes 10 and then 0.
            if (resolutionCount >= resolutionImages.Length) {

                resolutionCount = 0;

            }

            switch (resolutionCount) {

            case 0:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 1:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 2:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 3:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 4:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 5:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 6:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 7:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 8:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 9:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            }

            // Stored at once, so PlayerPrefs holds the new index even before a save applies it to
            // the screen.
            PlayerPrefs.SetInt("DESCENT_RESOLUTION", resolutionCount);

        } catch {

            Debug.Log("Error in Settings Manager Increase Resolution");

        }

    }

    public void DecreaseResolution() {

        try {

            resolutionCount = PlayerPrefs.GetInt("DESCENT_RESOLUTION");
            resolutionCount--;
            // Wraps below zero to the last label, so with ten images 0 steps to 9.
            if (resolutionCount < 0) {

                resolutionCount = resolutionImages.Length - 1;

            }

            switch (resolutionCount) {

            case 0:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 1:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 2:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 3:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 4:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 5:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 6:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 7:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 8:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;

            case 9:
                resolutionText.sprite = resolutionImages[resolutionCount];
                break;



            }

            PlayerPrefs.SetInt("DESCENT_RESOLUTION", resolutionCount);

        } catch {

            Debug.Log("Error in Settings Manager Decrease Resolution");

        }

    }

    /// <summary>
    /// Same pattern for texture detail: the label and stored index change now, and
    /// masterTextureLimit changes only on save or load.
    /// </summary>
    public void IncreaseTexureDetail() {

        try {

            textureDetailCount = PlayerPrefs.GetInt("DESCENT_TEXTURE_DETAIL");
            textureDetailCount++;

            // With four images, stepping past 3 wraps to 0.
            if (textureDetailCount >= textureDetailImages.Length) {

                textureDetailCount = 0;

            }

            switch (textureDetailCount) {

            case 0:
                texutreDetailText.sprite = textureDetailImages[textureDetailCount];
                break;

            case 1:
                texutreDetailText.sprite = textureDetailImages[textureDetailCount];
                break;

            case 2:
                texutreDetailText.sprite = textureDetailImages[textureDetailCount];
                break;

            case 3:
                texutreDetailText.sprite = textureDetailImages[textureDetailCount];
                break;

            }

            PlayerPrefs.SetInt("DESCENT_TEXTURE_DETAIL", textureDetailCount);

        } catch {

            Debug.Log("Error in Settings Manager Increase Texture Detail");

        }

    }

    public void DecreaseTexureDetail() {

        try {

            textureDetailCount = PlayerPrefs.GetInt("DESCENT_TEXTURE_DETAIL");
            textureDetailCount--;
            // Wraps to 3, the highest index the texture switches handle.
            if (textureDetailCount < 0) {

                textureDetailCount = 3;

            }

            switch (textureDetailCount) {

            case 0:
                texutreDetailText.sprite = textureDetailImages[textureDetailCount];
                break;

            case 1:
                texutreDetailText.sprite = textureDetailImages[textureDetailCount];
                break;

            case 2:
                texutreDetailText.sprite = textureDetailImages[textureDetailCount];
                break;

            case 3:
                texutreDetailText.sprite = textureDetailImages[textureDetailCount];
                break;

            }

            PlayerPrefs.SetInt("DESCENT_TEXTURE_DETAIL", textureDetailCount);

        } catch {

            Debug.Log("Error in Settings Manager Decrease Texture Detail");

        }

    }

}
