/*
 * Smashes whichever boarded plank the player last clicked, once the inventory popup calls
 * BreakPlank. BreakPlank reads the clicked object's name from the inventory controller, finds that
 * object in the scene and calls SmashPlank on its BreakPlank component, passing the name of the
 * controller that plank belongs to. Lettered planks A to H pass the basement controller name, and
 * numbered planks 1 to 8 pass the entrance controller name. The popup is closed at the end in
 * every case. Start must have filled ic before BreakPlank runs.
 */
using UnityEngine;

public class I2BreakPlankController : MonoBehaviour
{
	public DoorOpenClose door;
	public AudioSource unlockSound;
	public GameObject plankA;
	public GameObject plankB;
	public GameObject plankC;
	public GameObject plankD;
	public GameObject plankE;
	public GameObject plankF;
	public GameObject plankG;
	public GameObject plankH;
	public InventoryController ic;
	public int count = 0;

	// Use this for initialization
	void Start ()
	{
		// The scene lookup runs only when the inspector left ic empty. If no object is named
		// InventoryController, the exception is caught and logged, and ic stays null.
		if (ic == null) {
			try {
				ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();
			} catch {
				print ("cant find inventroy controller on lockkeyscript");
			}
		}
	
	}

	public void BreakPlank ()
	{
		// This is an exact, case-sensitive match on the stored name. The same string is then
		// handed to GameObject.Find, which returns the first active object with that name, so
		// every plank's object name must be unique and spelled exactly like this.
		if (ic.whatWorldObjectClicked == "Break Plank A") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Basement Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank B") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Basement Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank C") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Basement Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank D") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Basement Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank E") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Basement Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank F") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Basement Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank G") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Basement Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank H") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Basement Break Plank Controller");
		}

		// Numbered planks belong to the entrance. For example, a clicked "Break Plank 3" matches
		// only the test further down and calls SmashPlank("Entrance Break Plank Controller").
		if (ic.whatWorldObjectClicked == "Break Plank 1") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Entrance Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank 2") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Entrance Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank 3") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Entrance Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank 4") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Entrance Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank 5") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Entrance Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank 6") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Entrance Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank 7") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Entrance Break Plank Controller");
		}

		if (ic.whatWorldObjectClicked == "Break Plank 8") {
			GameObject.Find (ic.whatWorldObjectClicked).GetComponent<BreakPlank> ().SmashPlank ("Entrance Break Plank Controller");
		}


		// The popup closes even when the clicked name matched none of the sixteen planks.
		ic.InventoryPopupClose ();

	}
}
