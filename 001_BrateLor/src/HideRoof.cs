/*
 * Hides the roof meshes and marks the player as inside, both at Start and whenever an object named
 * "Player" enters this trigger; nothing here shows the meshes again.
 */
using UnityEngine;

public class HideRoof : MonoBehaviour {

	public GlobalVariables gv;
	public MeshRenderer[] roof;

	// Use this for initialization
	void Start () {
		gv = GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ();

		foreach (MeshRenderer item in roof) {
			item.enabled = false;
		}
		gv.isOutside = false;

	}
	
	void OnTriggerEnter(Collider col)
	{
		if (col.name == "Player") {
			
			gv.isOutside = false;
			
			foreach (MeshRenderer item in roof) {
				item.enabled = false;
			}
		}
	}
}
