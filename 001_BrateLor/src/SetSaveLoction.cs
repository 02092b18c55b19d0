/*
 * Stores this trigger's locationEntered as the current area in GlobalVariables whenever an object
 * tagged Player enters it.
 */
using UnityEngine;

public class SetSaveLoction : MonoBehaviour {

	private GlobalVariables gv;
	public string locationEntered;

	// Use this for initialization
	void Start () {
		gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
	}

	void OnTriggerEnter(Collider col){
		if(col.tag == "Player"){
			gv.area = locationEntered;
		}
	}
}
