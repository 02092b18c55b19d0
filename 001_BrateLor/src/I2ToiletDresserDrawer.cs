using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class I2ToiletDresserDrawer : MonoBehaviour
{
	public bool isOpen;
	public bool isLocked;

	public Animator anim;
	public AudioClip openSound;
	public AudioClip closeSound;
	public AudioClip lockedSound;
	public AudioClip unlockSound;

	public AudioSource source;

	GameObject player;

	//Pickup Canvas object 
	public PickupUIContoller pc;
	public InventoryController ic;

	//The name to show in the Item GUI when not being used.
	public string GUIName = string.Empty;

	public bool canPressE;

	// Use this for initialization
	void Start ()
	{
		player = GameObject.FindGameObjectWithTag("Player");
		//If the Pickup UI Controller variable is empty.
		if (pc == null) {
			try {
				//Try to find the Pickup Canvas in the scene.
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				//Print an error message to the console.
				print ("cant find Pickup Canvas");
			}
		}
		//Try to find the inventory controller
		try {
			ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();
		} catch {
			print ("cant find invent controller");
		}

		//Check if we have assigned a sound effect.
		if (source != null) {
			try {
				//Assign the sound to the Audio Source in the scene.
				source.clip = openSound;
			} catch {
				//Print an error message to the console.
				print ("No closed clip assigned to Draw");
			}
		} else {
			try{
				source = gameObject.GetComponent<AudioSource>();

				try {
					//Assign the sound to the Audio Source in the scene.
					source.clip = openSound;
				} catch {
					//Print an error message to the console.
					print ("No closed clip assigned to Draw");
				}
			} catch {
				//Print an error message to the console.
				print ("Cant set source on Draw");
			}
		}

		//Try to setup animations if this item will move
		try {
			anim = gameObject.GetComponent<Animator> ();
			anim.SetBool ("DrawerOpen", false);
		}
		catch{
			//Print an error message to the console.
			print("No animation on Draw");
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		//If the mouse is not over a UI element.
		if (canPressE == true && Input.GetButtonDown ("Fire1") && !EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.5f) {
			//If the drawer is locked.
			if (isLocked == true) {

				//If the player has this drawer's key
				if (ic.hasRoomAKey == true) {
					
					if (gameObject.tag == "RoomALocked") {
						source.clip = unlockSound;
						source.Play ();
						isLocked = false;
					} else {
						//Change the animator state to locked
						anim.SetBool ("DrawerLocked", true);
						source.clip = lockedSound;
						source.Play ();
					}
				} else {
					anim.SetBool ("DrawerLocked", true);
					source.clip = lockedSound;
					source.Play ();
				}
			} else {

				if (isOpen == false) {
					//Set the drawer to be open.
					isOpen = true;
					//Change the audio to the open sound.
					source.clip = openSound;
					//Play the open sound.
					source.Play ();
					anim.SetBool ("DrawerOpen", true);
				} else {
					//Set the drawer to be closed.
					isOpen = false;
					//Change the audio to the close sound.
					source.clip = closeSound;
					//Play the close sound.
					source.Play ();
					anim.SetBool ("DrawerOpen", false);
				}
			}
		}
	}

	void OnMouseOver ()
	{
		//If the mouse is not over a UI element 
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2f) {
			//Show the Item GUI Text
			pc.itemText.text = GUIName;
			pc.showItem = true;
			canPressE = true;
		}
	}

	void OnMouseExit ()
	{
		//Check there is nothing beneath the mouse.
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			//Hide the Item GUI Text
			pc.itemText.text = string.Empty;
			pc.showItem = false;
			canPressE = false;
		}
	}


	public void SetClosed(){
		//Change the animator state to closed
		anim.SetBool ("DrawerLocked", false);
	}

	public void UnlockDrawer(){
		if (ic.whatWorldObjectClicked == "Locked Dresser Drawer") {
			source.clip = unlockSound;
			source.Play ();
			isLocked = false;
			anim.SetBool ("DrawerOpen", false);
			ic.InventoryPopupClose ();
			ic.hasRoomAKey = false;
			Destroy (gameObject.GetComponent<InventoryOpenClose> ());
		}
	}
}
