/*
 * Start fetches this object's AudioSource and Animator, which OpenDoor needs to play the sound and
 * set the animator bool "DoorOpen".
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class PokerCabinetDoor : MonoBehaviour {
	public AudioSource source;
	public Animator anim;

	// Use this for initialization
	void Start () {
		source = this.gameObject.GetComponent<AudioSource> ();
		anim = this.gameObject.GetComponent<Animator> ();
	
	}
	public void OpenDoor () {
		source.Play ();
		anim.SetBool ("DoorOpen", true);
	}
}
