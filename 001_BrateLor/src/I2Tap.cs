using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class I2Tap: MonoBehaviour
{
	public PickupUIContoller pc;
	public bool isOn;

	public GameObject water;
	public Transform onPoint;
	public Transform offPoint;

	public AudioSource source;
	public AudioClip waterEmptying;
	public AudioClip waterFilling;

	public float time = 5;

	public ParticleSystem ps;

	//The name to show in the Item GUI when not being used.
	public string GUIName = "Tap";

	//Player Location
	public GameObject player;

	public bool canPressE;

	// Use this for initialization
	void Start ()
	{
		//Find the player
		player = GameObject.FindGameObjectWithTag ("Player");
		if (pc == null) {
			try {
				//Try to find the Pickup Canvas in the scene.
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				//Print an error message to the console.
				print ("cant find global variables");
			}
		}
			
		if (water == null) {
			print ("no water set");
		} else {
			iTween.MoveTo (water, iTween.Hash ("Position", offPoint.position, "easetype", iTween.EaseType.easeInOutSine, "time", time));
			iTween.ScaleTo (water, new Vector3 (0, 0, 0), time);
		}
		if (onPoint == null) {
			print ("no on transform set");
		}
		if (offPoint == null) {
			print ("no off transform set");
		}
	}

	void Update ()
	{
		if (canPressE == true && Input.GetButtonDown ("Fire1") && !EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 3f) {
			if (isOn == true) {
				isOn = false;
			} else {
				isOn = true;
			}
		}
	}

	void FixedUpdate()
	{
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 4f) {
			if (isOn == true) {
				iTween.MoveTo (water, iTween.Hash ("Position", onPoint.position, "easetype", iTween.EaseType.easeInOutSine, "time", time));
				iTween.ScaleTo (water, new Vector3 (0.05f, 1, 0.05f), time);
				} else {
				iTween.MoveTo (water, iTween.Hash ("Position", offPoint.position, "easetype", iTween.EaseType.easeInOutSine, "time", time));
				iTween.ScaleTo (water, new Vector3 (0, 0, 0), time);
			}
		}
	}

	void OnMouseOver ()
	{
		//If the mouse is not over a UI element 
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.1) {
			//Show the Item GUI Text
			pc.itemText.text = GUIName;
			pc.showItem = true;
			canPressE = true;
		}

	}

	void OnMouseExit ()
	{
		//Check there is nothing beneath the mouse.
		if (!EventSystem.current.IsPointerOverGameObject () && (canPressE || Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.1)) {
			//Hide the Item GUI Text
			pc.itemText.text = string.Empty;
			pc.showItem = false;
			canPressE = false;
		}
	}
}
