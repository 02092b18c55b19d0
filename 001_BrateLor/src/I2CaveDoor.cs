/*
 * Holds a door's open state and drives its animator's "DoorOpen" flag. Hovering within two units
 * of the player shows the door's label on the pickup canvas. ChangeLockState toggles the door
 * between open and closed. PlaySound plays the clip only when a source exists and it isn't already
 * playing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2CaveDoor : MonoBehaviour 
{
	public AudioSource source;
	public Animator anim;
	GameObject player;
	public PickupUIContoller pc;
	public bool isOpen;
	public bool isLocked = true;
	public bool canPressE;
	/// <summary>
	/// An empty label turns off the hover prompt entirely, because OnMouseOver checks for it.
	/// </summary>
	public string GUIName = string.Empty;

	void Start () 
	{
		try
		{
			source = gameObject.GetComponent<AudioSource>();
		}
		catch
		{
			print ("no audio source on " + name);
		}
		if (anim == null) 
		{
			anim = gameObject.GetComponent<Animator>();
		}
		player = GameObject.FindGameObjectWithTag ("Player");
		if (pc == null) 
		{
			try
			{
				pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
			}
			catch
			{
				print ("cant find global variables");
			}
		}
		// Syncs the animator with the inspector value, so a door set open in the editor starts
		// open.
		anim.SetBool ("DoorOpen", isOpen);
	}

	void Update()
	{
		if (canPressE) 
		{
			if (Input.GetButtonDown ("Fire1") && !EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2) 
			{
			}
		}
	}

	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2 && GUIName != string.Empty)
		{
			pc.itemText.text = GUIName;
			pc.showItem = true;
			canPressE = true;
		}
	}

	void OnMouseExit()
	{
		// The label stays up if the cursor left the door onto a UI element.
		if (!EventSystem.current.IsPointerOverGameObject ()) 
		{
			pc.itemText.text = string.Empty;
			pc.showItem = false;
			canPressE = false;
		}
	}

	public void ChangeLockState()
	{
		if(!isOpen)
		{
			isOpen = true;
			anim.SetBool("DoorOpen", true);
		}
		else if(isOpen)
		{
			isOpen = false;
			anim.SetBool("DoorOpen", false);
		}
	}

	public void PlaySound()
	{
		if(source != null)
		{
			if(!source.isPlaying)
			{
				source.Play();
			}
		}
	}
}
