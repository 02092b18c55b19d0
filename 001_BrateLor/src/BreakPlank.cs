/*
 * Represents one breakable plank. Start finds the broken-pieces object paired with the plank by
 * name (Break Plank X with Break Pieces X) and hides it, and SmashPlank swaps the plank for those
 * pieces. SmashPlank also raises the count on the BreakPlankController found under the given name
 * and unlocks that controller's door once the count reaches eight. Every plank that passes the
 * same controller name shares that one counter.
 */
using UnityEngine;

public class BreakPlank : MonoBehaviour {

    public BreakPlankController bpc;
    public InventoryController ic;

    public AudioSource breakSound;

    public Rigidbody rig;

    public GameObject breakObject;

	// Use this for initialization
	void Start () {

        // Sixteen names are recognised: A to H and 1 to 8. GameObject.Find skips inactive objects,
        // so the pieces must be active when Start runs; hiding them here is what prepares them for
        // SmashPlank. Any other name leaves breakObject as the inspector set it.
        if (this.gameObject.name == "Break Plank A") {
            breakObject = GameObject.Find("Break Pieces A");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank B") {
            breakObject = GameObject.Find("Break Pieces B");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank C") {
            breakObject = GameObject.Find("Break Pieces C");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank D") {
            breakObject = GameObject.Find("Break Pieces D");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank E") {
            breakObject = GameObject.Find("Break Pieces E");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank F") {
            breakObject = GameObject.Find("Break Pieces F");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank G") {
            breakObject = GameObject.Find("Break Pieces G");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank H") {
            breakObject = GameObject.Find("Break Pieces H");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank 1") {
            breakObject = GameObject.Find("Break Pieces 1");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank 2") {
            breakObject = GameObject.Find("Break Pieces 2");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank 3") {
            breakObject = GameObject.Find("Break Pieces 3");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank 4") {
            breakObject = GameObject.Find("Break Pieces 4");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank 5") {
            breakObject = GameObject.Find("Break Pieces 5");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank 6") {
            breakObject = GameObject.Find("Break Pieces 6");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank 7") {
            breakObject = GameObject.Find("Break Pieces 7");
            breakObject.SetActive(false);
        }

        if (this.gameObject.name == "Break Plank 8") {
            breakObject = GameObject.Find("Break Pieces 8");
            breakObject.SetActive(false);
        }

        rig = this.gameObject.GetComponent<Rigidbody>();

        if (ic == null) {
            try {
                ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
            }
            catch {
                print("cant find inventroy controller on lockkeyscript");
            }
        }
    }

   /// <summary>
   /// _controllerName is the scene name of the owning BreakPlankController, and each use looks that
   /// object up again by name.
   /// </summary>
   public void SmashPlank(string _controllerName) {
        GameObject.Find(_controllerName).GetComponent<BreakPlankController>().count++;
        // Uses >=, so every smash at or past the eighth clears the lock again. For example, the
        // eighth call moves the count from 7 to 8 and unlocks the door. A null door is skipped,
        // and the smash is only counted.
        if(GameObject.Find(_controllerName).GetComponent<BreakPlankController>().count >=8) {
            if(GameObject.Find(_controllerName).GetComponent<BreakPlankController>().door != null) {
                GameObject.Find(_controllerName).GetComponent<BreakPlankController>().door.isLocked = false;
            }
        }
        breakSound.Play();
        //pop up broken UI pieces and destroy self 
        breakObject.SetActive(true);
        // Destroy takes effect at the end of the frame, so the steps above have already run by
        // then.
        Destroy(this.gameObject);        
    }

}
