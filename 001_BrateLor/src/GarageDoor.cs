/*
 * Each call flips the parent Animator's openDoor flag, opening or closing the door, and plays the
 * door clip when one is set.
 */
using UnityEngine;

public class GarageDoor : MonoBehaviour {

	public AudioClip garageDoorSound;
	
	public void ToggleDoor ()
	{
		Animator animator = transform.parent.GetComponent<Animator>();
		animator.SetBool("openDoor",!animator.GetBool("openDoor"));
		if(garageDoorSound!=null)
		AudioSource.PlayClipAtPoint(garageDoorSound,transform.position);
	}
}
