/*
 * Saves four LightPicture objects and the LightPictureController to PlayerPrefs integer keys, and
 * rebuilds them from those keys. Save deletes every key it owns, then writes each flag as 1 or 0
 * and each count as it stands. Load does nothing unless INITIATE_HAS_SAVED_GAME is 1. When it
 * runs, it restores the on flags, then the counts and their bulb visuals, then the four ready
 * flags, and last the completion state. Load reads lpc, which Start finds by name unless the
 * inspector already set it. Start switches every bulb off, so the bulbs Load shows only last if
 * Load runs after Start.
 */
using UnityEngine;

// this script is used to save and load the light picture controller
public class I2SaveLightPictureController : MonoBehaviour 
{
	// four picture levers
	public LightPicture lpA;
	/// <summary>
	/// Each picture gives its isOn flag and count to the save. Its five bulb objects, one off set
	/// and four colours, are switched so that only one of them is active.
	/// </summary>
	public LightPicture lpB;
	public LightPicture lpC;
	public LightPicture lpD;
	
	// light picture controller component
	public LightPictureController lpc;
	
	// Use this for initialization
	void Start () 
	{
		// assign to the light picture controller
		lpc = GameObject.Find("LightPictureController").GetComponent<LightPictureController>();
		
		// switch all light bulbs off
		{
			// Resets every picture to the off set whatever was saved; Load later switches on the
			// bulbs that match each saved count.
			lpA.bulbsOff.SetActive(true);
			
			lpA.bulbsOnRed.SetActive(false);
			lpA.bulbsOnBlue.SetActive(false);
			lpA.bulbsOnYellow.SetActive(false);
			lpA.bulbsOnGreen.SetActive(false);
		}
		{
			lpB.bulbsOff.SetActive(true);
			
			lpB.bulbsOnRed.SetActive(false);
			lpB.bulbsOnBlue.SetActive(false);
			lpB.bulbsOnYellow.SetActive(false);
			lpB.bulbsOnGreen.SetActive(false);
		}
		{
			lpC.bulbsOff.SetActive(true);
			
			lpC.bulbsOnRed.SetActive(false);
			lpC.bulbsOnBlue.SetActive(false);
			lpC.bulbsOnYellow.SetActive(false);
			lpC.bulbsOnGreen.SetActive(false);
		}
		{
			lpD.bulbsOff.SetActive(true);
			
			lpD.bulbsOnRed.SetActive(false);
			lpD.bulbsOnBlue.SetActive(false);
			lpD.bulbsOnYellow.SetActive(false);
			lpD.bulbsOnGreen.SetActive(false);
		}
	}
	
	// save method
	public void Save()
	{
		// clear the saved light picture controller data
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_ON");
		// Deleting first means that if a read below throws, its key stays absent, and Load's
		// GetInt then returns 0, which becomes false or count 0.
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_ON");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_ON");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_ON");
		
		// Counts are stored as raw integers; Load maps 0 to 4 onto the bulb sets.
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_COUNT");
		
		// The completion key decides in Load whether the levers lose their components and the
		// controller's ls is unlocked.
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_IS_COMPLETE");
		
