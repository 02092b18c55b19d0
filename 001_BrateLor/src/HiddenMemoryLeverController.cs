/*
 * Handles a hidden lever. Init shows the lever without its handle and hands the paining rigidbody
 * over to physics. PlaceLever acts only when the inventory reports that lever as the clicked
 * object; it swaps in the lever with its handle, clears the floor handle from the inventory, sets
 * GlobalVariables.t59 and closes the inventory popup.
 */
using UnityEngine;

public class HiddenMemoryLeverController : MonoBehaviour {
	public bool hasStarted;
	public Rigidbody paining;
	public GameObject leverNoHandle;
	public GameObject leverWithHandle;
	public AudioSource placesound;
	public bool leverPlaced;
	public InventoryController ic;

	// Use this for initialization
	void Start () {
		try{
			ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
		}catch{
			print ("cant find invent controller on " + this.gameObject.name);
		}

	}

	public void Init(){
		hasStarted = true;
		leverNoHandle.SetActive (true);
		paining.isKinematic = false;
	}
	
	public void PlaceLever () {
		// Reads a freshly found InventoryController here rather than ic, and does nothing unless
		// the clicked name matches exactly.
		if (GameObject.Find ("InventoryController").GetComponent<InventoryController> ().whatWorldObjectClicked == "Memory Hidden Lever No Handle") {
			placesound.Play ();
			leverPlaced = true;
			leverNoHandle.SetActive (false);
			leverWithHandle.SetActive (true);
			ic.hasFloorHandle = false;
			GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t59 = true;
			ic.InventoryPopupClose ();
		}
	}
}
