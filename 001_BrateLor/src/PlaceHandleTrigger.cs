/*
 * Starts the lever placement when an object named exactly Player enters, then deactivates itself
 * so it runs once.
 */
using UnityEngine;

public class PlaceHandleTrigger : MonoBehaviour {

    public PickupHandleController phc;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	void OnTriggerEnter (Collider col)
    {
        if(col.name == "Player")
        {
            phc.PlaceHandle();
            this.gameObject.SetActive(false);
        }
	}
}
