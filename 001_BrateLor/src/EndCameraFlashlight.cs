using UnityEngine;

public class EndCameraFlashlight : MonoBehaviour {
	
	public Globals g;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(g.hasFlashlight) {
			gameObject.GetComponent<Light>().enabled = true;
		}
		else {
			gameObject.GetComponent<Light>().enabled = false;
		}
	}
}
