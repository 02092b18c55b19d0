/*
 * Holds the smash count and door for one set of planks, and sends the break action to whichever
 * plank the inventory reports as last clicked. Lettered planks A to H go to the object named
 * Basement Break Plank Controller, and numbered planks 1 to 8 go to Entrance Break Plank
 * Controller. The count and door that change therefore belong to that named object, which need not
 * be the instance whose BreakPlank method ran.
 */
using UnityEngine;

public class BreakPlankController : MonoBehaviour {

    /// <summary>
    /// BreakPlank.SmashPlank unlocks this door once count reaches 8. If it is null, smashes are
    /// still counted but nothing unlocks.
    /// </summary>
    public DoorOpenClose door;

    public AudioSource unlockSound;

    public GameObject plankA, plankB, plankC, plankD, plankE, plankF, plankG, plankH;
    
    public InventoryController ic;

    /// <summary>
    /// Starts at 0 and is only ever raised by BreakPlank.SmashPlank; nothing in this class resets
    /// it.
    /// </summary>
    public int count;

	// Use this for initialization
	void Start () {
	
        if(ic == null) {
            try {
                ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
            }
            catch {
                print("cant find inventroy controller on lockkeyscript");
            }
        }
	}

    /// <summary>
    /// Takes no arguments, so the plank comes from ic.whatWorldObjectClicked. If that name matches
    /// none of the sixteen plank names, nothing breaks, but the popup still closes.
    /// </summary>
    public void BreakPlank() {
        if (ic.whatWorldObjectClicked == "Break Plank A") {
            // GameObject.Find sees only active objects, so the clicked plank must still be present
            // in the scene at this point.
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Basement Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank B") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Basement Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank C") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Basement Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank D") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Basement Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank E") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Basement Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank F") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Basement Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank G") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Basement Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank H") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Basement Break Plank Controller");
        }

        //ENTRANCE

        if (ic.whatWorldObjectClicked == "Break Plank 1") {
            // Numbered planks report to the entrance controller; lettered ones report to the
            // basement controller.
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Entrance Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank 2") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Entrance Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank 3") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Entrance Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank 4") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Entrance Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank 5") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Entrance Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank 6") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Entrance Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank 7") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Entrance Break Plank Controller");
        }

        if (ic.whatWorldObjectClicked == "Break Plank 8") {
            GameObject.Find(ic.whatWorldObjectClicked).GetComponent<BreakPlank>().SmashPlank("Entrance Break Plank Controller");
        }
        // Runs after the dispatch whether or not any plank name matched.
        ic.InventoryPopupClose();
    }
}
