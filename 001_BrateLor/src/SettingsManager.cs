/*
 * Applies, persists and restores graphics and mouse settings through PlayerPrefs, and mirrors each
 * one in its UI control. Shortly after Start, FixedUpdate chooses either fixed defaults (when
 * nothing is stored) or the stored values. DefaultSettings ends by calling SaveSettings, which
 * reads the UI controls back, applies them and marks settings as stored. The arrow methods only
 * step the stored resolution and texture indices and their preview sprites; the screen and
 * textures change when SaveSettings runs. Resolution and texture detail are indices into the same
 * fixed tables, which are repeated in the save, load and default paths.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityEngine.SceneManagement;

public class SettingsManager : MonoBehaviour {

	public Camera mainCam;

	/// <summary>
	/// Read from INITIATE_HAS_SETTINGS in Start. FixedUpdate uses it to choose between default and
	/// stored values.
	/// </summary>
	public int hasSettings; 
	//0 == no 1 == yes


	[Header("Resolution Settings")]
	private bool wasFullScreen; 
	/// <summary>
	/// Its length is the wrap point for IncreaseResolution and DecreaseResolution.
	/// </summary>
	public Sprite[] resolutionImages;
	public Image resolutionText;
	/// <summary>
	/// Index 0–9 into resolutionImages and into the resolution table of SaveSettings and
	/// LoadSettings. A value outside 0–9 matches no case, so the screen is left unchanged.
	/// </summary>
	public int resolutionCount;
	/// <summary>
	/// Its length is the wrap point for IncreaseTexureDetail only; DecreaseTexureDetail wraps to
	/// the fixed index 3.
	/// </summary>
	public Sprite[] textureDetailImages;
	public Image texutreDetailText;
	/// <summary>
	/// Index 0–3. Indices 0 and 1 both give masterTextureLimit 2, index 2 gives 1 and index 3 gives
	/// 0 (full-size textures).
	/// </summary>
	public int textureDetailCount;
	public Toggle fullScreenToggle;
	private int fullScreen; 
	//0 == false 1 == true

	[Header("Extra Settings")]
	private float sensitivity = 0.4f;
	public Slider sliderToggle;
	public Toggle invertToggle;
	private int invert;
	//0== false 1== true
	public Toggle bloomToggle;
	private int bloom;
	//0  == false 1 == true
	public Toggle aaToggle;
	private int aa = 1;
	public Toggle dofToggle;
	private int dof;
	//0 == false 1 == true
	public Toggle vsyncToggle;
	private int vsync;
	//0 == false 1 == true
	public Toggle flareToggle;
	private int flare;
	//0 == false 1== true

	public GameObject player;
	public bool doOnce;
	/// <summary>
	/// FixedUpdate counts this down by the fixed step. At a 0.02 s step, settings are applied after
	/// about ten steps.
	/// </summary>
	public float waitTimer = .2f;

	// Use this for initialization
	void Start () {
		// The quality level is set before any setting is applied. The texture limit and vsync
		// values set later by LoadSettings or DefaultSettings therefore override those of level 2.
		QualitySettings.SetQualityLevel(2);
		if(mainCam == null){
			try{
				// If no object named FPSCamera exists, Find returns null and GetComponent throws.
				// The catch only logs this, and mainCam stays null.
				mainCam = GameObject.Find("FPSCamera").GetComponent<Camera>();
			} catch{
				print("cant find main cam");
			}
		}
		sliderToggle.value = 0.4f;
		// GetInt returns 0 for a key that was never written, so a first run takes the default
		// path.
		hasSettings = PlayerPrefs.GetInt("INITIATE_HAS_SETTINGS");
		
	}

	void FixedUpdate(){
		if(doOnce == false){
			// Settings are applied once, after waitTimer has run down in fixed steps, not in
			// Start. After that, doOnce blocks any further application.
			if(waitTimer <= 0){
				if(hasSettings == 0){
					DefaultSettings();	
				} else {
					LoadSettings();
				}
				doOnce = true;
			} else {
				waitTimer -= Time.fixedDeltaTime;
			}
		}
	}

	#region Setting 
	public void SaveSettings(){
		print("--- saving settings ---");
		// Marks that settings exist, so the next start calls LoadSettings instead of
		// DefaultSettings.
		PlayerPrefs.SetInt("INITIATE_HAS_SETTINGS",1);
		
		// The index is stored before it is applied, so a value with no matching case is still
		// kept.
		PlayerPrefs.SetInt("INITIATE_TEXTURE_DETAIL", textureDetailCount);
		// Example: count 2 shows image 2 and sets masterTextureLimit 1, which loads textures at
		// half size.
		switch(textureDetailCount){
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

		// wasFullScreen is set before the resolution switch because every SetResolution call
		// passes it as the fullscreen flag.
		if(fullScreenToggle.isOn){
			wasFullScreen = true;
			Screen.fullScreen = true;
			PlayerPrefs.SetInt("INITIATE_FULLSCREEN_DETAIL",1); 
		} else {
			wasFullScreen = false;
			Screen.fullScreen = false;
			PlayerPrefs.SetInt("INITIATE_FULLSCREEN_DETAIL",0); 
		}
		// Example: index 4 requests 1360×768 in the chosen screen mode.
		PlayerPrefs.SetInt("INITIATE_RESOLUTION",resolutionCount);
		switch(resolutionCount){
			case 0:
				resolutionText.sprite = resolutionImages[resolutionCount];
				Screen.SetResolution(1920,1080, wasFullScreen);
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
				Screen.SetResolution(1024,768, wasFullScreen);
				break; 
			case 9: 
				resolutionText.sprite = resolutionImages[resolutionCount];
				Screen.SetResolution(2560,1440, wasFullScreen);
				break;
		}
		// The value is taken from the slider rather than the field, so the slider's last position
		// is what gets saved.
		sensitivity = sliderToggle.value;
		PlayerPrefs.SetFloat("INITIATE_MOUSE_SENSITIVITY_DETAIL",sensitivity);
		// Look sensitivity and invert reach the player only in the House scene, where player needs
		// a vp_FPInput; in any other scene the values are only stored.
		if(SceneManager.GetActiveScene().name == "House"){
			// The same scaled value goes to both axes, so a slider value of 0.4 gives 4 on x and
			// y.
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.x = (sensitivity*10);
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.y = (sensitivity*10);
		}
		if(invertToggle.isOn){
			PlayerPrefs.SetInt("INITIATE_INVERT",1);
			if(SceneManager.GetActiveScene().name == "House"){
				player.GetComponent<vp_FPInput>().MouseLookInvert = true;
			}
		} else {
			PlayerPrefs.SetInt("INITIATE_INVERT",0);
			if(SceneManager.GetActiveScene().name == "House"){
				player.GetComponent<vp_FPInput>().MouseLookInvert = false;
			}
		}
		// mainCam needs Antialiasing and DepthOfField components, because both branches of each
		// check set enabled on them.
		if(aaToggle.isOn){
			mainCam.GetComponent<Antialiasing>().enabled = true;
			PlayerPrefs.SetInt("INITIATE_AA",1);
		} else {
			mainCam.GetComponent<Antialiasing>().enabled = false;
			PlayerPrefs.SetInt("INITIATE_AA",0);
		}
		if(vsyncToggle.isOn){
			QualitySettings.vSyncCount = 1;
			PlayerPrefs.SetInt("INITIATE_VSYNC",1);
		} else {
			QualitySettings.vSyncCount = 0;
			PlayerPrefs.SetInt("INITIATE_VSYNC",0);
		}
		if(dofToggle.isOn){
			mainCam.GetComponent<DepthOfField>().enabled = true;
			PlayerPrefs.SetInt("INITIATE_DOF",1);
		} else {
			mainCam.GetComponent<DepthOfField>().enabled = false;
			PlayerPrefs.SetInt("INITIATE_DOF",0);
		}
		// The flare choice is only stored and shown on its toggle; this class applies no flare
		// effect.
		if(flareToggle.isOn){
			PlayerPrefs.SetInt("INITIATE_FLARE",1);
		} else {
			PlayerPrefs.SetInt("INITIATE_FLARE",0);
		}
	}

	public void LoadSettings(){
		print("--- loading settings ---");
		// Fullscreen is read first so that the resolution switch below can pass it to
		// SetResolution.
		fullScreen = PlayerPrefs.GetInt("INITIATE_FULLSCREEN_DETAIL");
		if(fullScreen == 1){
			wasFullScreen = true;
			fullScreenToggle.isOn = true;
		} else {
			wasFullScreen = false;
			fullScreenToggle.isOn = false;
		}
		// If settings are marked as stored but a key is missing, it reads as 0. That gives
		// 1920×1080, quarter-size textures and, for the float below, a sensitivity of 0.
		resolutionCount = PlayerPrefs.GetInt("INITIATE_RESOLUTION");
		switch(resolutionCount){
			case 0:
				resolutionText.sprite = resolutionImages[resolutionCount];
				Screen.SetResolution(1920,1080, wasFullScreen);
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
				Screen.SetResolution(1024,768, wasFullScreen);
				break; 
			case 9: 
				resolutionText.sprite = resolutionImages[resolutionCount];
				Screen.SetResolution(2560,1440, wasFullScreen);
				break;
		}
		textureDetailCount = PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL");
		switch(textureDetailCount){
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
		sensitivity = PlayerPrefs.GetFloat("INITIATE_MOUSE_SENSITIVITY_DETAIL");
		// The slider and toggles are set to the loaded values so that a later SaveSettings, which
		// reads them, writes the same values back.
		sliderToggle.value = sensitivity;
		if(SceneManager.GetActiveScene().name == "House"){
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.x = (sensitivity*10);
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.y = (sensitivity*10);
		}
		invert = PlayerPrefs.GetInt("INITIATE_INVERT");
		if(invert == 1){
			invertToggle.isOn = true;
			if(SceneManager.GetActiveScene().name == "House"){
				player.GetComponent<vp_FPInput>().MouseLookInvert = true;
			}
		} else {
			invertToggle.isOn = false;
			if(SceneManager.GetActiveScene().name == "House"){
				player.GetComponent<vp_FPInput>().MouseLookInvert = false;
			}
		}
		// A missing AA key reads as 0 and turns antialiasing off, even though the field starts at
		// 1.
		aa = PlayerPrefs.GetInt("INITIATE_AA");
		if(aa == 1){
			mainCam.GetComponent<Antialiasing>().enabled = true;
			aaToggle.isOn = true;
		} else {
			mainCam.GetComponent<Antialiasing>().enabled = false;
			aaToggle.isOn = false;
		}
		vsync = PlayerPrefs.GetInt("INITIATE_VSYNC");
		if(vsync == 1){
			QualitySettings.vSyncCount = 1;
			vsyncToggle.isOn = true;
		} else {
			QualitySettings.vSyncCount = 0;
			vsyncToggle.isOn = false;
		}
		dof = PlayerPrefs.GetInt("INITIATE_DOF");
		if(dof == 1){
			mainCam.GetComponent<DepthOfField>().enabled = true;
			dofToggle.isOn = true;
		} else {
			mainCam.GetComponent<DepthOfField>().enabled = false;
			dofToggle.isOn = false;
		}
		flare = PlayerPrefs.GetInt("INITIATE_FLARE");
		if(flare == 1){
			flareToggle.isOn = true;
		} else {
			flareToggle.isOn = false;
		}
	}
	public void DefaultSettings(){
		print("--- default settings ---");
		// The defaults are fixed: fullscreen, index 0 (1920×1080), index 3 (full textures), a 0.3
		// slider, no invert, AA, DOF and flare on, and vsync off.
		fullScreen = 1;
		if(fullScreen == 1){
			wasFullScreen = true;
			fullScreenToggle.isOn = true;
		} else {
			wasFullScreen = false;
			fullScreenToggle.isOn = false;
		}
		resolutionCount = 0;
		switch(resolutionCount){
			case 0:
				resolutionText.sprite = resolutionImages[resolutionCount];
				Screen.SetResolution(1920,1080, wasFullScreen);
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
				Screen.SetResolution(1024,768, wasFullScreen);
				break; 
			case 9: 
				resolutionText.sprite = resolutionImages[resolutionCount];
				Screen.SetResolution(2560,1440, wasFullScreen);
				break;
		}
		textureDetailCount = 3;
		switch(textureDetailCount){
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
		// The slider value 0.3 matches the sensitivity of 3 set directly below (0.3 × 10).
		sliderToggle.value = 0.3f;
		if(SceneManager.GetActiveScene().name == "House"){
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.x = 3;
			player.GetComponent<vp_FPInput>().MouseLookSensitivity.y = 3;
		}
		invert = 0;
		if(invert == 1){
			invertToggle.isOn = true;
			if(SceneManager.GetActiveScene().name == "House"){
				player.GetComponent<vp_FPInput>().MouseLookInvert = true;
			}
		} else {
			invertToggle.isOn = false;
			if(SceneManager.GetActiveScene().name == "House"){
				player.GetComponent<vp_FPInput>().MouseLookInvert = false;
			}
		}
		aa = 1;
		if(aa == 1){
			mainCam.GetComponent<Antialiasing>().enabled = true;
			aaToggle.isOn = true;
		} else {
			mainCam.GetComponent<Antialiasing>().enabled = false;
			aaToggle.isOn = false;
		}
		vsync = 0;
		if(vsync == 1){
			QualitySettings.vSyncCount = 1;
			vsyncToggle.isOn = true;
		} else {
			QualitySettings.vSyncCount = 0;
			vsyncToggle.isOn = false;
		}
		dof = 1;
		if(dof == 1){
			mainCam.GetComponent<DepthOfField>().enabled = true;
			dofToggle.isOn = true;
		} else {
			mainCam.GetComponent<DepthOfField>().enabled = false;
			dofToggle.isOn = false;
		}
		flare = 1;
		if(flare == 1){
			flareToggle.isOn = true;
		} else {
			flareToggle.isOn = false;
		}
		// SaveSettings reads back the toggles and slider just set, so the defaults are persisted
		// and INITIATE_HAS_SETTINGS is set. Later starts therefore load them, and resolution and
		// quality are applied a second time.
		SaveSettings();
	}
	#endregion

	public void IncreaseResolution(){
		// The index is read from PlayerPrefs, not the field, so it steps from the last stored
		// value. Example with ten images: 9 becomes 10, which wraps to 0.
		resolutionCount = PlayerPrefs.GetInt("INITIATE_RESOLUTION");
		resolutionCount++;
		if(resolutionCount >= resolutionImages.Length){
			resolutionCount = 0;
		}
		// Only the preview sprite changes here; the screen keeps its resolution until SaveSettings
		// applies the index.
		switch(resolutionCount){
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
		// The new index is written immediately, so a later LoadSettings applies it even if
		// SaveSettings is never called.
		PlayerPrefs.SetInt("INITIATE_RESOLUTION",resolutionCount);
	}
	public void DecreaseResolution(){
		resolutionCount = PlayerPrefs.GetInt("INITIATE_RESOLUTION");
		// Stepping below 0 wraps to the last image; for example, 0 becomes resolutionImages.Length
		// - 1.
		resolutionCount--;
		if(resolutionCount < 0){
			resolutionCount = resolutionImages.Length-1;
		}
		switch(resolutionCount){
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
		PlayerPrefs.SetInt("INITIATE_RESOLUTION",resolutionCount);
	}
	public void IncreaseTexureDetail(){
		// Like the resolution arrows, this reads and writes the stored index directly and changes
		// only the preview sprite; masterTextureLimit changes when SaveSettings runs.
		textureDetailCount = PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL");
		textureDetailCount++;
		// The index wraps on the image count; with four images, 3 steps to 0.
		if(textureDetailCount >= textureDetailImages.Length){
			textureDetailCount = 0;
		}
		switch(textureDetailCount){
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
		PlayerPrefs.SetInt("INITIATE_TEXTURE_DETAIL",textureDetailCount);
	}
	public void DecreaseTexureDetail(){
		textureDetailCount = PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL");
		textureDetailCount--;
		// Below 0 the index wraps to the fixed value 3, not to the image count.
		if(textureDetailCount < 0){
			textureDetailCount = 3;
		}
		switch(textureDetailCount){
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
		PlayerPrefs.SetInt("INITIATE_TEXTURE_DETAIL",textureDetailCount);
	}
}
