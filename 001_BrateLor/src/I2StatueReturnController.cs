/*
 * Runs a placement puzzle with six statue bases and six statues. PlaceStatue reads which base the
 * inventory controller last recorded as clicked, then hides that base's empty marker and shows the
 * one statue model for the chosen number. It also records whether that statue is the match and
 * removes it from the inventory. Every placement ends in TestComplete, which checks the six flags
 * and, once all are true, starts a camera cutscene, locks the correct statues and plays success
 * audio. Activate undoes a placement for one base, and PlaceStatue needs Start to have found the
 * inventory controller first.
 */
using UnityEngine;

public class I2StatueReturnController : MonoBehaviour
{
	public AudioSource source;
	public MapPaintingController mpc;
	/// <summary>
	/// Inventory controller looked up by object name in Start; PlaceStatue reads its
	/// whatWorldObjectClicked to pick the base and clears its hasStatue flags, and it stays null if
	/// the lookup fails.
	/// </summary>
	InventoryController ic;
	
	/// <summary>
	/// Used only by TestComplete to start the closing camera cutscene; it is never looked up, so it
	/// must be assigned in the Inspector.
	/// </summary>
	public CustceneCameraController cutsceneController;

	/// <summary>
	/// Played on every placement; Start replaces any Inspector value with the AudioSource on this
	/// same GameObject.
	/// </summary>
	public AudioSource placeSound;

	/// <summary>
	/// Empty-base objects, one per base: visible while nothing stands on the base, hidden by
	/// PlaceStatue and shown again by Activate.
	/// </summary>
	public GameObject statue1Base;
	public GameObject statue2Base;
	public GameObject statue3Base;
	public GameObject statue4Base;
	public GameObject statue5Base;
	public GameObject statue6Base;
	
	
	/// <summary>
	/// Statue models named areaNstatueM, for statue M standing at base N; each base has all six,
	/// and PlaceStatue shows exactly one of them while hiding the other five.
	/// </summary>
	public GameObject area1statue1;
	public GameObject area1statue2;
	public GameObject area1statue3;
	public GameObject area1statue4;
	public GameObject area1statue5;
	public GameObject area1statue6;
	
	public GameObject area2statue1;
	public GameObject area2statue2;
	public GameObject area2statue3;
	public GameObject area2statue4;
	public GameObject area2statue5;
	public GameObject area2statue6;
	
	public GameObject area3statue1;
	public GameObject area3statue2;
	public GameObject area3statue3;
	public GameObject area3statue4;
	public GameObject area3statue5;
	public GameObject area3statue6;
	
	public GameObject area4statue1;
	public GameObject area4statue2;
	public GameObject area4statue3;
	public GameObject area4statue4;
	public GameObject area4statue5;
	public GameObject area4statue6;
	
	public GameObject area5statue1;
	public GameObject area5statue2;
	public GameObject area5statue3;
	public GameObject area5statue4;
	public GameObject area5statue5;
	public GameObject area5statue6;
	
	public GameObject area6statue1;
	public GameObject area6statue2;
	public GameObject area6statue3;
	public GameObject area6statue4;
	public GameObject area6statue5;
	public GameObject area6statue6;
	
	/// <summary>
	/// Set true by TestComplete once every base holds its matching statue; nothing in this class
	/// sets it back to false.
	/// </summary>
	public bool isComplete = false;

	/// <summary>
	/// One flag per base, true only while that base holds its match: base 1 takes statue 4, base 2
	/// statue 2, base 3 statue 6, base 4 statue 1, base 5 statue 5 and base 6 statue 3. A wrong
	/// placement or Activate sets the flag to false.
	/// </summary>
	public bool statue1Correct = false;
	public bool statue2Correct = false;
	public bool statue3Correct = false;
	public bool statue4Correct = false;
	public bool statue5Correct = false;
	public bool statue6Correct = false;
	

