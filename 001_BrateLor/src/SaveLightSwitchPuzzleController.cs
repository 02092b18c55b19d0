/*
 * Saves and restores a LightSwitchPuzzleController's completion flag and six named switches
 * through PlayerPrefs. Start finds the controller by scene object name. Save deletes seven keys
 * and writes 1 only for flags that are true. Load, when INITIATE_HAS_SAVED_GAME is 1, turns on
 * whatever was saved as 1 and sets the matching animator parameters. False states are never
 * written, so an absent key stands for off.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SaveLightSwitchPuzzleController : MonoBehaviour {

	/// <summary>
	/// Overwritten in Start by the object named Light Switch Puzzle Controller, so an object with
	/// that name must exist when Start runs, before Save or Load is used.
	/// </summary>
	public LightSwitchPuzzleController lspc;

	void Start () {
		lspc = GameObject.Find ("Light Switch Puzzle Controller").GetComponent<LightSwitchPuzzleController>();
	}

	/// <summary>
	/// Keys are deleted first and only true values are written back. A switch turned off since the
	/// last save therefore loses its key, and GetInt later reads it as 0.
	/// </summary>
	public void Save () {
		// Get Attributes ///////////////////////////////////////////
		// Delete previous key/value
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_COMPLETE");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_LION_SWITCH_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_SNAKE_SWITCH_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_ZEBRA_SWITCH_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_WOLF_SWITCH_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_HORSE_SWITCH_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_FISH_SWITCH_ON");
		// LPZ COMPLETE
		try {
			if (lspc.puzzleComplete == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_COMPLETE", 1);
			}
		} catch {
			print ("Error saving light puzzle controller 1");
		}
		// Each switch has its own try, so one failing read prints its numbered message and the
		// other switches are still saved.
		try {
			if (lspc.lionLS.isOn == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_LION_SWITCH_ON", 1);
			}
		} catch {
			print ("Error saving light puzzle controller 2");
		}
		try {
			if (lspc.snakeLS.isOn == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_SNAKE_SWITCH_ON", 1);
			}
		} catch {
			print ("Error saving light puzzle controller 3");
		}
		try {
			if (lspc.zebraLS.isOn == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_ZEBRA_SWITCH_ON", 1);
			}
		} catch {
			print ("Error saving light puzzle controller 4");
		}
		try {
			if (lspc.wolfLS.isOn == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_WOLF_SWITCH_ON", 1);
			}
		} catch {
			print ("Error saving light puzzle controller 5");
		}
		try {
			if (lspc.horseLS.isOn == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_HORSE_SWITCH_ON", 1);
			}
		} catch {
			print ("Error saving light puzzle controller 6");
		}
		try {
			if (lspc.fishLS.isOn == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_FISH_SWITCH_ON", 1);
			}
		} catch {
			print ("Error saving light puzzle controller 7");
		}
	}

	/// <summary>
	/// Load only ever sets flags and animator bools to true; a switch that is on in the running
	/// scene but off in the save stays on.
	/// </summary>
	public void Load () {
		// Load Attributes ///////////////////////////////////////////
		if (PlayerPrefs.GetInt ("INITIATE_HAS_SAVED_GAME") == 1) {
			// LPZ COMPLETE
			if (PlayerPrefs.GetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_COMPLETE") == 1) {
				// Completion also sets isLocked false on lcd and rcd and sets DoorOpen on each
				// one's Animator, which GetComponent must find on that same object.
				lspc.puzzleComplete = true;
				lspc.lcd.isLocked = false;
				lspc.lcd.gameObject.GetComponent<Animator> ().SetBool ("DoorOpen", true);
				lspc.rcd.isLocked = false;
				lspc.rcd.gameObject.GetComponent<Animator> ().SetBool ("DoorOpen", true);
			}
			if (PlayerPrefs.GetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_LION_SWITCH_ON") == 1) {
				// isOn and the anim LightOn bool are set together, so the switch's stored state
				// and its animation agree.
				lspc.lionLS.isOn = true;
				lspc.lionLS.anim.SetBool ("LightOn", true);
			}
			if (PlayerPrefs.GetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_SNAKE_SWITCH_ON") == 1) {
				lspc.snakeLS.isOn = true;
				lspc.snakeLS.anim.SetBool ("LightOn", true);
			}
			if (PlayerPrefs.GetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_ZEBRA_SWITCH_ON") == 1) {
				lspc.zebraLS.isOn = true;
				lspc.zebraLS.anim.SetBool ("LightOn", true);
			}
			if (PlayerPrefs.GetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_WOLF_SWITCH_ON") == 1) {
				lspc.wolfLS.isOn = true;
				lspc.wolfLS.anim.SetBool ("LightOn", true);
			}
			if (PlayerPrefs.GetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_HORSE_SWITCH_ON") == 1) {
				lspc.horseLS.isOn = true;
				lspc.horseLS.anim.SetBool ("LightOn", true);
			}
			if (PlayerPrefs.GetInt ("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_FISH_SWITCH_ON") == 1) {
				lspc.fishLS.isOn = true;
				lspc.fishLS.anim.SetBool ("LightOn", true);
			}
		}
	}
}
