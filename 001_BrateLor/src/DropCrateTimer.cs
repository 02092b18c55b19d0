/*
 * Holds a door open from the start. Once doorStarted is set, it waits closeDoorTimer seconds and
 * closes the door with its close sound, then switches the light off lightTimer seconds later; with
 * the defaults that is 1 s, then 2 s.
 */
using UnityEngine;

public class DropCrateTimer : MonoBehaviour {
	
	public bool doorStarted;
	public DoorOpenClose doc;
	public GameObject myLight;
	public bool lightOut;
	public float closeDoorTimer = 1, lightTimer = 2;	
	// Use this for initialization
	void Start () {
		doc.anim.SetBool("DoorOpen",true);			
	}
	
	void FixedUpdate () {
		if(doorStarted) {
			if(closeDoorTimer <= 0) {
				doc.anim.SetBool("DoorOpen",false);
				doc.source.clip = doc.closeSound;
				doc.source.Play();
				doorStarted = false;
				lightOut = true;			
			}
			else {
				closeDoorTimer -= Time.fixedDeltaTime;
			}			
		}		
	
		if(lightOut) {
			if(lightTimer <= 0) {
				myLight.SetActive(false);
			}
			else {
				lightTimer -= Time.fixedDeltaTime;
			}
		}
	}
}
