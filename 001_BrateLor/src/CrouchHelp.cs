/*
 * Shows itemInfoText through the pickup canvas the first time a Player-tagged collider enters,
 * then disables itself so it never repeats. Start finds the canvas by name if unassigned.
 */
using UnityEngine;

public class CrouchHelp : MonoBehaviour{

	void Start () {
			if (pc == null) {
				try {
					pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
				} catch {
					print ("cant find global variables");
				}
			}
	}

	public PickupUIContoller pc;

	public string itemInfoText = "Hold 'C' to Crouch";

	void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
			pc.ShowInfoText (itemInfoText);
			this.gameObject.SetActive (false);
		}
	}
}
