/*
 * Persists the state of four light pictures and their LightPictureController to PlayerPrefs, then
 * restores it. Start looks up the controller by scene name and resets every picture so only its
 * bulbsOff object is active. Save clears thirteen integer keys and rewrites them. Load reads the
 * same keys back, but only when INITIATE_HAS_SAVED_GAME is 1. Booleans are stored as 1 or 0, and
 * each picture's count picks which of its five bulb objects is shown. Save and Load must use
 * identical key strings, since nothing else ties a written key to the read that restores it.
 */
using UnityEngine;

public class SaveLightPictureController : MonoBehaviour {

	// Light Pictures to Keep Track Of
	public LightPicture lpA;
	public LightPicture lpB;
	public LightPicture lpC;
	public LightPicture lpD;
	/// <summary>
	/// Public, but Start overwrites any Inspector value with the object named
	/// LightPictureController; Save and Load read and write its completion and four ready flags.
	/// </summary>
	public LightPictureController lpc;

	// Use this for initialization
	void Start () {
		// GameObject.Find matches by exact name, so if no object has this name it returns null and
		// GetComponent on it throws, leaving lpc unset.
		lpc = GameObject.Find ("LightPictureController").GetComponent<LightPictureController> ();

		// Each picture starts with only bulbsOff active, the same pattern Load applies for a count
		// of 0.
		lpA.bulbsOff.SetActive (true);
		lpA.bulbsOnRed.SetActive (false);
		lpA.bulbsOnBlue.SetActive (false);
		lpA.bulbsOnYellow.SetActive (false);
		lpA.bulbsOnGreen.SetActive (false);

		lpB.bulbsOff.SetActive (true);
		lpB.bulbsOnRed.SetActive (false);
		lpB.bulbsOnBlue.SetActive (false);
		lpB.bulbsOnYellow.SetActive (false);
		lpB.bulbsOnGreen.SetActive (false);

		lpC.bulbsOff.SetActive (true);
		lpC.bulbsOnRed.SetActive (false);
		lpC.bulbsOnBlue.SetActive (false);
		lpC.bulbsOnYellow.SetActive (false);
		lpC.bulbsOnGreen.SetActive (false);

		lpD.bulbsOff.SetActive (true);
		lpD.bulbsOnRed.SetActive (false);
		lpD.bulbsOnBlue.SetActive (false);
		lpD.bulbsOnYellow.SetActive (false);
		lpD.bulbsOnGreen.SetActive (false);
	}