	/// <summary>
	/// GameObject.Find returns null for a missing object, so the chained GetComponent throws; the
	/// catch logs this object's name and leaves ic null.
	/// </summary>
	void Start ()
	{
		placeSound = gameObject.GetComponent<AudioSource>();
		try
		{
			ic = GameObject.Find ("InventoryController").GetComponent <InventoryController> ();
		}catch{print("cant find invent controller on " + gameObject.name);}
	}
	
/// <summary>
/// Runs the completion sequence only when all six bases hold their matching statue. Each placement
/// calls it, so the check follows every change, and with any flag false it does nothing.
/// </summary>
public void TestComplete ()
{
	// All six must be true together; for example, five correct statues plus a wrong one on base 3
	// leaves statue3Correct false and nothing happens.
	if (statue1Correct == true && statue2Correct == true && statue3Correct == true && statue4Correct == true && statue5Correct == true && statue6Correct == true)
	{
		try
		{
			// Each external lookup has its own try, so a missing object only logs a message and
			// the remaining completion steps still run.
			GameObject.Find ("Unlocker").GetComponent <AchievementUnlocker> ().UnlockAchivementValue (7);
		}
		catch {print("Cant find unlocked");}		

		cutsceneController.timer = 2;
		cutsceneController.PlayCameraCutscene ("Lower Owl Cabinet Camera");

		// Turns off the pickup script and collider on exactly the six correct statues
		// (area1statue4, area2statue2, area3statue6, area4statue1, area5statue5, area6statue3), so
		// the solved statues stop responding through those components.
		area1statue4.GetComponent <I2PickupItem> ().enabled = false;
		area1statue4.GetComponent <BoxCollider> ().enabled = false;
		area2statue2.GetComponent <I2PickupItem> ().enabled = false;
		area2statue2.GetComponent <BoxCollider> ().enabled = false;
		area3statue6.GetComponent <I2PickupItem> ().enabled = false;
		area3statue6.GetComponent <BoxCollider> ().enabled = false;
		area4statue1.GetComponent <I2PickupItem> ().enabled = false;
		area4statue1.GetComponent <BoxCollider> ().enabled = false;
		area5statue5.GetComponent <I2PickupItem> ().enabled = false;
		area5statue5.GetComponent <BoxCollider> ().enabled = false;
		area6statue3.GetComponent <I2PickupItem> ().enabled = false;
		area6statue3.GetComponent <BoxCollider> ().enabled = false;
		
		// Set before the audio lookups, so it is already true even if the Triumph or Voice Manager
		// objects are missing.
		isComplete = true;
		try
		{
			GameObject.Find ("Triumph").GetComponent <AudioSource> ().Play ();
		}
		catch {print("cant find triumph sound");}
		try
		{
			GameObject.Find ("Voice Manager").GetComponent <VoiceManager> ().PlayStoryClip (47);
		}
		catch {print("Cant find music manager");}	
	}


}
	/// <summary>
	/// Places statue number _name ("1" to "6") on the base named in ic.whatWorldObjectClicked
	/// ("StatueBase1" to "StatueBase6"); any other base or statue string matches nothing and
	/// changes nothing. Example: "StatueBase4" with "1" plays the sound, hides statue4Base, shows
	/// only area4statue1, sets statue4Correct true, clears ic.hasStatue1, closes the popup and
	/// re-tests completion.
	/// </summary>
	public void PlaceStatue (string _name)
	{
		// Base 1 counts only statue 4 as correct; the other five cases show their statue but leave
		// statue1Correct false.
		if (ic.whatWorldObjectClicked == "StatueBase1")
		{
			switch (_name)
			{
			case ("1"):
			// Every case follows the same order: sound, hide the empty base, show only the chosen
			// statue, set the flag, take the statue from inventory, close the popup, then test
			// completion.
			placeSound.Play();	
			statue1Base.SetActive(false);
			area1statue1.SetActive(true);
			area1statue2.SetActive(false);
			area1statue3.SetActive(false);
			area1statue4.SetActive(false);
			area1statue5.SetActive(false);
			area1statue6.SetActive(false);
			statue1Correct = false;
				// Clears the inventory flag for the statue number placed, not for the base, so
				// statue 1 leaves the inventory whichever base receives it.
				ic.hasStatue1 = false;
				ic.InventoryPopupClose ();
				// Called after the flag is written so the check already sees this placement.
				TestComplete ();
				break;
			case ("2"):
				placeSound.Play();
				statue1Base.SetActive(false);
			area1statue1.SetActive(false);
			area1statue2.SetActive(true);
			area1statue3.SetActive(false);
			area1statue4.SetActive(false);
			area1statue5.SetActive(false);
			area1statue6.SetActive(false);
			statue1Correct = false;
				ic.hasStatue2 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("3"):
				placeSound.Play();
				statue1Base.SetActive(false);
			area1statue1.SetActive(false);
			area1statue2.SetActive(false);
			area1statue3.SetActive(true);
			area1statue4.SetActive(false);
			area1statue5.SetActive(false);
			area1statue6.SetActive(false);
			statue1Correct = false;
				ic.hasStatue3 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("4"):
				placeSound.Play();
				statue1Base.SetActive(false);
			area1statue1.SetActive(false);
			area1statue2.SetActive(false);
			area1statue3.SetActive(false);
			area1statue4.SetActive(true);
			area1statue5.SetActive(false);
			area1statue6.SetActive(false);
			// The only case for base 1 that sets its flag true.
			statue1Correct = true;
				ic.hasStatue4 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("5"):
				placeSound.Play();
				statue1Base.SetActive(false);
			area1statue1.SetActive(false);
			area1statue2.SetActive(false);
			area1statue3.SetActive(false);
			area1statue4.SetActive(false);
			area1statue5.SetActive(true);
			area1statue6.SetActive(false);
			statue1Correct = false;
				ic.hasStatue5 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("6"):
				placeSound.Play();
				statue1Base.SetActive(false);
			area1statue1.SetActive(false);
			area1statue2.SetActive(false);
			area1statue3.SetActive(false);
			area1statue4.SetActive(false);
			area1statue5.SetActive(false);
			area1statue6.SetActive(true);
			statue1Correct = false;
				ic.hasStatue6 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			}
		}
		
		// Base 2 counts only statue 2 as correct.
		if (ic.whatWorldObjectClicked == "StatueBase2")
		{
			switch (_name)
			{
			case ("1"):
			placeSound.Play();	
			statue2Base.SetActive(false);
			area2statue1.SetActive(true);
			area2statue2.SetActive(false);
			area2statue3.SetActive(false);
			area2statue4.SetActive(false);
			area2statue5.SetActive(false);
			area2statue6.SetActive(false);
			statue2Correct = false;
				ic.hasStatue1 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("2"):
				placeSound.Play();
				statue2Base.SetActive(false);
			area2statue1.SetActive(false);
			area2statue2.SetActive(true);
			area2statue3.SetActive(false);
			area2statue4.SetActive(false);
			area2statue5.SetActive(false);
			area2statue6.SetActive(false);
			statue2Correct = true;
				ic.hasStatue2 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("3"):
				placeSound.Play();
				statue2Base.SetActive(false);
			area2statue1.SetActive(false);
			area2statue2.SetActive(false);
			area2statue3.SetActive(true);
			area2statue4.SetActive(false);
			area2statue5.SetActive(false);
			area2statue6.SetActive(false);
			statue2Correct = false;
				ic.hasStatue3 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("4"):
				placeSound.Play();
				statue2Base.SetActive(false);
			area2statue1.SetActive(false);
			area2statue2.SetActive(false);
			area2statue3.SetActive(false);
			area2statue4.SetActive(true);
			area2statue5.SetActive(false);
			area2statue6.SetActive(false);
			statue2Correct = false;
				ic.hasStatue4 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("5"):
				placeSound.Play();
				statue2Base.SetActive(false);
			area2statue1.SetActive(false);
			area2statue2.SetActive(false);
			area2statue3.SetActive(false);
			area2statue4.SetActive(false);
			area2statue5.SetActive(true);
			area2statue6.SetActive(false);
			statue2Correct = false;
				ic.hasStatue5 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("6"):
				placeSound.Play();
				statue2Base.SetActive(false);
			area2statue1.SetActive(false);
			area2statue2.SetActive(false);
			area2statue3.SetActive(false);
			area2statue4.SetActive(false);
			area2statue5.SetActive(false);
			area2statue6.SetActive(true);
			statue2Correct = false;
				ic.hasStatue6 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			}
		}
		
		// Base 3 counts only statue 6 as correct.
		if (ic.whatWorldObjectClicked == "StatueBase3")
		{
			switch (_name)
			{
			case ("1"):
			placeSound.Play();	
			statue3Base.SetActive(false);
			area3statue1.SetActive(true);
			area3statue2.SetActive(false);
			area3statue3.SetActive(false);
			area3statue4.SetActive(false);
			area3statue5.SetActive(false);
			area3statue6.SetActive(false);
			statue3Correct = false;
				ic.hasStatue1 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("2"):
				placeSound.Play();
				statue3Base.SetActive(false);
			area3statue1.SetActive(false);
			area3statue2.SetActive(true);
			area3statue3.SetActive(false);
			area3statue4.SetActive(false);
			area3statue5.SetActive(false);
			area3statue6.SetActive(false);
			statue3Correct = false;
				ic.hasStatue2 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("3"):
				placeSound.Play();
				statue3Base.SetActive(false);
			area3statue1.SetActive(false);
			area3statue2.SetActive(false);
			area3statue3.SetActive(true);
			area3statue4.SetActive(false);
			area3statue5.SetActive(false);
			area3statue6.SetActive(false);
			statue3Correct = false;
				ic.hasStatue3 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("4"):
				placeSound.Play();
				statue3Base.SetActive(false);
			area3statue1.SetActive(false);
			area3statue2.SetActive(false);
			area3statue3.SetActive(false);
			area3statue4.SetActive(true);
			area3statue5.SetActive(false);
			area3statue6.SetActive(false);
			statue3Correct = false;
				ic.hasStatue4 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("5"):
				placeSound.Play();
				statue3Base.SetActive(false);
			area3statue1.SetActive(false);
			area3statue2.SetActive(false);
			area3statue3.SetActive(false);
			area3statue4.SetActive(false);
			area3statue5.SetActive(true);
			area3statue6.SetActive(false);
			statue3Correct = false;
				ic.hasStatue5 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("6"):
				placeSound.Play();
				statue3Base.SetActive(false);
			area3statue1.SetActive(false);
			area3statue2.SetActive(false);
			area3statue3.SetActive(false);
			area3statue4.SetActive(false);
			area3statue5.SetActive(false);
			area3statue6.SetActive(true);
			statue3Correct = true;
				ic.hasStatue6 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			}
		}
		
		// Base 4 counts only statue 1 as correct, the first case below.
		if (ic.whatWorldObjectClicked == "StatueBase4")
		{
			switch (_name)
			{
			case ("1"):
			placeSound.Play();	
			statue4Base.SetActive(false);
			area4statue1.SetActive(true);
			area4statue2.SetActive(false);
			area4statue3.SetActive(false);
			area4statue4.SetActive(false);
			area4statue5.SetActive(false);
			area4statue6.SetActive(false);
			statue4Correct = true;
				ic.hasStatue1 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("2"):
				placeSound.Play();
				statue4Base.SetActive(false);
			area4statue1.SetActive(false);
			area4statue2.SetActive(true);
			area4statue3.SetActive(false);
			area4statue4.SetActive(false);
			area4statue5.SetActive(false);
			area4statue6.SetActive(false);
			statue4Correct = false;
				ic.hasStatue2 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("3"):
				placeSound.Play();
				statue4Base.SetActive(false);
			area4statue1.SetActive(false);
			area4statue2.SetActive(false);
			area4statue3.SetActive(true);
			area4statue4.SetActive(false);
			area4statue5.SetActive(false);
			area4statue6.SetActive(false);
			statue4Correct = false;
				ic.hasStatue3 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("4"):
				placeSound.Play();
				statue4Base.SetActive(false);
			area4statue1.SetActive(false);
			area4statue2.SetActive(false);
			area4statue3.SetActive(false);
			area4statue4.SetActive(true);
			area4statue5.SetActive(false);
			area4statue6.SetActive(false);
			statue4Correct = false;
				ic.hasStatue4 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("5"):
				placeSound.Play();
				statue4Base.SetActive(false);
			area4statue1.SetActive(false);
			area4statue2.SetActive(false);
			area4statue3.SetActive(false);
			area4statue4.SetActive(false);
			area4statue5.SetActive(true);
			area4statue6.SetActive(false);
			statue4Correct = false;
				ic.hasStatue5 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("6"):
				placeSound.Play();
				statue4Base.SetActive(false);
			area4statue1.SetActive(false);
			area4statue2.SetActive(false);
			area4statue3.SetActive(false);
			area4statue4.SetActive(false);
			area4statue5.SetActive(false);
			area4statue6.SetActive(true);
			statue4Correct = false;
				ic.hasStatue6 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			}
		}
		
		// Base 5 counts only statue 5 as correct.
		if (ic.whatWorldObjectClicked == "StatueBase5")
		{
			switch (_name)
			{
			case ("1"):
			placeSound.Play();	
			statue5Base.SetActive(false);
			area5statue1.SetActive(true);
			area5statue2.SetActive(false);
			area5statue3.SetActive(false);
			area5statue4.SetActive(false);
			area5statue5.SetActive(false);
			area5statue6.SetActive(false);
			statue5Correct = false;
				ic.hasStatue1 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("2"):
				placeSound.Play();
				statue5Base.SetActive(false);
			area5statue1.SetActive(false);
			area5statue2.SetActive(true);
			area5statue3.SetActive(false);
			area5statue4.SetActive(false);
			area5statue5.SetActive(false);
			area5statue6.SetActive(false);
			statue5Correct = false;
				ic.hasStatue2 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("3"):
				placeSound.Play();
				statue5Base.SetActive(false);
			area5statue1.SetActive(false);
			area5statue2.SetActive(false);
			area5statue3.SetActive(true);
			area5statue4.SetActive(false);
			area5statue5.SetActive(false);
			area5statue6.SetActive(false);
			statue5Correct = false;
				ic.hasStatue3 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("4"):
				placeSound.Play();
				statue5Base.SetActive(false);
			area5statue1.SetActive(false);
			area5statue2.SetActive(false);
			area5statue3.SetActive(false);
			area5statue4.SetActive(true);
			area5statue5.SetActive(false);
			area5statue6.SetActive(false);
			statue5Correct = false;
				ic.hasStatue4 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("5"):
				placeSound.Play();
				statue5Base.SetActive(false);
			area5statue1.SetActive(false);
			area5statue2.SetActive(false);
			area5statue3.SetActive(false);
			area5statue4.SetActive(false);
			area5statue5.SetActive(true);
			area5statue6.SetActive(false);
			statue5Correct = true;
				ic.hasStatue5 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("6"):
				placeSound.Play();
				statue5Base.SetActive(false);
			area5statue1.SetActive(false);
			area5statue2.SetActive(false);
			area5statue3.SetActive(false);
			area5statue4.SetActive(false);
			area5statue5.SetActive(false);
			area5statue6.SetActive(true);
			statue5Correct = false;
				ic.hasStatue6 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			}
		}
		
		// Base 6 counts only statue 3 as correct.
		if (ic.whatWorldObjectClicked == "StatueBase6")
		{
			switch (_name)
			{
			case ("1"):
			placeSound.Play();	
			statue6Base.SetActive(false);
			area6statue1.SetActive(true);
			area6statue2.SetActive(false);
			area6statue3.SetActive(false);
			area6statue4.SetActive(false);
			area6statue5.SetActive(false);
			area6statue6.SetActive(false);
			statue6Correct = false;
				ic.hasStatue1 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("2"):
				placeSound.Play();
				statue6Base.SetActive(false);
			area6statue1.SetActive(false);
			area6statue2.SetActive(true);
			area6statue3.SetActive(false);
			area6statue4.SetActive(false);
			area6statue5.SetActive(false);
			area6statue6.SetActive(false);
			statue6Correct = false;
				ic.hasStatue2 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("3"):
				placeSound.Play();
				statue6Base.SetActive(false);
			area6statue1.SetActive(false);
			area6statue2.SetActive(false);
			area6statue3.SetActive(true);
			area6statue4.SetActive(false);
			area6statue5.SetActive(false);
			area6statue6.SetActive(false);
			statue6Correct = true;
				ic.hasStatue3 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("4"):
				placeSound.Play();
				statue6Base.SetActive(false);
				area6statue1.SetActive(false);
				area6statue2.SetActive(false);
				area6statue3.SetActive(false);
				area6statue4.SetActive(true);
				area6statue5.SetActive(false);
				area6statue6.SetActive(false);
				statue6Correct = false;
				ic.hasStatue4 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("5"):
				placeSound.Play();
				statue6Base.SetActive(false);
			area6statue1.SetActive(false);
			area6statue2.SetActive(false);
			area6statue3.SetActive(false);
			area6statue4.SetActive(false);
			area6statue5.SetActive(true);
			area6statue6.SetActive(false);
			statue6Correct = false;
				ic.hasStatue5 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			case ("6"):
				placeSound.Play();
				statue6Base.SetActive(false);
			area6statue1.SetActive(false);
			area6statue2.SetActive(false);
			area6statue3.SetActive(false);
			area6statue4.SetActive(false);
			area6statue5.SetActive(false);
			area6statue6.SetActive(true);
			statue6Correct = false;
				ic.hasStatue6 = false;
				ic.InventoryPopupClose ();
				TestComplete ();
				break;
			}
		}
	}
	
