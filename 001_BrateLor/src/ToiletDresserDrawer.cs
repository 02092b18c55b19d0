/*
 * A drawer the player clicks to open and close, with a locked state that needs the room A key.
 * Start gathers the pickup canvas, inventory controller, audio source and this object's Animator.
 * Update handles clicks within 2.5 units once hovering within 2 units has set canPressE.
 * UnlockDrawer is the inventory route, and it also spends the key.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ToiletDresserDrawer : MonoBehaviour {

	public bool isOpen, isLocked, canPressE;
	public string GUIName = string.Empty;
	public Animator anim;
	public AudioClip openSound, closeSound, lockedSound, unlockSound;
	public AudioSource source;
	private GameObject player;
	public PickupUIContoller pc;
	public InventoryController ic;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
		if (pc == null) {
			try {
				pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();	
			} catch {
				print ("cant find Pickup Canvas");
			}
		}

		try {
			ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();
		} catch {
			print ("cant find invent controller");
		}

		// Falls back to this object's AudioSource when none is assigned. Either way the clip
		// starts as openSound.
		if (source != null) {
			try {
				source.clip = openSound;
			} catch {
				print ("No closed clip assigned to Draw");
			}
		} else {
			try {
				source = gameObject.GetComponent<AudioSource>();

				try {
					source.clip = openSound;
				} catch {
					print ("No closed clip assigned to Draw");
				}

			} catch {
				print ("Cant set source on Draw");
			}
		}

		try {
			// Replaces any inspector-assigned Animator with this object's own, and starts it
			// closed.
			anim = gameObject.GetComponent<Animator>();
			anim.SetBool ("DrawerOpen", false);
		} catch {
			print ("No animation on Draw");
		}
	}

	void Update () {
		if (canPressE) {
			if (Input.GetButtonDown ("Fire1")) {
				if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.5) {
					// With the key, only a drawer tagged RoomALocked unlocks, and that click only
					// unlocks it; opening takes another click. This path keeps the key. Any other
					// locked drawer plays the locked animation and sound.
					if (isLocked) {
						if (ic.hasRoomAKey == true) {
							if (gameObject.tag == "RoomALocked") {
								source.clip = unlockSound;
								source.Play ();
								isLocked = false;
							} else {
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
							isOpen = true;
							source.clip = openSound;
							source.Play ();
							anim.SetBool ("DrawerOpen", true);
						
						} else {
							isOpen = false;
							source.clip = closeSound;
							source.Play ();
							anim.SetBool ("DrawerOpen", false);
						
						}
					}
				}
			}
		}
	}
	
	void OnMouseOver () {
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2f) {
			// The empty catch lets canPressE be set even when the pickup canvas is missing.
			try {
				pc.itemText.text = GUIName;
				pc.showItem = true;
			} catch {
				
			}

			canPressE = true;
		
		}
	}

	void OnMouseExit () {
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			try {
				pc.itemText.text = string.Empty;
				pc.showItem = false;
			} catch {
				
			}

			// This runs at any distance, so a click works only while the cursor stays on the
			// drawer.
			canPressE = false;
		}
	}

	/// <summary>
	/// Clears DrawerLocked, which a click on a locked drawer sets. Nothing in this class calls it.
	/// </summary>
	public void SetClosed () {
		anim.SetBool ("DrawerLocked", false);
	}

	public void UnlockDrawer () {
		// Acts only when the inventory reports an object named exactly "Locked Dresser Drawer" was
		// clicked. Unlike the click path, it spends the key and leaves the drawer closed.
		if (ic.whatWorldObjectClicked == "Locked Dresser Drawer") {
			source.clip = unlockSound;
			source.Play ();
			isLocked = false;
			anim.SetBool ("DrawerOpen", false);
			ic.InventoryPopupClose ();
			ic.hasRoomAKey = false;
			Destroy (this.gameObject.GetComponent<InventoryOpenClose>());
		}
	}
}
