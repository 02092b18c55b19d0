/*
 * Drives the flashlight animator and its sounds; when onAtStart is set, the flashlight starts lit
 * and globals.hasFlashlight is marked.
 */
using UnityEngine;

public class Flashlight : MonoBehaviour {
	
	public Globals globals;
	public bool onAtStart;	
	public AudioSource click, flicker;
	
	// Use this for initialization
	void Start () {
		if(onAtStart) {
			gameObject.GetComponent<Animator>().SetBool("On",true);
			globals.hasFlashlight = true;
		}
	}
	
	public void FlahlightOnOffSound () {
		click.Play();
	}
	
	public void FlashlightFlickerSound () {
		// Avoids restarting the flicker clip while it is still playing.
		if(!flicker.isPlaying)
			flicker.Play();
	}
	
	public void FlashLightOn () {
		// Flicker is cleared before On is set.
		gameObject.GetComponent<Animator>().SetBool("Flicker",false);
		gameObject.GetComponent<Animator>().SetBool("On",true);
	}
}
