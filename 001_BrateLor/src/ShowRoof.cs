/*
 * Sets the outside flag in GlobalVariables and enables every listed roof renderer when an object
 * named Player, matched by name rather than tag, enters the trigger.
 */
using UnityEngine;

public class ShowRoof : MonoBehaviour {

	public GlobalVariables gv;
	public MeshRenderer[] roof ;

	// Use this for initialization
	void Start () {
		gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
	}

	void OnTriggerEnter(Collider col){
		if(col.name == "Player"){
			gv.isOutside = true;	
			foreach(MeshRenderer m in roof){
				m.enabled = true;
			}
		}
	}
}
