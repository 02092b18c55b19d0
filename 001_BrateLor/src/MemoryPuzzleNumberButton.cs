/*
 * Lets the player press one numbered button of the memory puzzle. Hovering within 2 units shows
 * GUIName on the pickup canvas and sets canPressE. A Fire1 press while canPressE is set, the
 * pointer is off any UI element and mpc.beginInput is true plays the sound, sets the Animator's
 * Pressed flag and passes id to mpc.ChangeColor. SetIdle clears Pressed again.
 */
using UnityEngine;
using UnityEngine.EventSystems;
 
public class MemoryPuzzleNumberButton : MonoBehaviour {
	public string GUIName = string.Empty;
	public string itemName = string.Empty;

	public MemoryPuzzleController mpc;
	public AudioSource sound;

	public Animator anim;

	private GameObject player;
	public PickupUIContoller pc;

	public int id;

	public bool canPressE;

	void Start () {
		anim = gameObject.GetComponent<Animator> ();

		if (mpc == null) {
			try {
				mpc = GameObject.Find ("MemoryPuzzleController").GetComponent<MemoryPuzzleController>();
			} catch {	
			}
		}
		if (pc == null) {
			try {
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				print ("cant find global variables");
			}
		}
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	void Update () {
		// Distance is checked again here because canPressE stays set until the cursor leaves, even
		// if the player walks away.
		if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject () && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f && mpc.beginInput) {
			sound.Play ();
			anim.SetBool ("Pressed", true);
			mpc.ChangeColor (id);
		}	
	}

	void OnMouseOver() {
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f) {
			pc.itemText.text = GUIName;
			pc.showItem = true;
			canPressE = true;
		}
	}
	void OnMouseExit(){
		pc.itemText.text = string.Empty;
		pc.showItem = false;
		canPressE = false;
	}

	public void SetIdle() {
		anim.SetBool ("Pressed", false);
	}
}
