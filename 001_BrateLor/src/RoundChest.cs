/*
 * Gives a chest a hover label and a click response. Hovering within 2.1 units shows "Open" on the
 * pickup canvas and arms canPressE. A click within 2 units then plays the locked sound and sets
 * the animator's Locked flag. SetIdle clears that flag, and OpenChest switches to the open sound
 * and sets Open.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class RoundChest : MonoBehaviour
{


	public PickupUIContoller pc;
	public Animator anim;
	public AudioSource source;
	public AudioClip lockedSound;
	public AudioClip OpenSound;
	public bool isOpen;
	GameObject player;


	public bool canPressE;

	public string GUIName = string.Empty;

	void Start ()
	{
		player = GameObject.FindGameObjectWithTag ("Player");
		anim = this.gameObject.GetComponent<Animator> ();
		source = this.gameObject.GetComponent<AudioSource> ();
		source.clip = lockedSound;
		if (pc == null) {
			try {
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				print ("cant find global variables");
			}
	}
	}


	void Update ()
	{
		if (canPressE) {
			if (Input.GetButtonDown ("Fire1")) {
				if (!EventSystem.current.IsPointerOverGameObject ()) {
					if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 2) {
						source.clip = lockedSound;
						source.Play ();
						anim.SetBool ("Locked", true);
					}
				}
			}
		}
	}

	void OnMouseOver ()
	{
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 2.1) {

				// Errors from a missing pickup canvas are swallowed, so canPressE is still armed.
				try {
					if (!isOpen)
						pc.itemText.text = "Open";
					pc.showItem = true;

			} catch {

			}
				canPressE = true;

		}
	}
	}

	void OnMouseExit ()
	{
		// Unlike hover, leaving has no distance check, so it always disarms the chest unless the
		// pointer is over UI.
		if (!EventSystem.current.IsPointerOverGameObject ()) {
				try {
					pc.itemText.text = string.Empty;
					pc.showItem = false;
				} catch {

			}
				canPressE = false;
	}

	}

	public void SetIdle ()
	{
		anim.SetBool ("Locked", false);
	}

	public void OpenChest ()
	{
		source.volume = 0.8f;
		source.clip = OpenSound;
		source.Play ();
		anim.SetBool ("Open", true);
	}
}
