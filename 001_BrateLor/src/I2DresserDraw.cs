/*
 * Runs a dresser drawer that can be locked: a click within 3 units toggles the DrawerOpen
 * animation with open or close sounds. If it is locked, the click sets DrawerLocked and plays the
 * locked sound, and SetClosed clears DrawerLocked. Hover shows GUIName in the shared pickup prompt
 * and arms canPressE, which Update needs.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class I2DresserDraw : MonoBehaviour {
	
	public bool isOpen;
	public bool isLocked;
	public string GUIName = "";
	
	public AudioSource source;
	public AudioClip lockedSound;
	public AudioClip openSound;
	public AudioClip closeSound;
	
	public Animator anim;
	
	GameObject player;
	
	public PickupUIContoller pc;
	public bool canPressE;
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		
		// An AudioSource set in the inspector is kept, and only a missing one is looked up on this
		// object.
		if(source == null)
		{
			try{source = this.gameObject.GetComponent<AudioSource>();}
			catch
			{
				print("No audio source attached to door");
			}
		}
		// anim is never looked up, so it must be assigned in the inspector.
		if(pc == null)
		{
			try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}catch{}
		}
	}
	void Update () {
			
		// The hover check and the click check both use 3 units, so any armed hover can click.
		if(canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f )
		{
			if(!isLocked)
			{
				if(!isOpen)
				{
					isOpen = true;
					source.clip = openSound;
					source.Play();
					anim.SetBool("DrawerOpen", true);
				}
				else
				{
					isOpen = false;
					source.clip = closeSound;
					source.Play();
					anim.SetBool("DrawerOpen", false);
						
				}	
			}
			else
			{
				// DrawerLocked stays true until SetClosed is called.
				anim.SetBool("DrawerLocked", true);
				source.clip = lockedSound;
				source.Play();
			}
		}
	}	
	
	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f )
		{
			try{
				// Shows GUIName, which is empty by default, so an unset name shows blank text.
				pc.itemText.text = GUIName;
				pc.showItem = true;
			}catch{}
			canPressE = true;
		}
	}
	
	void OnMouseExit()
	{
		// Clears the prompt if this drawer armed it, or if the player is within 4 units. This
		// covers a player who walked off after hovering.
		if(!EventSystem.current.IsPointerOverGameObject() && (canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 4f) )
		{
			try{
				pc.itemText.text = "";
				pc.showItem = false;
			}catch{}
			canPressE = false;
		}
	}
	
	public void SetClosed()
	{
		anim.SetBool("DrawerLocked", false);
	}
}
