/*
 * Closes a cave door when the player walks into this trigger, plays the door's sound, sets the t67
 * flag and disables itself. Start opens the door, and Load closes it without sound.
 */
using UnityEngine;


public class CaveClose : MonoBehaviour{

	public CaveDoor cd;

	void Start () 
	{
		cd.isOpen = true;
		cd.anim.SetBool("DoorOpen", true);
		this.gameObject.SetActive(true);
	}

	public void Load()
	{
		cd.isOpen = false;
		cd.anim.SetBool("DoorOpen", false);
		Destroy(this.gameObject);
	}

	void OnTriggerEnter (Collider col) {
		if (col.name == "Player") 
		{
			cd.isOpen = false;
			cd.anim.SetBool("DoorOpen", false);
			cd.source.Play();

			GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t67 = true;

			this.gameObject.SetActive(false);
		}
	}

}
