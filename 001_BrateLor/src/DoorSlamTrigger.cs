/*
 * When the player enters, this starts the baby cry, slams the door and disables itself, so it
 * fires only once.
 */
using UnityEngine;

public class DoorSlamTrigger : MonoBehaviour {

	public DoorSlam doorSlam;
	public BabyCry bc;
	public AudioSource jumpScare;

	void Start () {
	
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.name == "Player") {
			bc.started = true;
			doorSlam.SlamDoor();
			this.gameObject.SetActive(false);
		}
	}
}
