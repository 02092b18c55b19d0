/*
 * Applies, stores and restores the game's display and control options through PlayerPrefs and the
 * menu's UI controls. Start sets the quality level and slider defaults and reads whether settings
 * were ever saved. FixedUpdate waits waitTimer seconds, then runs DefaultSettings once on a first
 * run or LoadSettings otherwise. DefaultSettings puts fixed values into the controls and ends with
 * SaveSettings, which reads the controls back, applies them and writes every key. The arrow
 * methods only step the resolution or texture index, swap its label sprite and store it; the
 * engine changes at the next SaveSettings.
 */
using UnityEngine;
using UnityEngine.UI; // allow to use unity ui
using UnityEngine.SceneManagement;
using System.Collections; // allows us to use ienumerator
using System.Collections.Generic; // allows to use lists

public class I2SettingsManager : MonoBehaviour 
{
//	/*
//	IMPORTANT NOTES:
//		this is used for setting the game settings for the user e.g. fullscreen, aa, texture detail, resolution, etc
//	*/

	public GameObject subtitleCanvas;
	/// <summary>
	/// Camera that carries the Antialiasing and DepthOfField effects switched below; if left
	/// unassigned, Start looks it up by name.
	/// </summary>
	public Camera mainCam;

	// fullscreen
	bool wasFullScreen;
	/// <summary>
	/// This is 1 once SaveSettings has ever run. A missing key reads 0, which makes FixedUpdate
	/// choose DefaultSettings.
	/// </summary>
	public int hasSettings;
	// resolution
	public Sprite[] resolutionImages;
	/// <summary>
	/// Label image whose sprite is set to resolutionImages[resolutionCount].
	/// </summary>
	public Image resolutionText;
	/// <summary>
	/// Index 0 to 9 into the resolution switches; any other value matches no case, so no sprite or
	/// resolution is applied for it.
	/// </summary>
	public int resolutionCount;
	// texture detail
	public Sprite[] textureDetailImages;
	/// <summary>
	/// Label image whose sprite is set to textureDetailImages[textureDetailCount].
	/// </summary>
	public Image texutreDetailText;
	/// <summary>
	/// Index 0 to 3. Indices 0 and 1 both give masterTextureLimit 2, 2 gives 1, and 3 gives 0,
	/// which is full-size textures.
	/// </summary>
	public int textureDetailCount;
	// fullscreen
	public Toggle fullScreenToggle;
	int fullScreen;
	// sensitivity
	float sensitivity = 0.4f;
	/// <summary>
	/// Mouse sensitivity slider. Its raw value is stored, and LoadSettings multiplies it by 10 for
	/// the player.
	/// </summary>
	public Slider sliderToggle;
	// gamma
	float gamma = 1.0f;
	/// <summary>
	/// Gamma slider; the shown code only stores its value and restores it to the slider.
	/// </summary>
	public Slider gammaToggle;
	// subtitles
	public Toggle subtitleToggle;
	int subtitle;
	// invert
	public Toggle invertToggle;
	int invert;
	// aa
	public Toggle bloomToggle;
	public Toggle aaToggle;
	int bloom = 0;
	int aa = 1;
	// dof
	public Toggle dofToggle;
	int dof;
	// vsync
	public Toggle vsyncToggle;
	int vsync;
	// lens toggle
	public Toggle flareToggle;
	int flare;

	/// <summary>
	/// Player object whose vp_FPInput gets sensitivity and invert, touched only when the active
	/// scene is named Main.
	/// </summary>
	public GameObject player;
	/// <summary>
	/// Set after the first load or default pass, so FixedUpdate runs that pass only once.
	/// </summary>
	public bool doOnce = false;
	/// <summary>
	/// Seconds of fixed time before the first pass; at the default 0.02 s step, 0.2 is about ten
	/// steps.
	/// </summary>
	public float waitTimer = 0.2f;



