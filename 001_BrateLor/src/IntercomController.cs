/*
 * Sends an audio clip to every intercom's AudioSource, restarting each one with that clip. One
 * overload also plays through the player's handheld receiver when the inventory holds the
 * transmitter. The other overload plays through the outside intercom instead, when its flag asks
 * for it. Start caches the receiver and hides it.
 */
using UnityEngine;

public class IntercomController : MonoBehaviour {

	public bool shouldUseOutside;
	public GameObject[] intercoms;
	public GameObject outsideIntercom;

	public GameObject playerHandheldReceiver;
	public InventoryController ic;

	// Use this for initialization
	void Start () {
		ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();

		playerHandheldReceiver = GameObject.Find ("Player Handheld Receiver");

		playerHandheldReceiver.SetActive (false);
	}

	public void PlaySound(AudioClip _clip){
		foreach (GameObject item in intercoms) {
			item.GetComponent<AudioSource> ().clip = _clip;
			item.GetComponent<AudioSource> ().Play ();
		}

		if(ic.hasHandheldTransmitter){
			// GameObject.Find returns only active objects, so this needs the receiver to have been
			// made active again after Start hid it.
			GameObject.Find ("Player Handheld Receiver").GetComponent<AudioSource>().clip = _clip;
			GameObject.Find ("Player Handheld Receiver").GetComponent<AudioSource>().Play ();
		}
	}

	public void PlaySound(AudioClip _clip, bool _useOutside){
		foreach (GameObject item in intercoms) {
			item.GetComponent<AudioSource> ().clip = _clip;
			item.GetComponent<AudioSource> ().Play ();
		}

		if(_useOutside){
			outsideIntercom.GetComponent<AudioSource> ().clip = _clip;
			outsideIntercom.GetComponent<AudioSource> ().Play ();
		}
	}



}
