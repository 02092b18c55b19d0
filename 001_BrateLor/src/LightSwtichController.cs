/*
 * Keeps one flag per cave light switch, set by Activate and cleared by DeActivate with the switch
 * number 1 to 5, and rechecks after every change. When all five are on, it disables the switches
 * and their colliders and opens the door with its open sound. It then destroys the DoorOpenClose
 * component and the rattle trigger collider.
 */
using UnityEngine;

public class LightSwtichController : MonoBehaviour 
{
	public bool l1;
	public bool l2;
	public bool l3;
	public bool l4;
	public bool l5;

	public bool isComplete;

	public I2LightSwitch ls1;
	public I2LightSwitch ls2;
	public I2LightSwitch ls3;
	public I2LightSwitch ls4;
	public I2LightSwitch ls5;

	public DoorOpenClose door;
	public BoxCollider doorRattleTrigger;

	void Start () 
	{
	
	}
	public void TestComplete ()
	{
		if(l1 && l2 && l3 && l4 && l5)
		{
			ls1.enabled = false;
			ls2.enabled = false;
			ls3.enabled = false;
			ls4.enabled = false;
			ls5.enabled = false;

			ls1.gameObject.GetComponent<BoxCollider>().enabled = false;
			ls2.gameObject.GetComponent<BoxCollider>().enabled = false;
			ls3.gameObject.GetComponent<BoxCollider>().enabled = false;
			ls4.gameObject.GetComponent<BoxCollider>().enabled = false;
			ls5.gameObject.GetComponent<BoxCollider>().enabled = false;

			isComplete = true;
			door.anim.SetBool("DoorOpen",true);
			door.source.clip = door.openSound;
			door.source.Play();
			// The anim and source reads above happen before this; Destroy removes only the
			// component, not the door GameObject.
			Destroy(door);
			Destroy(doorRattleTrigger);
		}
	}
	/// <summary>
	/// Numbers outside 1 to 5 change no flag but still run the check.
	/// </summary>
	public void Activate(int value) 
	{
		switch(value)
		{
		case 1:
			l1 = true;
			break;
		case 2:
			l2 = true;
			break;
		case 3:
			l3 = true;
			break;
		case 4:
			l4 = true;
			break;
		case 5:
			l5 = true;
			break;
		}
		
		TestComplete ();
	}
	public void DeActivate(int value)
	{
		switch(value)
		{
		case 1:
			l1 = false;
			break;
		case 2:
			l2 = false;
			break;
		case 3:
			l3 = false;
			break;
		case 4:
			l4 = false;
			break;
		case 5:
			l5 = false;
			break;
		}
		
		TestComplete();
	}

}