		// The four ready flags belong to the controller, not to any one picture, and are restored
		// before the completion state.
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_WALES_READY");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_GERMANY_READY");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_RUSSIA_READY");
		PlayerPrefs.DeleteKey("INITIATE_LIGHT_PICTURE_CONTROLLER_AMERICA_READY");
		
		// local variable
		int n = 0;
		// b is reused for every boolean below; each block overwrites it before reading it.
		bool b = false;
		
		// save on status for each light picture
		{
			// Each picture has its own try, so a missing lpB still lets lpC and lpD be written.
			try
			{
				b = lpA.isOn;
				
				if(b == true)
				{
					// A true flag is written as 1; Load treats only 1 as true.
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_ON", 1);
				}
				else
				{
					// Writing 0 explicitly keeps a false flag distinct from nothing, though Load
					// reads both as false.
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_ON", 0);
				}
			}
			catch
			{
				print("Error light picture controller 1");
			}
		}
		{
			try
			{
				b = lpB.isOn;
				
				if(b == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_ON", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_ON", 0);
				}
			}
			catch
			{
				print("Error light picture controller 2");
			}
		}
		{
			try
			{
				b = lpC.isOn;
				
				if(b == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_ON", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_ON", 0);
				}
			}
			catch
			{
				print("Error light picture controller 3");
			}
		}
		{
			try
			{
				b = lpD.isOn;
				
				if(b == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_ON", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_ON", 0);
				}
			}
			catch
			{
				print("Error light picture controller 4");
			}
		}
		
		// save count for each light picture
		{
			// One try covers all four counts, so an exception at lpA skips B, C and D, whose keys
			// stay deleted and load as 0.
			try
			{
				n = lpA.count;
				PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_COUNT", n);
				
				n = lpB.count;
				PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_COUNT", n);
				
				n = lpC.count;
				PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_COUNT", n);
				
				n = lpD.count;
				PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_COUNT", n);
			}
			catch
			{
				print("Error light picture controller 5");
			}
		}
		
		// save world completion state for this light picture controller
		{
			// Completion is written before the ready flags but read after them in Load; the keys
			// are independent, so the order only matters for which writes a failure skips.
			try
			{
				b = lpc.isComplete;
				
				if(b == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_IS_COMPLETE", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_IS_COMPLETE", 0);
				}
			}
			catch
			{
				print("Error light picture controller 6");
			}
		}
		{	
			try
			{
				// Each ready flag sits in its own try, as the on flags do.
				b = lpc.walesReady;
				
				if(b == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_WALES_READY", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_WALES_READY", 0);
				}
			}
			catch
			{
				print("Error light picture controller 7");
			}
		}
		{	
			try
			{
				b = lpc.germanyReady;
				
				if(b == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_GERMANY_READY", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_GERMANY_READY", 0);
				}
			}
			catch
			{
				print("Error light picture controller 8");
			}
		}
		{
			try
			{
				b = lpc.russiaReady;
				
				if(b == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_RUSSIA_READY", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_RUSSIA_READY", 0);
				}
			}
			catch
			{
				print("Error light picture controller 9");
			}
		}
		{
			try
			{
				b = lpc.americaReady;
				
				if(b == true)
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_AMERICA_READY", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_AMERICA_READY", 0);
				}
			}
			catch
			{
				print("Error light picture controller 10");
			}
		}
	}
	
	// load method
	public void Load()
	{
		// check if there is a save at all
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
		{
			// n holds each value read back from PlayerPrefs; a key that is absent comes back as 0.
			int n = 0;
			
			// load on status for each light picture
			{
				try
				{
					// A saved 1 restores true; 0, an absent key or any other number restores
					// false.
					n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_ON");
					
					if(n == 1)
					{
						lpA.isOn = true;
					}
					else
					{
						lpA.isOn = false;
					}
				}
				catch
				{
					print("Error loading light picture controller 1");
				}
			}
			{
				try
				{
					n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_ON");
					
					if(n == 1)
					{
						lpB.isOn = true;
					}
					else
					{
						lpB.isOn = false;
					}
				}
				catch
				{
					print("Error loading light picture controller 2");
				}
			}
			{
				try
				{
					n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_ON");
					
					if(n == 1)
					{
						lpC.isOn = true;
					}
					else
					{
						lpC.isOn = false;
					}
				}
				catch
				{
					print("Error loading light picture controller 3");
				}
			}
			{
				try
				{
					n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_ON");
					
					if(n == 1)
					{
						lpD.isOn = true;
					}
					else
					{
						lpD.isOn = false;
					}
				}
				catch
				{
					print("Error loading light picture controller 4");
				}
			}
		
			// load count for each light picture
			// lpA			
			n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_COUNT");
			// The count is assigned before the visuals, so a value outside 0 to 4 is kept but
			// matches no branch, leaving the bulbs as Start or earlier code left them.
			lpA.count = n;
			
			// The mapping is 0 off, 1 red, 2 blue, 3 yellow, 4 green; for example, a saved 3 hides
			// the off set and leaves only bulbsOnYellow active.
			if(n == 0)
			{
				lpA.bulbsOff.SetActive(true);
				
				lpA.bulbsOnRed.SetActive(false);
				lpA.bulbsOnBlue.SetActive(false);
				lpA.bulbsOnYellow.SetActive(false);
				lpA.bulbsOnGreen.SetActive(false);
			}
			if(n == 1)
			{
				lpA.bulbsOff.SetActive(false);
				
				lpA.bulbsOnRed.SetActive(true);
				lpA.bulbsOnBlue.SetActive(false);
				lpA.bulbsOnYellow.SetActive(false);
				lpA.bulbsOnGreen.SetActive(false);
			}
			if(n == 2)
			{
				lpA.bulbsOff.SetActive(false);
				
				lpA.bulbsOnRed.SetActive(false);
				lpA.bulbsOnBlue.SetActive(true);
				lpA.bulbsOnYellow.SetActive(false);
				lpA.bulbsOnGreen.SetActive(false);
			}
			if(n == 3)
			{
				lpA.bulbsOff.SetActive(false);
				
				lpA.bulbsOnRed.SetActive(false);
				lpA.bulbsOnBlue.SetActive(false);
				lpA.bulbsOnYellow.SetActive(true);
				lpA.bulbsOnGreen.SetActive(false);
			}
			if(n == 4)
			{
				lpA.bulbsOff.SetActive(false);
				
				lpA.bulbsOnRed.SetActive(false);
				lpA.bulbsOnBlue.SetActive(false);
				lpA.bulbsOnYellow.SetActive(false);
				lpA.bulbsOnGreen.SetActive(true);
			}
			
			// lpB		
			n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_COUNT");
			// Same mapping as lpA, applied to lpB's own bulb objects and count key.
			lpB.count = n;
			
			if(n == 0)
			{
				lpB.bulbsOff.SetActive(true);
				
				lpB.bulbsOnRed.SetActive(false);
				lpB.bulbsOnBlue.SetActive(false);
				lpB.bulbsOnYellow.SetActive(false);
				lpB.bulbsOnGreen.SetActive(false);
			}
			if(n == 1)
			{
				lpB.bulbsOff.SetActive(false);
				
				lpB.bulbsOnRed.SetActive(true);
				lpB.bulbsOnBlue.SetActive(false);
				lpB.bulbsOnYellow.SetActive(false);
				lpB.bulbsOnGreen.SetActive(false);
			}
			if(n == 2)
			{
				lpB.bulbsOff.SetActive(false);
				
				lpB.bulbsOnRed.SetActive(false);
				lpB.bulbsOnBlue.SetActive(true);
				lpB.bulbsOnYellow.SetActive(false);
				lpB.bulbsOnGreen.SetActive(false);
			}
			if(n == 3)
			{
				lpB.bulbsOff.SetActive(false);
				
				lpB.bulbsOnRed.SetActive(false);
				lpB.bulbsOnBlue.SetActive(false);
				lpB.bulbsOnYellow.SetActive(true);
				lpB.bulbsOnGreen.SetActive(false);
			}
			if(n == 4)
			{
				lpB.bulbsOff.SetActive(false);
				
				lpB.bulbsOnRed.SetActive(false);
				lpB.bulbsOnBlue.SetActive(false);
				lpB.bulbsOnYellow.SetActive(false);
				lpB.bulbsOnGreen.SetActive(true);
			}
			
			// lpC			
			n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_COUNT");
			// Same mapping for lpC; an absent key reads as 0 and shows the off set.
			lpC.count = n;
			
			if(n == 0)
			{
				lpC.bulbsOff.SetActive(true);
				
				lpC.bulbsOnRed.SetActive(false);
				lpC.bulbsOnBlue.SetActive(false);
				lpC.bulbsOnYellow.SetActive(false);
				lpC.bulbsOnGreen.SetActive(false);
			}
			if(n == 1)
			{
				lpC.bulbsOff.SetActive(false);
				
				lpC.bulbsOnRed.SetActive(true);
				lpC.bulbsOnBlue.SetActive(false);
				lpC.bulbsOnYellow.SetActive(false);
				lpC.bulbsOnGreen.SetActive(false);
			}
			if(n == 2)
			{
				lpC.bulbsOff.SetActive(false);
				
				lpC.bulbsOnRed.SetActive(false);
				lpC.bulbsOnBlue.SetActive(true);
				lpC.bulbsOnYellow.SetActive(false);
				lpC.bulbsOnGreen.SetActive(false);
			}
			if(n == 3)
			{
				lpC.bulbsOff.SetActive(false);
				
				lpC.bulbsOnRed.SetActive(false);
				lpC.bulbsOnBlue.SetActive(false);
				lpC.bulbsOnYellow.SetActive(true);
				lpC.bulbsOnGreen.SetActive(false);
			}
			if(n == 4)
			{
				lpC.bulbsOff.SetActive(false);
				
				lpC.bulbsOnRed.SetActive(false);
				lpC.bulbsOnBlue.SetActive(false);
				lpC.bulbsOnYellow.SetActive(false);
				lpC.bulbsOnGreen.SetActive(true);
			}
			
			// lpD			
			n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_COUNT");
			// Same mapping for lpD; this is the last count read before the controller's flags.
			lpD.count = n;
			
			if(n == 0)
			{
				lpD.bulbsOff.SetActive(true);
				
				lpD.bulbsOnRed.SetActive(false);
				lpD.bulbsOnBlue.SetActive(false);
				lpD.bulbsOnYellow.SetActive(false);
				lpD.bulbsOnGreen.SetActive(false);
			}
			if(n == 1)
			{
				lpD.bulbsOff.SetActive(false);
				
				lpD.bulbsOnRed.SetActive(true);
				lpD.bulbsOnBlue.SetActive(false);
				lpD.bulbsOnYellow.SetActive(false);
				lpD.bulbsOnGreen.SetActive(false);
			}
			if(n == 2)
			{
				lpD.bulbsOff.SetActive(false);
				
				lpD.bulbsOnRed.SetActive(false);
				lpD.bulbsOnBlue.SetActive(true);
				lpD.bulbsOnYellow.SetActive(false);
				lpD.bulbsOnGreen.SetActive(false);
			}
			if(n == 3)
			{
				lpD.bulbsOff.SetActive(false);
				
				lpD.bulbsOnRed.SetActive(false);
				lpD.bulbsOnBlue.SetActive(false);
				lpD.bulbsOnYellow.SetActive(true);
				lpD.bulbsOnGreen.SetActive(false);
			}
			if(n == 4)
			{
				lpD.bulbsOff.SetActive(false);
				
				lpD.bulbsOnRed.SetActive(false);
				lpD.bulbsOnBlue.SetActive(false);
				lpD.bulbsOnYellow.SetActive(false);
				lpD.bulbsOnGreen.SetActive(true);
			}
			
			// load world completion state for each level
			{	
				// The count and ready-flag blocks have no try, so an exception in them ends Load
				// here and the caller's catch takes over, leaving the later flags and completion
				// unread.
				n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_WALES_READY");
					
				if(n == 1)
				{
					lpc.walesReady = true;
				}
				else
				{
					lpc.walesReady = false;
				}
			}
			{	
				// As with Wales, only a stored 1 makes the flag true.
				n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_GERMANY_READY");
					
				if(n == 1)
				{
					lpc.germanyReady = true;
				}
				else
				{
					lpc.germanyReady = false;
				}
			}
			{	
				// An absent key leaves russiaReady false.
				n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_RUSSIA_READY");
					
				if(n == 1)
				{
					lpc.russiaReady = true;
				}
				else
				{
					lpc.russiaReady = false;
				}
			}
			{	
				// The last ready flag; completion is handled after it.
				n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_AMERICA_READY");
					
				if(n == 1)
				{
					lpc.americaReady = true;
				}
				else
				{
					lpc.americaReady = false;
				}
			}
			
			// load world completion state for this light picture controller
			// first check if complete
			n = PlayerPrefs.GetInt("INITIATE_LIGHT_PICTURE_CONTROLLER_IS_COMPLETE");
			
			// On 1 the four levers are disabled, lpc.ls.Unlock() runs and isComplete is set true;
			// on any other value only isComplete is set false, and nothing re-adds lever
			// components.
			if(n == 1)
			{
				// destroy the levers
				{
					try
					{
						// GameObject.Find returns null when no object has this exact name, so the
						// next call throws and the catch prints a short tag instead.
						Destroy(GameObject.Find("Light Picture Lever A").GetComponent<LightPictureLever>());
						// Removing the BoxCollider as well as the lever script leaves the lever
						// object in the scene but with no collider.
						Destroy(GameObject.Find("Light Picture Lever A").GetComponent<BoxCollider>());
					}
					catch
					{
						// The short tags identify which lever failed without stopping the other
						// three.
						print("lpc 1");
					}
				}
				{
					try
					{
						Destroy(GameObject.Find("Light Picture Lever B").GetComponent<LightPictureLever>());
						Destroy(GameObject.Find("Light Picture Lever B").GetComponent<BoxCollider>());
					}
					catch
					{
						print("lpc 2");
					}
				}
				{
					try
					{
						Destroy(GameObject.Find("Light Picture Lever C").GetComponent<LightPictureLever>());
						Destroy(GameObject.Find("Light Picture Lever C").GetComponent<BoxCollider>());
					}
					catch
					{
						print("lpc 3");
					}
				}
				{
					try
					{
						// Lever D follows the same steps as A to C, each found by its exact object
						// name.
						Destroy(GameObject.Find("Light Picture Lever D").GetComponent<LightPictureLever>());
						Destroy(GameObject.Find("Light Picture Lever D").GetComponent<BoxCollider>());
					}
					catch
					{
						// After this, the unlock and the isComplete flag run outside any try, so a
						// missing lpc.ls would throw to the caller.
						print("lpc 4");
					}
				}
			
				// unlock the laser studio
				lpc.ls.Unlock();
				
				// set the bool to true
				lpc.isComplete = true;
			}
			else
			{
				// set the bool to false
				lpc.isComplete = false;
			}
		}
	}
}
