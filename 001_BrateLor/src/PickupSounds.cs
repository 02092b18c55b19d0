/*
 * Plays one of four assigned pickup clips through a single AudioSource, chosen by a name string.
 */
using UnityEngine;

public class PickupSounds : MonoBehaviour {
	public AudioSource source;

	public AudioClip keySound;
	public AudioClip noteSound;
	public AudioClip generalSound;
	public AudioClip bottleSound;

	void Start () {
		// Falls back to an AudioSource on the same object when none is assigned.
		if(source == null){
			try{
				source = this.gameObject.GetComponent<AudioSource>();
			}catch{
				print ("no audio source on " + this.gameObject.name);
			}
		}
		
	}

	public void PlayPickupSound(string name){
		// Each case swaps the clip and restarts the source; unknown names do nothing.
		switch (name) {
		case "Key":
			source.clip = keySound;
			source.Play ();
			break;
		case "Note":
			source.clip = noteSound;
			source.Play ();
			break;
		case "Bottle":
			source.clip = bottleSound;
			source.Play ();
			break;
		case "General":
			source.clip = generalSound;
			source.Play ();
			break;
		default:
			break;
		}
	}
}
