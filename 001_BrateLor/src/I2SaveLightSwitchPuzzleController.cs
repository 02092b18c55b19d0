using UnityEngine;

// this script is used to save and load the light switch puzzle controller
public class I2SaveLightSwitchPuzzleController : MonoBehaviour 
{
	// light switch puzzle controller
	public LightSwitchPuzzleController lspc;
	
	// Use this for initialization
	void Start () 
	{
		// component assignment
		lspc = GameObject.Find("Light Switch Puzzle Controller").GetComponent<LightSwitchPuzzleController>();
	}
	
	// save method
	public void Save()
	{
		// clear the saved light switch puzzle controller data
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_COMPLETE");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_LION_SWITCH_ON");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_SNAKE_SWITCH_ON");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_ZEBRA_SWITCH_ON");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_WOLF_SWITCH_ON");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_HORSE_SWITCH_ON");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_FISH_SWITCH_ON");
		
		// save puzzle completion state
		{
			try
			{
				if(lspc.puzzleComplete == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_COMPLETE", 1);
				}
			}
			catch
			{
				print("Error saving light puzzle controller 1");
			}
		}
		
		// save the assittant boxes lights states
		{
			try
			{
				// lions box
				if(lspc.lionLS.isOn == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_LION_SWITCH_ON", 1);
				}
			}
			catch
			{
				print("Error saving light puzzle controller 2");
			}
		}
		{
			try
			{
				// snakes box
				if(lspc.snakeLS.isOn == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_SNAKE_SWITCH_ON", 1);
				}
			}
			catch
			{
				print("Error saving light puzzle controller 3");
			}
		}
		{
			try
			{
				// zebras box
				if(lspc.zebraLS.isOn == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_ZEBRA_SWITCH_ON", 1);
				}
			}
			catch
			{
				print("Error saving light puzzle controller 4");
			}
		}
		{
			try
			{
				// wolfs box
				if(lspc.wolfLS.isOn == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_WOLF_SWITCH_ON", 1);
				}
			}
			catch
			{
				print("Error saving light puzzle controller 5");
			}
		}
		{
			try
			{
				// horses box
				if(lspc.horseLS.isOn == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_HORSE_SWITCH_ON", 1);
				}
			}
			catch
			{
				print("Error saving light puzzle controller 6");
			}
		}
		{
			try
			{
				// fishs box
				if(lspc.fishLS.isOn == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_FISH_SWITCH_ON", 1);
				}
			}
			catch
			{
				print("Error saving light puzzle controller 7");
			}
		}
	}
	
	// load method
	public void Load()
	{
		// check if there is a save at all
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
		{
			// load the puzzle completion state
			if(PlayerPrefs.GetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_COMPLETE") == 1)
			{
				// open doors
				lspc.puzzleComplete = true;
				lspc.lcd.isLocked = false;
				lspc.lcd.gameObject.GetComponent<Animator>().SetBool("DoorOpen", true);
				lspc.rcd.isLocked = false;
				lspc.rcd.gameObject.GetComponent<Animator>().SetBool("DoorOpen", true);
			}
		
			// load the assistant boxes lights states
			{
				// lions box
				if(PlayerPrefs.GetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_LION_SWITCH_ON") == 1)
				{
					lspc.lionLS.isOn = true;
					lspc.lionLS.anim.SetBool("LightOn", true);
				}
			}
			{
				// snakes box
				if(PlayerPrefs.GetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_SNAKE_SWITCH_ON") == 1)
				{
					lspc.snakeLS.isOn = true;
					lspc.snakeLS.anim.SetBool("LightOn", true);
				}
			}
			{
				// zebras box
				if(PlayerPrefs.GetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_ZEBRA_SWITCH_ON") == 1)
				{
					lspc.zebraLS.isOn = true;
					lspc.zebraLS.anim.SetBool("LightOn", true);
				}
			}
			{
				// wolfs box
				if(PlayerPrefs.GetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_WOLF_SWITCH_ON") == 1)
				{
					lspc.wolfLS.isOn = true;
					lspc.wolfLS.anim.SetBool("LightOn", true);
				}
			}
			{
				// horses box
				if(PlayerPrefs.GetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_HORSE_SWITCH_ON") == 1)
				{
					lspc.horseLS.isOn = true;
					lspc.horseLS.anim.SetBool("LightOn", true);
				}
			}
			{
				// fishs box
				if(PlayerPrefs.GetInt("INITIATE_LIGHT_SWITCH_PUZZLE_CONTROLLER_FISH_SWITCH_ON") == 1)
				{
					lspc.fishLS.isOn = true;
					lspc.fishLS.anim.SetBool("LightOn", true);
				}
			}
		}
	}
}
