/*
 * Lights the left room once the flip-button puzzle (fbc) is complete. A Fire1 press while
 * canPressE is true swaps in the lit button and bulbs and plays a sound. It hides this button's
 * mesh and collider, then adds one to the gate puzzle's count and asks it to test for completion.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonLeftArea : MonoBehaviour
{
	public GatePuzzleController gpc;
	public I2FlipButtonController fbc;

	public AudioSource source;
	public bool canPressE;
	public GameObject player;
	public GameObject roomBulbOn;
	public GameObject roomBulbOff;
	public GameObject buttonOn;
	public GameObject bulbOn;
	public GameObject bulbOff;

	// Use this for initialization
	void Start ()
	{

		// Every room starts dark with the unlit button, whatever state was saved in the scene.
		buttonOn.SetActive (false);

		roomBulbOff.SetActive (true);
		roomBulbOn.SetActive (false);
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (fbc.isComplete == true) {
			if (canPressE && Input.GetButtonDown ("Fire1")) {
		
				buttonOn.SetActive (true);
				bulbOn.SetActive (true);
				bulbOff.SetActive (false);
				source.Play ();
		
				gameObject.GetComponent<MeshRenderer> ().enabled = false;
				// Turning off the collider ends the mouse-over events for this object.
				gameObject.GetComponent<BoxCollider> ().enabled = false;

				roomBulbOff.SetActive (false);
				roomBulbOn.SetActive (true);
			
				// The count goes up before TestComplete, so the test includes this press.
				gpc.count ++;
				gpc.TestComplete ();
			}
		}
	
	}


	void OnMouseOver(){
		
		// Hovering does nothing until fbc is complete, so the button cannot be armed early.
		if(fbc.isComplete == true){
			if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.5f) {
				
				
				canPressE = true;
				
				
			}
		}
		
		
	}
	
	
	void OnMouseExit(){
		canPressE = false;
		
	}
}
