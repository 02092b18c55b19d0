/*
 * Lets the player open and close a drawer by clicking it, driving the Animator bool DrawerOpen and
 * the shared pickup prompt. OnMouseOver sets canPressE and shows Open or Close, and Update acts on
 * that flag. OnMouseExit clears the prompt.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class I2DeskDrawer : MonoBehaviour {
	
	public bool isOpen;
	public string GUIName = "";
	
	public AudioSource source;
	public Animator anim;
	
	GameObject player;
	public PickupUIContoller pc;
	public bool canPressE;
	
	void Start () {
		source = this.gameObject.GetComponent<AudioSource>();
		anim = this.gameObject.GetComponent<Animator>();
		player = GameObject.Find("Player");
		if(pc == null)
		{
			try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}catch{
			print("cant find global variables");}
		}
		
		
		// The drawer always begins open, so the first valid click closes it.
		anim.SetBool("DrawerOpen", true);
		isOpen = true;
	}
	
	void Update () {
		
		// Hovering arms canPressE within 3 units, but a click needs under 2. At a distance of 2.5,
		// for example, the prompt shows and a click does nothing.
		if(canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f )
		{
			if(!isOpen)
			{
				anim.SetBool("DrawerOpen", true);
				isOpen = true;
			}
			else
			{
				anim.SetBool("DrawerOpen", false);
				isOpen = false;	
			}
		}
	}
	
	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f )
		{
			if(!isOpen)
			{
				pc.itemText.text  = "Open";
			}
			else
			{
				pc.itemText.text = "Close";
			}
			
			canPressE = true;
			pc.showItem = true;
		}
	}
	
	void OnMouseExit()
	{
		// Clears the prompt only if this drawer set it, so passing over without arming it leaves
		// another object's text alone.
		if(canPressE)
		{
			pc.itemText.text  = "";
			pc.showItem = false;
			canPressE = false;
		}
	}
}
