/*
 * Calls ChangeWorld when any collider enters, then deactivates itself so this happens once.
 */
using UnityEngine;

public class PianoTrigger : MonoBehaviour {

    public ChangeToNormalA changer; 

	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter(Collider col)
    {
            changer.ChangeWorld();
        gameObject.SetActive(false);
    }
}