	/// <summary>
	/// Every key is deleted first, so a value whose read throws leaves its key absent rather than
	/// stale. PlayerPrefs.GetInt returns 0 for an absent key, so Load then treats that value as off
	/// or zero.
	/// </summary>
	public void Save () {
		// Get Attributes ///////////////////////////////////////////
		// Delete previous key/value
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_ON");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_COUNT");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_COUNT");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_COUNT");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_COUNT");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_IS_COMPLETE");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_WALES_READY");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_GERMANY_READY");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_RUSSIA_READY");
		PlayerPrefs.DeleteKey ("INITIATE_LIGHT_PICTURE_CONTROLLER_AMERICA_READY");

		// maxInt and b are scratch values reused for every key; neither carries meaning from one
		// block to the next.
		int maxInt = 0;
		bool b = false;

		// Each flag has its own try, so if reading one picture throws, a numbered message prints
		// and the keys after it are still written. For example, a failure on lpB prints message 2
		// and leaves LPB_ON deleted, which Load reads as off.
		try {
			b = lpA.isOn;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_ON", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_ON", 0);
			}
		} catch {
			print ("Error light picture controller 1");
		}
		try {
			b = lpB.isOn;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_ON", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_ON", 0);
			}
		} catch {
			print ("Error light picture controller 2");
		}
		try {
			b = lpC.isOn;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_ON", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_ON", 0);
			}
		} catch {
			print ("Error light picture controller 3");
		}
		try {
			b = lpD.isOn;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_ON", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_ON", 0);
			}
		} catch {
			print ("Error light picture controller 4");
		}
		// The four counts share one try, so an exception skips every count after it. For example,
		// if lpB throws, LPA_COUNT is written, but the LPB, LPC and LPD counts stay deleted and
		// later load as 0.
		try {
			maxInt = lpA.count;
			PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_COUNT", maxInt);
			maxInt = lpB.count;
			PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_COUNT", maxInt);
			maxInt = lpC.count;
			PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_COUNT", maxInt);
			maxInt = lpD.count;
			PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_COUNT", maxInt);
		} catch {
			print ("Error light picture controller 5");
		}
		// The controller flags come from lpc, so lpc must already be set (Start sets it) before
		// Save is called.
		try {
			b = lpc.isComplete;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_IS_COMPLETE", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_IS_COMPLETE", 0);
			}
		} catch {
			print ("Error light picture controller 6");
		}
		try {
			b = lpc.walesReady;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_WALES_READY", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_WALES_READY", 0);
			}
		} catch {
			print ("Error light picture controller 7");
		}
		try {
			b = lpc.germanyReady;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_GERMANY_READY", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_GERMANY_READY", 0);
			}
		} catch {
			print ("Error light picture controller 8");
		}
		try {
			b = lpc.russiaReady;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_RUSSIA_READY", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_RUSSIA_READY", 0);
			}
		} catch {
			print ("Error light picture controller 9");
		}
		try {
			b = lpc.americaReady;
			if (b == true) {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_AMERICA_READY", 1);
			} else {
				PlayerPrefs.SetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_AMERICA_READY", 0);
			}
		} catch {
			print ("Error light picture controller 10");
		}
	}

	/// <summary>
	/// Restores in this order: the four on flags, the four counts with their bulb objects, the four
	/// ready flags, then completion. Without a saved game flag of 1 it changes nothing.
	/// </summary>
	public void Load () {
		// Load Attributes ///////////////////////////////////////////
		if (PlayerPrefs.GetInt ("INITIATE_HAS_SAVED_GAME") == 1) {
			int maxInt = 0;

			// LPA ON
			try {
				maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_ON");
				if (maxInt == 1) {
					lpA.isOn = true;
				} else {
					lpA.isOn = false;
				}
			} catch {
				print ("Error loading light picture controller 1");
			}
			// LPB ON
			try {
				maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_ON");
				if (maxInt == 1) {
					lpB.isOn = true;
				} else {
					lpB.isOn = false;
				}
			} catch {
				print ("Error loading light picture controller 2");
			}
			// LPC ON
			try {
				maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_ON");
				if (maxInt == 1) {
					lpC.isOn = true;
				} else {
					lpC.isOn = false;
				}
			} catch {
				print ("Error loading light picture controller 3");
			}
			// LPD ON
			try {
				maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_ON");
				if (maxInt == 1) {
					lpD.isOn = true;
				} else {
					lpD.isOn = false;
				}
			} catch {
				print ("Error loading light picture controller 4");
			}

			// The count is assigned as read. The five checks below are mutually exclusive: 0 shows
			// bulbsOff, 1 red, 2 blue, 3 yellow and 4 green, each leaving exactly one of the five
			// objects active. A count outside 0 to 4, say 5, is still assigned, but no branch
			// runs, so the bulb objects keep whatever state they had.
			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPA_COUNT");
			lpA.count = maxInt;
			if (maxInt == 0) {
				lpA.bulbsOff.SetActive (true);
				lpA.bulbsOnRed.SetActive (false);
				lpA.bulbsOnBlue.SetActive (false);
				lpA.bulbsOnYellow.SetActive (false);
				lpA.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 1) {
				lpA.bulbsOff.SetActive (false);
				lpA.bulbsOnRed.SetActive (true);
				lpA.bulbsOnBlue.SetActive (false);
				lpA.bulbsOnYellow.SetActive (false);
				lpA.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 2) {
				lpA.bulbsOff.SetActive (false);
				lpA.bulbsOnRed.SetActive (false);
				lpA.bulbsOnBlue.SetActive (true);
				lpA.bulbsOnYellow.SetActive (false);
				lpA.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 3) {
				lpA.bulbsOff.SetActive (false);
				lpA.bulbsOnRed.SetActive (false);
				lpA.bulbsOnBlue.SetActive (false);
				lpA.bulbsOnYellow.SetActive (true);
				lpA.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 4) {
				lpA.bulbsOff.SetActive (false);
				lpA.bulbsOnRed.SetActive (false);
				lpA.bulbsOnBlue.SetActive (false);
				lpA.bulbsOnYellow.SetActive (false);
				lpA.bulbsOnGreen.SetActive (true);
			}

			// Same count-to-bulb mapping as lpA, applied to lpB; lpC and lpD below follow it too.
			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPB_COUNT");
			lpB.count = maxInt;
			if (maxInt == 0) {
				lpB.bulbsOff.SetActive (true);
				lpB.bulbsOnRed.SetActive (false);
				lpB.bulbsOnBlue.SetActive (false);
				lpB.bulbsOnYellow.SetActive (false);
				lpB.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 1) {
				lpB.bulbsOff.SetActive (false);
				lpB.bulbsOnRed.SetActive (true);
				lpB.bulbsOnBlue.SetActive (false);
				lpB.bulbsOnYellow.SetActive (false);
				lpB.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 2) {
				lpB.bulbsOff.SetActive (false);
				lpB.bulbsOnRed.SetActive (false);
				lpB.bulbsOnBlue.SetActive (true);
				lpB.bulbsOnYellow.SetActive (false);
				lpB.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 3) {
				lpB.bulbsOff.SetActive (false);
				lpB.bulbsOnRed.SetActive (false);
				lpB.bulbsOnBlue.SetActive (false);
				lpB.bulbsOnYellow.SetActive (true);
				lpB.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 4) {
				lpB.bulbsOff.SetActive (false);
				lpB.bulbsOnRed.SetActive (false);
				lpB.bulbsOnBlue.SetActive (false);
				lpB.bulbsOnYellow.SetActive (false);
				lpB.bulbsOnGreen.SetActive (true);
			}

			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPC_COUNT");
			lpC.count = maxInt;
			if (maxInt == 0) {
				lpC.bulbsOff.SetActive (true);
				lpC.bulbsOnRed.SetActive (false);
				lpC.bulbsOnBlue.SetActive (false);
				lpC.bulbsOnYellow.SetActive (false);
				lpC.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 1) {
				lpC.bulbsOff.SetActive (false);
				lpC.bulbsOnRed.SetActive (true);
				lpC.bulbsOnBlue.SetActive (false);
				lpC.bulbsOnYellow.SetActive (false);
				lpC.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 2) {
				lpC.bulbsOff.SetActive (false);
				lpC.bulbsOnRed.SetActive (false);
				lpC.bulbsOnBlue.SetActive (true);
				lpC.bulbsOnYellow.SetActive (false);
				lpC.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 3) {
				lpC.bulbsOff.SetActive (false);
				lpC.bulbsOnRed.SetActive (false);
				lpC.bulbsOnBlue.SetActive (false);
				lpC.bulbsOnYellow.SetActive (true);
				lpC.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 4) {
				lpC.bulbsOff.SetActive (false);
				lpC.bulbsOnRed.SetActive (false);
				lpC.bulbsOnBlue.SetActive (false);
				lpC.bulbsOnYellow.SetActive (false);
				lpC.bulbsOnGreen.SetActive (true);
			}

			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_LPD_COUNT");
			lpD.count = maxInt;
			if (maxInt == 0) {
				lpD.bulbsOff.SetActive (true);
				lpD.bulbsOnRed.SetActive (false);
				lpD.bulbsOnBlue.SetActive (false);
				lpD.bulbsOnYellow.SetActive (false);
				lpD.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 1) {
				lpD.bulbsOff.SetActive (false);
				lpD.bulbsOnRed.SetActive (true);
				lpD.bulbsOnBlue.SetActive (false);
				lpD.bulbsOnYellow.SetActive (false);
				lpD.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 2) {
				lpD.bulbsOff.SetActive (false);
				lpD.bulbsOnRed.SetActive (false);
				lpD.bulbsOnBlue.SetActive (true);
				lpD.bulbsOnYellow.SetActive (false);
				lpD.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 3) {
				lpD.bulbsOff.SetActive (false);
				lpD.bulbsOnRed.SetActive (false);
				lpD.bulbsOnBlue.SetActive (false);
				lpD.bulbsOnYellow.SetActive (true);
				lpD.bulbsOnGreen.SetActive (false);
			}
			if (maxInt == 4) {
				lpD.bulbsOff.SetActive (false);
				lpD.bulbsOnRed.SetActive (false);
				lpD.bulbsOnBlue.SetActive (false);
				lpD.bulbsOnYellow.SetActive (false);
				lpD.bulbsOnGreen.SetActive (true);
			}

			// wales
			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_WALES_READY");
			// Ready flags are restored before completion, and only a stored 1 counts as true.
			if (maxInt == 1) {
				lpc.walesReady = true;
			} else {
				lpc.walesReady = false;
			}
			// germany
			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_GERMANY_READY");
			if (maxInt == 1) {
				lpc.germanyReady = true;
			} else {
				lpc.germanyReady = false;
			}
			// russia
			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_RUSSIA_READY");
			if (maxInt == 1) {
				lpc.russiaReady = true;
			} else {
				lpc.russiaReady = false;
			}
			// america
			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_AMERICA_READY");
			if (maxInt == 1) {
				lpc.americaReady = true;
			} else {
				lpc.americaReady = false;
			}


			// LPC IS COMPLETE
			maxInt = PlayerPrefs.GetInt ("INITIATE_LIGHT_PICTURE_CONTROLLER_IS_COMPLETE");
			if (maxInt == 1) {
				// All inputs still work after level completeness after load, must delete & unlock the lever and the box collider.
				// delete lpAlever functionality
				try {
					// GameObject.Find returns null when no object has that name, and GetComponent
					// on null throws. The try confines that to this lever, prints its short
					// message and moves on to the next. Destroy removes each component at the end
					// of the frame, not immediately.
					Destroy (GameObject.Find ("Light Picture Lever A").GetComponent<LightPictureLever> ());
					Destroy (GameObject.Find ("Light Picture Lever A").GetComponent<BoxCollider> ());
				} catch {
					print ("lpc 1");
				}
				// delete lpBlever functionality
				try {
					Destroy (GameObject.Find ("Light Picture Lever B").GetComponent<LightPictureLever> ());
					Destroy (GameObject.Find ("Light Picture Lever B").GetComponent<BoxCollider> ());
				} catch {
					print ("lpc 2");
				}
				// delete lpCLever functionality
				try {
					Destroy (GameObject.Find ("Light Picture Lever C").GetComponent<LightPictureLever> ());
					Destroy (GameObject.Find ("Light Picture Lever C").GetComponent<BoxCollider> ());
				} catch {
					print ("lpc 3");
				}
				// delete lpDLever functionality
				try {
					Destroy (GameObject.Find ("Light Picture Lever D").GetComponent<LightPictureLever> ());
					Destroy (GameObject.Find ("Light Picture Lever D").GetComponent<BoxCollider> ());
				} catch {
					print ("lpc 4");
				}
				// Runs after all four lever blocks whether or not they threw, and sits outside any
				// try, so lpc.ls must be assigned here.
				lpc.ls.Unlock ();
				lpc.isComplete = true;
			} else {
				// A stored 0 or an absent key leaves the levers untouched and clears isComplete.
				lpc.isComplete = false;
			}
		}
	}
}
