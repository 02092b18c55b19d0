using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class I2TurnValve : MonoBehaviour
{
	public ValveController vc;
	//Pickup Canvas object 
	public PickupUIContoller pc;
	public AudioSource source;

	//The name to show in the Item GUI when not being used.
	public string GUIName = string.Empty;

	//Player Location
	private GameObject player;
	public bool isComplete;
	public bool canPressE;

	// Use this for initialization
	void Start ()
	{
		//If the Pickup UI Controller variable is empty.
		if (pc == null) {
			try {
				//Try to find the Pickup Canvas in the scene.
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				//Print an error message to the console.
				print ("cant find pickup canvas on " + gameObject.name);
			}
		}
			
		if (vc == null) {
			try{
				vc = GameObject.Find ("Valve Controller").GetComponent<ValveController>();
			}
			catch{
				print("cant find valce controller on " + gameObject.name);
			}
		}

		//Find the player
		player = GameObject.FindGameObjectWithTag ("Player");
	}

	void Update ()
	{
		if (canPressE == true && Input.GetButtonDown ("Fire1") && isComplete == false && !EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2f) {
			source.Play ();
			gameObject.GetComponent<BoxCollider> ().enabled = false;
			iTween.RotateBy (gameObject, iTween.Hash ("y", 1f, "easeType", "easeInOutBack", "time", 5f, "delay", 0.2f));
			GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t82 = true;
			isComplete = true;
			vc.TurnValve ();
		}
	}

	void OnMouseOver ()
	{
		//If the mouse is not over a UI element 
		if (isComplete == false && !EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2f) {
			//Show the Item GUI Text
			pc.itemText.text = GUIName;
			pc.showItem = true;
			canPressE = true;
		}
	}

	void OnMouseExit ()
	{
			//Hide the Item GUI Text
			pc.itemText.text = string.Empty;
			pc.showItem = false;
			canPressE = false;
	}
}