	void Start()
	{
		// Quality level 2 is set first; the texture limit and vSync written later by the first
		// pass then override it.
		QualitySettings.SetQualityLevel(2);

		// The camera is looked up by name only when it was not assigned. If no such object exists,
		// GetComponent is called on null and throws, and the catch only logs it.
		if(mainCam == null)
		{
			try
			{
				mainCam = GameObject.Find("Main Menu Camera").GetComponent<Camera>();
			}
			catch
			{
				print("cant find main cam");
			}
		}

		// Placeholder slider values that stay until the delayed first pass overwrites them.
		sliderToggle.value = 0.4f;
		gammaToggle.value = 1;
		hasSettings = PlayerPrefs.GetInt("DESCENT_HAS_SETTINGS");
		print("HAS SETTINGS = " + hasSettings);

	} // Start()



	/// <summary>
	/// Counts waitTimer down by the fixed step, then runs the first settings pass exactly once:
	/// hasSettings 0 gives DefaultSettings, and any other value gives LoadSettings.
	/// </summary>
	void FixedUpdate()
	{
		if(doOnce == false)
		{
			if(waitTimer <= 0)
			{
				if(hasSettings == 0)
					DefaultSettings();
				else
					LoadSettings();

				doOnce = true;
			}
			else
				waitTimer -= Time.fixedDeltaTime;
		}
	} // FixedUpdate()


