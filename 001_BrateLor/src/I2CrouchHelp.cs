/*
 * Shows a crouch hint on the pickup canvas when the player enters this trigger, then deactivates
 * itself so the hint appears once.
 */
using UnityEngine;

public class I2CrouchHelp : MonoBehaviour 
{
	public string itemInfoText = "Hold 'C' to Crouch";

	public PickupUIContoller pc;

	// Use this for initialization
	void Start () 
	{
		if(pc == null)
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
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			pc.ShowInfoText(itemInfoText);
			gameObject.SetActive (false);
		}
	}
}
