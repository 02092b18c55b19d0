/*
 * When the object named Player enters, it activates every object in triggersToTurnOn and
 * deactivates itself; turnOffItemsAtStart hides them all in Start until then.
 */
using UnityEngine;

public class I2TurnOnOtherTrigger : MonoBehaviour
{
	public GameObject[] triggersToTurnOn;

	public float timer = 0.5f;
	public bool started = true;
	public bool complete;

	public bool turnOffItemsAtStart;

	void Start(){
		if (turnOffItemsAtStart == true) {
			for (int i = 0; i < triggersToTurnOn.Length; i++) {
				triggersToTurnOn [i].SetActive (false);
			}
		}
	}

	public void OnTriggerEnter(Collider col){
		if (col.name == "Player") {
			for (int i = 0; i < triggersToTurnOn.Length; i++) {
				triggersToTurnOn [i].SetActive (true);
			}
			gameObject.SetActive (false);
		}
	}
}