	/// <summary>
	/// Returns one base to its empty state: shows its empty-base object, hides all six statues
	/// there and clears its flag. It keys on "Base 1" to "Base 6", not the "StatueBaseN" strings
	/// PlaceStatue reads, sets no inventory flag, and does nothing for an unmatched name.
	/// </summary>
	public void Activate (string _name)
	{
		if (_name == "Base 1")
		{
			statue1Base.SetActive(true);
			area1statue1.SetActive(false);
			area1statue2.SetActive(false);
			area1statue3.SetActive(false);
			area1statue4.SetActive(false);
			area1statue5.SetActive(false);
			area1statue6.SetActive(false);
			// With the flag cleared, TestComplete cannot pass until base 1 again holds statue 4.
			statue1Correct = false;
		}
		if (_name == "Base 2")
		{
			statue2Base.SetActive(true);
			area2statue1.SetActive(false);
			area2statue2.SetActive(false);
			area2statue3.SetActive(false);
			area2statue4.SetActive(false);
			area2statue5.SetActive(false);
			area2statue6.SetActive(false);
			statue2Correct = false;
		}
		if (_name == "Base 3")
		{
			statue3Base.SetActive(true);
			area3statue1.SetActive(false);
			area3statue2.SetActive(false);
			area3statue3.SetActive(false);
			area3statue4.SetActive(false);
			area3statue5.SetActive(false);
			area3statue6.SetActive(false);
			statue3Correct = false;
		}
		if (_name == "Base 4")
		{
			statue4Base.SetActive(true);
			area4statue1.SetActive(false);
			area4statue2.SetActive(false);
			area4statue3.SetActive(false);
			area4statue4.SetActive(false);
			area4statue5.SetActive(false);
			area4statue6.SetActive(false);
			statue4Correct = false;
		}
		if (_name == "Base 5")
		{
			statue5Base.SetActive(true);
			area5statue1.SetActive(false);
			area5statue2.SetActive(false);
			area5statue3.SetActive(false);
			area5statue4.SetActive(false);
			area5statue5.SetActive(false);
			area5statue6.SetActive(false);
			statue5Correct = false;
		}
		if (_name == "Base 6")
		{
			statue6Base.SetActive(true);
			area6statue1.SetActive(false);
			area6statue2.SetActive(false);
			area6statue3.SetActive(false);
			area6statue4.SetActive(false);
			area6statue5.SetActive(false);
			area6statue6.SetActive(false);
			statue6Correct = false;
		}
	}
}
