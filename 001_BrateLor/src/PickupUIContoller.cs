/*
 * Shows three pickup UI elements: a hover label, an inventory message and an info message. Callers
 * set showItem or call ShowInventoryText and ShowInfoText, and FixedUpdate turns each element on
 * or off.
 */
using UnityEngine;
using UnityEngine.UI;

public class PickupUIContoller : MonoBehaviour {

	public Text itemText;
	public Image itemTextImage;
	public Text inventoryText;
	public Image inventoryImage;
	public bool showItem;
	public bool showInventoryAdded;
	public bool showInfo;
	public Text showInfoText;
	public Image showInfoTextImage;

	public float showTimer = 3.0f;
	public float infoTimer = 5.0f;

	void Start () {
		// UI is looked up by name only when itemText was not assigned; each group is guarded
		// separately.
		if(itemText == null){
			try{
				itemText = GameObject.Find ("Pickup Item Text").GetComponent<Text>();
				itemText.enabled = false;
				itemTextImage = GameObject.Find ("Pickup Item BG").GetComponent<Image>();
			}catch{
				print ("no item text ui found");
			}
			try{
				inventoryText = GameObject.Find ("Pickup Inventory Text").GetComponent<Text>();
				inventoryText.enabled = false;
				inventoryImage = GameObject.Find("Pickup Inventory BG").GetComponent<Image>();
				inventoryImage.enabled = false;
			}catch{
				print ("no inventory text ui found");
			}
			try{
				showInfoText = GameObject.Find ("Information Pickup Inventory Text").GetComponent<Text>();
				showInfoText.enabled = false;
				showInfoTextImage = GameObject.Find("Information Pickup Inventory BG").GetComponent<Image>();
				showInfoTextImage.enabled = false;
			}catch{
				print ("no Info Text ui found");
			}
		}
		if (inventoryText == null) {
			print ("no inventory text ui found");
		}

	}



	/// <summary>
	/// Runs on the fixed timestep. The hover label shows only while its text is not empty.
	/// </summary>
	void FixedUpdate () {
		if (showItem) {

				if (itemText.text != string.Empty) {
					itemText.enabled = true;
					itemTextImage.enabled = true;
				}


		} else {
			itemText.enabled = false;
			itemTextImage.enabled = false;
		}
			
		if (showInventoryAdded) {
			// showTimer counts down by fixedDeltaTime and is reset to 3 after hiding; at the
			// default 0.02 s step, that is about 150 steps. A new message during display keeps the
			// remaining time.
			if (showTimer <= 0.00f) {
				showInventoryAdded = false;
				inventoryText.enabled = false;
				inventoryImage.enabled = false;
				showTimer = 3.0f;
			} else {
				inventoryText.enabled = true;
				inventoryImage.enabled = true;
				showTimer -= Time.fixedDeltaTime;
			}
		}
		// Works like the inventory message, but with a 5 second duration.
		if (showInfo) {
			if (infoTimer <= 0.0f) {
				showInfo = false;
				showInfoText.enabled = false;
				showInfoTextImage.enabled = false;
				infoTimer = 5;
			} else {
				showInfoText.enabled = true;
				showInfoTextImage.enabled = true;
				infoTimer -= Time.fixedDeltaTime;
			}
		}
	}
	public void ShowInfoText(string _text){
		showInfoText.text = _text;
		showInfo = true;
	}

	public void ShowInventoryText(string _text){
		inventoryText.text = _text;
		showInventoryAdded = true;
	}
}
