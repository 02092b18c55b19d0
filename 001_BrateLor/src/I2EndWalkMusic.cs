/*
 * When the player enters this trigger, it starts the EndObjectTimer's final audio fade directly,
 * setting doOnce so the sources get gathered, then deactivates itself.
 */
using UnityEngine;

public class I2EndWalkMusic : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		
	}
	void OnTriggerEnter(Collider col){
		if (col.tag == "Player") {
			GameObject.Find ("EndObjectTimer").GetComponent<EndObjectTimer> ().finalStart = true;
			GameObject.Find ("EndObjectTimer").GetComponent<EndObjectTimer> ().doOnce = true;
			gameObject.SetActive (false);
		}
	}
}
