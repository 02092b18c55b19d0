/*
 * Trigger volume that plays its AudioSource and deactivates itself when the object named "Player"
 * enters. The two crash methods play optional extra sounds, and Load destroys the whole object.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class PlayAudioSource : MonoBehaviour {

	public AudioSource source;
	public AudioSource crash1Sound;
	public AudioSource crash2Sound;
	public float volume = 1;

	public void OnTriggerEnter (Collider col){
		if (col.name == "Player") {


			if(this.gameObject.name == "_T 14 Music Cave Statue"){
				try {
					GameObject.Find ("Unlocker").GetComponent<AchievementUnlocker> ().UnlockAchivementValue (16);
				} catch {
					print ("Cant find unlocked");
				}
			}

			// A sound already in progress is not restarted.
			if (!source.isPlaying) {
				source.volume = volume;
				source.Play ();
			}

			this.gameObject.SetActive (false);
		}
	}



	public void Load(){
		Destroy (this.gameObject);
	}

	public void PlayBangSoundFromAnimator(){
		if (crash1Sound != null) {
			crash1Sound.Play ();
		}
	}

	public void PlayBangSound2FromAnimator(){
		if (crash2Sound != null) {
			crash2Sound.Play ();
		}
	}

}
