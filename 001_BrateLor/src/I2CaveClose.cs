/*
 * Closes a cave door when the player walks into this trigger and records that in a global flag;
 * Load reapplies the closed state and removes the trigger instead.
 */
using UnityEngine;

public class I2CaveClose : MonoBehaviour
{
	public CaveDoor cd;

	// Use this for initialization
	void Start () 
	{
		cd.isOpen = true;
		cd.anim.SetBool ("DoorOpen", true);
		gameObject.SetActive (true);
	}

	public void Load()
	{
		cd.isOpen = false;
		cd.anim.SetBool ("DoorOpen", false);
		Destroy (gameObject);
	}

	void OnTriggerEnter (Collider col) 
	{
		if (col.name == "Player") 
		{
			cd.isOpen = false;
			cd.anim.SetBool ("DoorOpen", false);
			cd.source.Play ();
			GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t67 = true;
			gameObject.SetActive (false);
		}
	}
}
