/*
 * Freezes the first-person player while the intro cutscene runs, then restores control and removes
 * the cutscene objects. Start gathers the player components and sway scripts. When PlayerPrefs
 * shows the intro was already seen, Start calls PlayerIntroCutsceneEnd at once.
 * PlayerIntroCutsceneStart and PlayerIntroCutsceneEnd undo each other's player changes. End
 * destroys this object and the intro camera, so it can run only once.
 */
using UnityEngine;

public class IntroCutsceneController : MonoBehaviour {

	public GameObject l;
	public FadeInOut fader;
	public GameObject roomA;
	public CinemaDirector.CutsceneTrigger cutsceneTrigger;
	public CinemaDirector.Cutscene cutscene;
	public bool cutscenePlaying;
	public bool hasPlayed;

	// start camera node
	public GameObject startCameraNode;
	public GameObject IntroCamera;


    public vp_FPController playerController;
    public vp_FPInput playerInput;
	public vp_SimpleCrosshair playerCrossHair;
	public WeaponSwayScript flashlightSway; 
	public WeaponSwayScript uvLightSway; 
	public GameObject mainCamera;  

	// Use this for initialization
	void Start () {
		// The main camera's listener stays off until End turns on the listener of Camera.main.
		mainCamera.GetComponent<AudioListener>().enabled = false;

        if (playerController == null)
        {
            try
            {
                playerController = GameObject.Find("Player").GetComponent<vp_FPController>();
            }
            catch
            {
                print("no player controller found on "+ this.gameObject.name);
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
                print("no player input found on "+ this.gameObject.name);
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
				print("no player input found on "+ this.gameObject.name);
			}
		}
			
		flashlightSway = GameObject.Find("PlayerFlashLight").GetComponent<WeaponSwayScript>();
		uvLightSway = GameObject.Find("UVLight").GetComponent<WeaponSwayScript>();
		roomA.SetActive (true);

		// GetInt returns 0 when the key is absent, so on a first run the intro is not skipped.
		int temp = PlayerPrefs.GetInt("INITIATE_PLAYED_INTRO_CUTSCENE"); // check if played the intro already in a previous game
		if (temp == 1) {
			PlayerIntroCutsceneEnd(); // dont play the int cutscene again if the playser has already seen it yeah
		}
	}

	public void PlayerIntroCutsceneStart () {

		GameObject.Find ("FPSCamera").GetComponent<Camera> ().enabled = false;
        playerController.SetState("Freeze", true, false, false);
        playerInput.enabled = false;
		playerCrossHair.Hide = true;
		flashlightSway.enabled = false;
		uvLightSway.enabled = false;
		cutscenePlaying = true;
		hasPlayed = true;
	}

	public void PlayerIntroCutsceneEnd () {
		
		GameObject.Find ("FPSCamera").GetComponent<Camera> ().enabled = true;
		// Saved so that Start skips the intro on later runs.
		PlayerPrefs.SetInt("INITIATE_PLAYED_INTRO_CUTSCENE", 1);
        playerController.SetState("Freeze", false, false, false);
        playerInput.enabled = true;
		playerCrossHair.Hide = false;
		flashlightSway.enabled = true;
		uvLightSway.enabled = true;
		cutscenePlaying = false;

		fader.fadeAmount = 0.4f;

		Camera.main.GetComponent<AudioListener>().enabled = true;

		Destroy (l);
		cutscene.Stop();
		// Destroy is deferred to the end of the frame, so the depth is lowered first to make the
		// intro camera draw beneath other cameras until it is gone.
		IntroCamera.GetComponent<Camera>().depth = -2;
		// DestroyImmediate removes the cutscene components at once, unlike the deferred Destroy
		// calls around them.
		DestroyImmediate(cutscene);
		DestroyImmediate(cutsceneTrigger);
		Destroy (IntroCamera);
		Destroy (gameObject);
	}
}
