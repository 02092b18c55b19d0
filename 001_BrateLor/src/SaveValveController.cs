/*
 * Stores a valve's placed and turned state in PlayerPrefs and restores it on load. Start first
 * resets the valve to its missing state, so Load must run after Start or Start will undo what Load
 * restored.
 */
using UnityEngine;

public class SaveValveController : MonoBehaviour {


	public ValveController vc;

	// Use this for initialization
	void Start () {
		vc = GameObject.Find("Valve Controller").GetComponent<ValveController>();
		vc.placedValve.SetActive(false);
		vc.missingValve.SetActive(true);
	}

	public void Save() {
		// Both keys are cleared first. A valve that was not turned therefore leaves the turned key
		// absent, and Load reads an absent key as 0.
		PlayerPrefs.DeleteKey("INITIATE_VALVE_CONTROLLER_VALVE_PLACED");
		PlayerPrefs.DeleteKey("INITIATE_VALVE_CONTROLLER_VALVE_TURNED");
		try{
			if(vc.placedValve.activeInHierarchy){
				PlayerPrefs.SetInt("INITIATE_VALVE_CONTROLLER_VALVE_PLACED",1);
			} else {	
				PlayerPrefs.SetInt("INITIATE_VALVE_CONTROLLER_VALVE_PLACED",0);
			}	
		} catch {
			print("Error valve controller 1");
		}try{
			if(vc.hasTurned){
				PlayerPrefs.SetInt("INITIATE_VALVE_CONTROLLER_VALVE_TURNED",1);
			}
		}catch {
			print("Error valve controller 2");
		}
	}
	public void Load() {
		// Nothing is restored unless other code has set this flag to 1.
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1){
			int theScore = 0;
			theScore = PlayerPrefs.GetInt("INITIATE_VALVE_CONTROLLER_VALVE_PLACED");
			if(theScore == 1){
				// valve has been placed
				vc.missingValve.SetActive(false);
				vc.placedValve.SetActive(true);
			}
			theScore = PlayerPrefs.GetInt("INITIATE_VALVE_CONTROLLER_VALVE_TURNED");
			if(theScore == 1){
				// valve controller has been turned
				Destroy(vc.gameObject.GetComponentInChildren<TurnValve>());
				Destroy(vc.colliders);
				Destroy(vc.water);
			}
		}
	}

}
