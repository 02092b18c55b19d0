/*
 * Hides the listed triggers at start when asked. On the player's first entry it starts the crate
 * door timer, turns those triggers on and disables itself.
 */
using UnityEngine;

public class DropCrate : MonoBehaviour {
	public DropCrateTimer dct;
	public GameObject[] triggersToTurnOn;
	public bool turnOffItemsAtStart = true;
	// Use this for initialization
	void Start () {
		if(turnOffItemsAtStart) {
			foreach(GameObject go in triggersToTurnOn)
				go.SetActive(false);
		}
	}
	
	public void OnTriggerEnter (Collider col) {
		if(col.name == "Player") {
			dct.doorStarted = true;
			
			foreach(GameObject go in triggersToTurnOn)
				go.SetActive(true);
				
			this.gameObject.SetActive(false);
		}
	}
	
}
