/*
 * Saves and restores the valve puzzle's state through PlayerPrefs. Start finds the object named
 * "Valve Controller" and shows the missing valve. Save stores a placed flag and a turned flag.
 * Load acts only when the saved-game flag is 1: it shows the placed valve, then destroys the child
 * TurnValve component, vc.colliders and vc.water.
 */
using UnityEngine;

public class I2SaveValveController : MonoBehaviour 
{
	/*
	REFERENCES:
		vc = valve controller
	*/

	public ValveController vc;



	void Start()
	{
		vc = GameObject.Find("Valve Controller").GetComponent<ValveController>();
		vc.placedValve.SetActive(false);
		vc.missingValve.SetActive(true);
	}


	public void Save()
	{
		PlayerPrefs.DeleteKey("INITIATE_VALVE_CONTROLLER_VALVE_PLACED");
		PlayerPrefs.DeleteKey("INITIATE_VALVE_CONTROLLER_VALVE_TURNED");

		try
		{
			if(vc.placedValve.activeInHierarchy)
				PlayerPrefs.SetInt("INITIATE_VALVE_CONTROLLER_VALVE_PLACED", 1);
			else
				PlayerPrefs.SetInt("INITIATE_VALVE_CONTROLLER_VALVE_PLACED", 0);
		}
		catch
		{
			print("Error valve controller 1");
		}
			

		try
		{
			// The turned key was deleted above and is written only when the valve has turned, so
			// Load reads an unturned valve as the missing-key default 0.
			if(vc.hasTurned)
				PlayerPrefs.SetInt("INITIATE_VALVE_CONTROLLER_VALVE_TURNED", 1);
		}
		catch
		{
			print("Error valve controller 2");
		}
	} // save()





	public void Load()
	{
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
		{
			int i = 0; // local integer reference

			i = PlayerPrefs.GetInt("INITIATE_VALVE_CONTROLLER_VALVE_PLACED");
			if(i == 1)
			{
				vc.missingValve.SetActive(false);
				vc.placedValve.SetActive(true);
			}

			i = PlayerPrefs.GetInt("INITIATE_VALVE_CONTROLLER_VALVE_TURNED");
			if(i == 1)
			{
				Destroy(vc.gameObject.GetComponentInChildren<TurnValve> ());
				Destroy(vc.colliders);
				Destroy(vc.water);
			}
		}
//		no saved game or new game so do nothing
	} // load()

} // saveValveController.cs