	/// <summary>
	/// Reads the current indices, toggles and sliders, applies each to the engine and writes each
	/// under its key. Fullscreen is handled before resolution because SetResolution takes
	/// wasFullScreen.
	/// </summary>
	public void SaveSettings()
	{
		print("--- saving settings ---");

		// Marks that settings exist, so the next Start reads hasSettings 1 and FixedUpdate takes
		// the LoadSettings path.
		PlayerPrefs.SetInt("DESCENT_HAS_SETTINGS", 1);

		// texture detail
		PlayerPrefs.SetInt("DESCENT_TEXTURE_DETAIL", textureDetailCount);
		// The index is stored before the switch, so an out-of-range value is kept even though no
		// case applies it.
		switch(textureDetailCount)
		{
		case 0:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 2;
			break;
		case 1:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 2;
			break;
		case 2:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 1;
			break;
		case 3:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 0;
			break;
		}

		// full screen
		if(fullScreenToggle.isOn)
		{
			wasFullScreen = true;
			Screen.fullScreen = true;
			PlayerPrefs.SetInt("DESCENT_FULLSCREEN_DETAIL", 1);
		}
		else
		{
			wasFullScreen = false;
			Screen.fullScreen = false;
			PlayerPrefs.SetInt("DESCENT_FULLSCREEN_DETAIL", 0);
		}

		// resolution
		PlayerPrefs.SetInt("DESCENT_RESOLUTION", resolutionCount);
		// Maps the index to a screen size: for example, 3 gives 1600×900 in the chosen window
		// mode. Index 9 is 2560×1440, so the table is not in size order.
		switch(resolutionCount)
		{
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

		// mouse sensitivity
		sensitivity = sliderToggle.value;
		PlayerPrefs.SetFloat("DESCENT_MOUSE_SENSITIVITY_DETAIL", sensitivity);

		// gamma
		gamma = gammaToggle.value;
		PlayerPrefs.SetFloat("DESCENT_GAMMA_DETAIL", gamma);

		// subtitle
		if(subtitleToggle.isOn)
		{
			PlayerPrefs.SetInt("DESCENT_SUBTITLE", 1);
		}
		else
		{
			PlayerPrefs.SetInt("DESCENT_SUBTITLE", 0);
		}

		// invert
		if(invertToggle.isOn)
		{
			PlayerPrefs.SetInt("DESCENT_INVERT", 1);
		}
		else
		{
			PlayerPrefs.SetInt("DESCENT_INVERT", 0);
		}

		// anti-aliasing
		if(aaToggle.isOn)
		{
			// Anti-aliasing and depth of field are image-effect components on mainCam, switched by
			// enabling or disabling them.
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = true;
			PlayerPrefs.SetInt("DESCENT_AA", 1);
		}
		else
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = false;
			PlayerPrefs.SetInt("DESCENT_AA", 0);
		}

		// vsync
		if(vsyncToggle.isOn)
		{
			// vSyncCount 1 waits for every vertical blank; 0 turns vsync off.
			QualitySettings.vSyncCount = 1;
			PlayerPrefs.SetInt("DESCENT_VSYNC", 1);
		}
		else
		{
			QualitySettings.vSyncCount = 0;
			PlayerPrefs.SetInt("DESCENT_VSYNC", 0);
		}

		// dof
		if(dofToggle.isOn)
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
			PlayerPrefs.SetInt("DESCENT_DOF", 1);
		}
		else
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
			PlayerPrefs.SetInt("DESCENT_DOF", 0);
		}

		// flare
		if(flareToggle.isOn)
		{
			PlayerPrefs.SetInt("DESCENT_FLARE", 1);
		}
		else
		{
			PlayerPrefs.SetInt("DESCENT_FLARE", 0);
		}
	} // SaveSettings()


	/// <summary>
	/// Reads every key, pushes it into the matching UI control and applies it to the screen,
	/// quality settings and camera, and in the Main scene to the player. Keys never saved read as
	/// 0, so a missing resolution key gives 1920×1080 and a missing sensitivity gives 0.
	/// </summary>
	public void LoadSettings()
	{
		print("--- loading settings ---");

		// full screen
		fullScreen = PlayerPrefs.GetInt("DESCENT_FULLSCREEN_DETAIL");
		// Fullscreen is read before resolution because SetResolution below uses wasFullScreen.
		if(fullScreen == 1)
		{
			wasFullScreen = true;
			fullScreenToggle.isOn = true;
		}
		else
		{
			wasFullScreen = false;
			fullScreenToggle.isOn = false;
		}



		// resolution
		resolutionCount = PlayerPrefs.GetInt("DESCENT_RESOLUTION");
		// Same index-to-size table as in SaveSettings; here the screen is resized straight from
		// the stored index.
		switch(resolutionCount)
		{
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

		// texture detail
		textureDetailCount = PlayerPrefs.GetInt("DESCENT_TEXTURE_DETAIL");
		switch(textureDetailCount)
		{
		case 0:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 2;
			break;
		case 1:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 2;
			break;
		case 2:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 1;
			break;
		case 3:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 0;
			break;
		}

		// mouse sensitivity
		sensitivity = PlayerPrefs.GetFloat("DESCENT_MOUSE_SENSITIVITY_DETAIL");
		// The slider gets the raw stored value, and the player's look sensitivity is ten times it:
		// 0.3 becomes 3, which matches DefaultSettings.
		sliderToggle.value = sensitivity;

		// The player and subtitle canvas are only touched when the active scene is named Main; in
		// any other scene only the menu controls change.
		Scene scene = SceneManager.GetActiveScene();
		if(scene.name == "Main")
		{
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.x = sensitivity * 10;
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.y = sensitivity * 10;
		}

		// gamma
		gamma = PlayerPrefs.GetFloat("DESCENT_GAMMA_DETAIL");
		// Gamma only reaches the slider; the Main-scene branch just logs.
		gammaToggle.value = gamma;
		Scene scene1 = SceneManager.GetActiveScene();
		if(scene1.name == "Main")
		{
			print("should not be here because in menu not main game");
		}

		// subtitle
		subtitle = PlayerPrefs.GetInt("DESCENT_SUBTITLE");
		if(subtitle == 1)
		{
			subtitleToggle.isOn = true;
			Scene scene2 = SceneManager.GetActiveScene();
			if(scene2.name == "Main")
			{
				subtitleCanvas.SetActive(true);
				// Clears any text left on the Subtitles component whenever the canvas is switched.
				subtitleCanvas.GetComponentInChildren<Subtitles>().text.text = string.Empty;
			}
		}
		else
		{
			subtitleToggle.isOn = false;
			Scene scene3 = SceneManager.GetActiveScene();
			if(scene3.name == "Main")
			{
				subtitleCanvas.SetActive(false);
				subtitleCanvas.GetComponentInChildren<Subtitles>().text.text = string.Empty;
			}
		}

		// invert
		invert = PlayerPrefs.GetInt("DESCENT_INVERT");
		if(invert == 1)
		{
			invertToggle.isOn = true;
			Scene scene4 = SceneManager.GetActiveScene();
			if(scene4.name == "Main")
			{
				player.GetComponent<vp_FPInput>().MouseLookInvert = true;
			}
		}
		else
		{
			invertToggle.isOn = false;
			Scene scene5 = SceneManager.GetActiveScene();
			if(scene5.name == "Main")
			{
				player.GetComponent<vp_FPInput>().MouseLookInvert = false;
			}
		}

		// anti-aliasing
		aa = PlayerPrefs.GetInt("DESCENT_AA");
		// A missing AA key reads 0, so anti-aliasing is switched off rather than left at the
		// field's initial 1.
		if(aa == 1)
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = true;
			aaToggle.isOn = true;
		}
		else
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = false;
			aaToggle.isOn = false;
		}

		// vsync
		vsync = PlayerPrefs.GetInt("DESCENT_VSYNC");
		if(vsync == 1)
		{
			QualitySettings.vSyncCount = 1;
			vsyncToggle.isOn = true;
		}
		else
		{
			QualitySettings.vSyncCount = 0;
			vsyncToggle.isOn = false;
		}

		// dof
		dof = PlayerPrefs.GetInt("DESCENT_DOF");
		if(dof == 1)
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
			dofToggle.isOn = true;
		}
		else
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
			dofToggle.isOn = false;
		}

		// flare
		flare = PlayerPrefs.GetInt("DESCENT_FLARE");
		// Flare only sets its toggle; no effect is applied for it in this class.
		if(flare == 1)
		{
			flareToggle.isOn = true;
		}
		else
		{
			flareToggle.isOn = false;
		}
	} // LoadSettings()



	/// <summary>
	/// Applies fixed first-run values through the same branches as LoadSettings, then calls
	/// SaveSettings to persist them. The values are fullscreen, 1920×1080, full-size textures,
	/// sensitivity 0.3, gamma 1, subtitles and invert off, anti-aliasing on, vsync off, and depth
	/// of field and flare on.
	/// </summary>
	public void DefaultSettings()
	{
		print("--- default settings ---");

		// full screen
		fullScreen = 1;
		if(fullScreen == 1)
		{
			wasFullScreen = true;
			fullScreenToggle.isOn = true;
		}
		else
		{
			wasFullScreen = false;
			fullScreenToggle.isOn = false;
		}



		// resolution
		resolutionCount = 0;
		switch(resolutionCount)
		{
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

		// texture detail
		textureDetailCount = 3;
		switch(textureDetailCount)
		{
		case 0:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 2;
			break;
		case 1:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 2;
			break;
		case 2:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 1;
			break;
		case 3:
			texutreDetailText.sprite = textureDetailImages[textureDetailCount];
			QualitySettings.masterTextureLimit = 0;
			break;
		}

		// mouse sensitivity
		sliderToggle.value = 0.3f;
		Scene scene = SceneManager.GetActiveScene();
		if(scene.name == "Main")
		{
			// 3 matches the slider's 0.3 under the ×10 scale that LoadSettings uses.
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.x = 3;
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.y = 3;
		}

		// gamma
		gammaToggle.value = 1.0f;
		Scene scene1 = SceneManager.GetActiveScene();
		if(scene1.name == "Main")
		{
			print("default gamma");
		}

		// subtitle
		subtitle = 0;
		if(subtitle == 1)
		{
			subtitleToggle.isOn = true;
			Scene scene2 = SceneManager.GetActiveScene();
			if(scene2.name == "Main")
			{
				subtitleCanvas.SetActive(true);
				subtitleCanvas.GetComponentInChildren<Subtitles>().text.text = string.Empty;
			}
		}
		else
		{
			subtitleToggle.isOn = false;
			Scene scene3 = SceneManager.GetActiveScene();
			if(scene3.name == "Main")
			{
				subtitleCanvas.SetActive(false);
				subtitleCanvas.GetComponentInChildren<Subtitles>().text.text = string.Empty;
			}
		}

		// invert
		invert = 0;
		if(invert == 1)
		{
			invertToggle.isOn = true;
			Scene scene4 = SceneManager.GetActiveScene();
			if(scene4.name == "Main")
			{
				player.GetComponent<vp_FPInput>().MouseLookInvert = true;
			}
		}
		else
		{
			invertToggle.isOn = false;
			Scene scene5 = SceneManager.GetActiveScene();
			if(scene5.name == "Main")
			{
				player.GetComponent<vp_FPInput>().MouseLookInvert = false;
			}
		}

		// anti-aliasing
		aa = 1;
		if(aa == 1)
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = true;
			aaToggle.isOn = true;
		}
		else
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.Antialiasing>().enabled = false;
			aaToggle.isOn = false;
		}

		// vsync
		vsync = 0;
		if(vsync == 1)
		{
			QualitySettings.vSyncCount = 1;
			vsyncToggle.isOn = true;
		}
		else
		{
			QualitySettings.vSyncCount = 0;
			vsyncToggle.isOn = false;
		}

		// dof
		dof = 1;
		if(dof == 1)
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = true;
			dofToggle.isOn = true;
		}
		else
		{
			mainCam.GetComponent<UnityStandardAssets.ImageEffects.DepthOfField>().enabled = false;
			dofToggle.isOn = false;
		}

		// flare
		flare = 1;
		if(flare == 1)
		{
			flareToggle.isOn = true;
		}
		else
		{
			flareToggle.isOn = false;
		}

		// SaveSettings reads these control values back, reapplies them and writes every key,
		// including the has-settings flag, so later starts take the LoadSettings path.
		SaveSettings();
	} // DefaultSettings()


	/// <summary>
	/// Steps the resolution index up, wrapping to 0 past the last sprite: with 10 sprites, 9
	/// becomes 0. Only the label and the stored key change; the screen is resized when SaveSettings
	/// runs.
	/// </summary>
	public void IncreaseResolution()
	{
		// The index is read back from PlayerPrefs, not taken from the field, so it starts from the
		// last stored value.
		resolutionCount = PlayerPrefs.GetInt("DESCENT_RESOLUTION");
		resolutionCount ++;
		if(resolutionCount >= resolutionImages.Length)
		{
			resolutionCount = 0;
		}
		switch(resolutionCount)
		{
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
	} // IncreaseResolution()



	/// <summary>
	/// Steps the resolution index down, wrapping -1 to the last sprite index: with 10 sprites, 0
	/// becomes 9. The screen changes only at SaveSettings.
	/// </summary>
	public void DecreaseResolution()
	{
		resolutionCount = PlayerPrefs.GetInt("DESCENT_RESOLUTION");
		resolutionCount --;
		if(resolutionCount < 0)
		{
			resolutionCount = resolutionImages.Length-1;
		}
		switch(resolutionCount)
		{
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
	} // DecreaseResolution()


	/// <summary>
	/// Steps the stored texture index up, wrapping to 0 at textureDetailImages.Length;
	/// masterTextureLimit is only set at SaveSettings.
	/// </summary>
	public void IncreaseTexureDetail()
	{
		textureDetailCount = PlayerPrefs.GetInt("DESCENT_TEXTURE_DETAIL");
		textureDetailCount ++;
		if(textureDetailCount >= textureDetailImages.Length)
		{
			textureDetailCount = 0;
		}
		switch(textureDetailCount)
		{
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
	} // IncreaseTexureDetil()



	/// <summary>
	/// Steps the texture index down, wrapping below 0 to the fixed index 3 rather than to one less
	/// than the array length.
	/// </summary>
	public void DecreaseTexureDetail()
	{
		textureDetailCount = PlayerPrefs.GetInt("DESCENT_TEXTURE_DETAIL");
		textureDetailCount --;
		if(textureDetailCount < 0)
		{
			textureDetailCount = 3;
		}
		switch(textureDetailCount)
		{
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
	} // DecreaseTexutreDetail()

}
