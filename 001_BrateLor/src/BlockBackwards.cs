/*
 * When the player enters this trigger, it enables the listed triggers, starts the door timer and
 * deactivates itself so it fires once.
 */
using UnityEngine;

public class BlockBackwards : MonoBehaviour {

	public OpenDoorTimer odt;
	public bool turnOffItemsAtStart;
	public GameObject[] triggersToTurnOn;
	public bool started = true;
	public bool complete;
	public float timer = 0.5f;

	// Use this for initialization
	void Start () {
		if (turnOffItemsAtStart) {
			foreach (GameObject g in triggersToTurnOn) {
				g.SetActive (false);
			}
		}
	}

	public void OnTriggerEnter(Collider col){
		if (col.name == "Player") {
			foreach (GameObject g in triggersToTurnOn) {
				g.SetActive (true);
			}
			odt.started = true;
			// Turning this object off stops further OnTriggerEnter calls, so re-entry cannot
			// restart the timer.
			gameObject.SetActive (false);
		}
	}

}
