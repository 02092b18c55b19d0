/*
 * Opens a safe once when the player clicks it from close range. OnMouseOver arms the click by
 * setting canPressE and showing "Use" on the shared pickup canvas, and OnMouseExit disarms it and
 * clears the label. Update acts on Fire1 only while armed, with the pointer off UI and the player
 * under 2.5 units away. Opening plays the sound, sets the animator's Open flag and latches isOpen,
 * so later clicks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using EasyRoads3Dv3;

public class I2OfficeSafe : MonoBehaviour {

	public PickupUIContoller pc = null;
	public string itemName = string.Empty;
	public string GUIName = string.Empty;
	public bool isOpen = false;
	public AudioSource source;
	public Animator anim;
	GameObject player;
	public bool canPressE = false;
	
	void Start () 
	{
		if (pc == null)
		{
			try
			{
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller>();
			}
			catch
			{
				print ("cant find global variables");
			}
		}
		player = GameObject.FindGameObjectWithTag ("Player");
		// This replaces any AudioSource set in the Inspector with the one on this object.
		source = gameObject.GetComponent<AudioSource> ();
	}
	
	void Update () {
		if (canPressE)
		{
			if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
			{
				if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
				{
					if (!isOpen)
					{
						if (!source.isPlaying)
						{
							source.Play ();
						}
						anim.SetBool ("Open", true);
						isOpen = true;
					}
				}
			}
		}
	}
	
	void OnMouseOver()
	{
		if (!EventSystem.current.IsPointerOverGameObject())
		{
			if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
			{
				if (!isOpen)
				{
					pc.itemText.text = "Use";
					pc.showItem = true;
					canPressE = true;
				}
			}
		}
	}
	void OnMouseExit()
	{
		pc.itemText.text = string.Empty;
		pc.showItem = false;
		canPressE = false;
	}
}
