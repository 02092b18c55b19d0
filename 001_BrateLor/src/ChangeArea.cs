/*
 * When a Player-tagged collider enters, tells AreaManager to deactivate the trigger for
 * locationEntered and to switch to that area. An empty name is logged instead of switching.
 */
using UnityEngine;

public class ChangeArea : MonoBehaviour 
{
	AreaManager am;

	public string locationEntered;


	void Start () 
	{
		am = GameObject.Find("AreaManager").GetComponent<AreaManager> ();
	}
		

	public void OnTriggerEnter(Collider col)
	{
		if (col.tag == "Player") 
		{
			am.DeactivateTrigger (locationEntered);

			if(locationEntered != null && locationEntered != string.Empty)
			{
				am.ChangeArea(locationEntered);
			}
			else
			{
				print("location entered not set to change area on " + this.gameObject.name);
			}
		}

		
	}
}
