/*
 * Opens two cave doors when the player enters this trigger, plays each door's sound and sets a
 * global flag. Load reapplies the open state without sound, removes the cave-closing trigger
 * object and then destroys itself.
 */
using UnityEngine;

public class I2CaveFinished : MonoBehaviour 
{

	public CaveDoor cd;
	public CaveDoor cd2;

	// Use this for initialization
	void Start ()
	{
		cd.isOpen = false;
		cd.anim.SetBool ("DoorOpen", false);
	}

	public void Load()
	{
		cd.isOpen = true;
		cd.anim.SetBool ("DoorOpen", true);
		cd2.isOpen = true;
		cd2.anim.SetBool ("DoorOpen", true);
		try
		{
			Destroy(GameObject.Find("T_ Cave Close"));
		}
		catch { }
		Destroy (gameObject);

	}

	void OnTriggerEnter (Collider col)
	{
		if (col.name == "Player") 
		{
			cd.isOpen = true;
			cd.anim.SetBool ("DoorOpen", true);
			cd.source.Play ();
			cd2.isOpen = true;
			cd2.anim.SetBool ("DoorOpen", true);
			cd2.source.Play ();
			GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t68 = true;
			gameObject.SetActive (false);
		}
	}
}
