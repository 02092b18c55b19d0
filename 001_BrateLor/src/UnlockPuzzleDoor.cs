/*
 * Opens the linked door when the Player enters this trigger.
 */
using UnityEngine;

public class UnlockPuzzleDoor : MonoBehaviour 
{
	public DoorOpenClose doc;
	void Start () 
	{
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "Player")
		{
			doc.isOpen = true;
			doc.anim.SetBool("DoorOpen",true);
			gameObject.SetActive(false);
		}
	}
}
