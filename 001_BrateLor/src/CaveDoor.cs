/*
 * Drives an animated cave door whose state lives in isOpen and is mirrored to the animator's
 * DoorOpen flag. Other scripts change it through ChangeLockState, or set both values directly.
 * Hovering the mouse while the player is within two units shows GUIName on the pickup canvas and
 * sets canPressE. Moving the mouse off clears both.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;


public class CaveDoor : MonoBehaviour{

	public AudioSource source;

	public Animator anim;

	private GameObject player;

	public bool isLocked = true;

	public bool isOpen;

	public string GUIName = string.Empty;

	public PickupUIContoller pc;

	public bool canPressE;



	void Start () 
	{
		try{
			// The source is taken from this object and replaces any value assigned in the
			// inspector.
			source = this. gameObject.GetComponent<AudioSource>();
		}
		catch{
			print ("no audio source on " + this.gameObject.name);
		}

		if(anim == null)
		{
			anim = this.gameObject.GetComponent<Animator>();
		}

		player = GameObject.FindGameObjectWithTag("Player");

		if (pc == null) {
			try {
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				print ("cant find global variables");
			}
		}
		// Aligns the animator with the starting isOpen, so a door marked open starts open.
		anim.SetBool("DoorOpen", isOpen);
	}

	void Update()
	{
		if (canPressE && Input.GetButtonDown ("Fire1") && !EventSystem.current.IsPointerOverGameObject ()) {
			if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 2) {

			}
		}
	}

	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject ())
		{
			if((Vector3.Distance (this.gameObject.transform.position , player.transform.position)<2)&& GUIName != string.Empty)
			{
				pc.itemText.text = GUIName;
				pc.showItem = true;
				canPressE = true;
			}
		}
	}

	void OnMouseExit()
	{
		if(!EventSystem.current.IsPointerOverGameObject ())
		{
			// Clears the label when canPressE is set even if the player has since moved beyond two
			// units, so the label does not stay on screen.
			if(canPressE || Vector3.Distance (this.gameObject.transform.position , player.transform.position)<2)
			{
				pc.itemText.text = string.Empty;
				pc.showItem = false;
				canPressE = false;
			}
		}
	}

	/// <summary>
	/// Toggles isOpen and DoorOpen together and leaves isLocked unchanged, so two calls return the
	/// door to where it began.
	/// </summary>
	public void ChangeLockState()
	{
		if (isOpen) {
			isOpen = false;
			anim.SetBool ("DoorOpen", false);
		} else {
			isOpen = true;
			anim.SetBool ("DoorOpen", true);
		}
	}

	public void PlaySound()
	{
		if(source != null)
		{
			// Skips Play while the clip is running, so repeated calls don't restart it.
			if(!source.isPlaying)
			{
				source.Play();
			}
		}
	}

}
