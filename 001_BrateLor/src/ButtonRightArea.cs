/*
 * Does the same as the left button for the right room, but waits for the letter-lever puzzle (llc)
 * to be complete. It then lights the room, hides its own mesh and collider, and reports to the
 * shared gate puzzle controller.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ButtonRightArea : MonoBehaviour
{
	public GatePuzzleController gpc;
	public LetterLeverController llc;
	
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
		
		// The room starts dark and the lit button is hidden until the press.
		buttonOn.SetActive (false);
		
		roomBulbOff.SetActive (true);
		roomBulbOn.SetActive (false);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (llc.isComplete == true) {
			if (canPressE && Input.GetButtonDown ("Fire1")) {
				
				buttonOn.SetActive (true);
				bulbOn.SetActive (true);
				bulbOff.SetActive (false);
				source.Play ();
				
				gameObject.GetComponent<MeshRenderer> ().enabled = false;
				// Hiding the renderer and collider removes the button from view and from further
				// mouse-over events.
				gameObject.GetComponent<BoxCollider> ().enabled = false;
				
				roomBulbOff.SetActive (false);
				roomBulbOn.SetActive (true);
				
				// Both area buttons add to the same gpc.count, so the gate controller sees
				// progress from either room.
				gpc.count ++;
				gpc.TestComplete ();
			}
		}
		
	}
	
	
	void OnMouseOver(){
		
		if(llc.isComplete == true){
			if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.5f) {
				
				
				canPressE = true;
				
				
			}
		}
		
		
	}
	
	
	void OnMouseExit(){
		
		// Clears canPressE whenever the pointer leaves the button.
		canPressE = false;
		
	}
}
