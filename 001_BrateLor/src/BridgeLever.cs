/*
 * Lets the player pull a lever that raises a bridge. Hovering within 3 units sets canPressE.
 * Update then needs a Fire1 press, no UI under the pointer and the same distance before it plays
 * the animation, calls MoveBridgeUp and plays the sound.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class BridgeLever : MonoBehaviour {

	public bool isOn;
	public bool isMoving;
	float _timeBeforeClickableAgain = 0.0f;
	public float timeBeforeClickableAgain = 2.0f;
	public GameObject player;
	public AudioSource source;
	public Animator anim;
	public MoveBridge moveBridge;
	public bool canPressE;

	// Use this for initialization
	void Start () {

		try {
			player = GameObject.FindGameObjectWithTag ("Player");
		} catch {
			print ("no player found on " + gameObject.name);
		}
		// _timeBeforeClickableAgain only keeps a copy of the public delay and is not read
		// elsewhere in this class.
		_timeBeforeClickableAgain = timeBeforeClickableAgain;

		try {
			source = gameObject.GetComponent<AudioSource> ();
		} catch {
			print ("no audio source on " + gameObject.name);
		}

		try {
			anim = gameObject.GetComponent<Animator> ();
		} catch {
			print ("no aminator found on " + gameObject.name);
		}

		// Puts the Animator in the off pose at start, unless the lever begins switched on.
		if (!isOn) {
			anim.SetBool ("LeverOn", false);
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (canPressE && Input.GetButtonDown ("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance (gameObject.transform.position, player.transform.position) < 3.0f && !isMoving) {
			
			// Nothing in this class clears isMoving, so after the first accepted press later
			// presses are ignored here.
			isMoving = true;
			
			if (!isOn) {
				anim.SetBool ("LeverOn", true);
				isOn = true;
				if (moveBridge != null) {
					moveBridge.MoveBridgeUp ();
				}
			}
			
			// pull the lever!
			if (!source.isPlaying) {
				// Checking isPlaying keeps a press from restarting a clip that is still playing.
				source.Play ();
			}
			
		}
	
	}



	void OnMouseOver(){
		
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 3.0f) {
			
			
			canPressE = true;
			
			
		}
		
		
	}
	
	
	void OnMouseExit(){
		
		// Exit uses 4 units, not 3; a canPressE this lever set is cleared at any distance.
		if (!EventSystem.current.IsPointerOverGameObject () && (canPressE || Vector3.Distance (gameObject.transform.position, player.transform.position) < 4.0f)) {
			
			canPressE = false;
			
		}
		
	}
}
