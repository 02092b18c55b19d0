/*
 * Hides the roof renderers and marks the player as not outside, both at Start and whenever an
 * object named Player enters this trigger.
 */
using UnityEngine;

public class I2HideRoof : MonoBehaviour
{
	public GlobalVariables gv;
	public MeshRenderer[] roof;

	// Use this for initialization
	void Start ()
	{
		gv = GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ();
		foreach (MeshRenderer m in roof)
		{
			m.enabled = false;
		}
		gv.isOutside = false;
	}
	
	void OnTriggerEnter (Collider col)
	{
		if (col.name == "Player") 
		{
			gv.isOutside = false;
			foreach (MeshRenderer m in roof)
			{
				m.enabled = false;
			}
		}
	}
}
