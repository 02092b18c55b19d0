/*
 * Plays a movie on this object's renderer, or shows the development panel in the "Development"
 * scene. FixedUpdate counts timer down, then fades out and counts changeTimer down before loading
 * "Company" from Development or "Main Menu" otherwise.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class PlayCutscene : MonoBehaviour {

	public FadeInOut fader;
	public bool changeScene;
	public MovieTexture movTexture;
	public float timer = 7;
	public float changeTimer = 1.5f;



	void Awake(){
		if (SceneManager.GetActiveScene ().name == "Development") {
			try {
				GameObject.Find ("Development Panel").SetActive (true);
			} catch {
			}
		} else {
			GetComponent<Renderer> ().material.mainTexture = movTexture;
			movTexture.Play ();
			try {
				GameObject.Find ("Development Panel").SetActive (false);
			} catch {
			}

		}
	}

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		// With the defaults 7 and 1.5, the load happens about 8.5 seconds in.
		if (timer <= 0) {
			fader.fadeAmount = 0.6f;
			fader.fadeOut = true;
			changeScene = true;
		} else {
			timer -= Time.fixedDeltaTime;
		}

		if(changeScene){
			if (changeTimer <= 0) {
				if (SceneManager.GetActiveScene ().name == "Development") {
					SceneManager.LoadScene ("Company");
				}else{
					SceneManager.LoadScene ("Main Menu");
				}
			} else {
				changeTimer -= Time.fixedDeltaTime;
			}	
		}
	}

}
