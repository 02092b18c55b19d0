/*
 * Component with empty Start and Update; it performs no actions.
 */
using UnityEngine;

public class PlayerHurtTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
