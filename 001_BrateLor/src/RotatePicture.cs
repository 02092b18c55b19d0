/*
 * Makes a picture a clickable puzzle piece that turns a quarter turn per click and tells the
 * puzzle controller whether it now sits at its correct step. Hovering within range shows the
 * picture's name on the shared pickup canvas and arms canPressE. Update then handles the click: it
 * starts a tween and a sound and sets the rotating lock, which FixedUpdate releases after
 * defaultTimer seconds. LoadPosition turns the picture instantly by a saved step.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

public class RotatePicture : MonoBehaviour
{
	public PickupUIContoller pc;
	GlobalVariables gv;

	public string GUIName = string.Empty;

	public float rotateAmount = 90f;
	public float speed = 2.1f;
	private float timer;
	public float defaultTimer;

	public AudioSource source;
	public AudioClip clip;

	/// <summary>
	/// Current quarter-turn step, cycling through 0 to 3.
	/// </summary>
	public int position;

	/// <summary>
	/// The step, 0 to 3, that counts as solved for this picture; it is compared with position after
	/// each click.
	/// </summary>
	public int correctPosition;

	/// <summary>
	/// Set on each accepted click and cleared by FixedUpdate, so clicks made during a turn are
	/// ignored.
	/// </summary>
	public bool rotating;

	public GameObject player;

	public RotatePicturePuzzleController rppc;

	/// <summary>
	/// Set by OnMouseOver only while the player is within 3 units, and cleared by OnMouseExit.
	/// </summary>
	public bool canPressE;

	void Start ()
	{
		timer = defaultTimer;
		player = GameObject.FindGameObjectWithTag ("Player");

		if (pc == null) {
			try {
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			}
			catch {
				print ("cant find global variables");
			}
		}

		try {
			source = this.gameObject.GetComponent <AudioSource> ();
			source.clip = clip;

		} catch {
			print ("no audio source on " + gameObject.name);
		}
		// Found by exact object name; Update uses rppc without a null check, so that object must
		// exist.
		rppc = GameObject.Find ("Rotate Picture Puzzle Controller").GetComponent<RotatePicturePuzzleController> ();

	}


	void Update ()
	{
		if (canPressE) {
			if (Input.GetButtonDown ("Fire1")) {
				if (!EventSystem.current.IsPointerOverGameObject ()) {
					if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 3) {
						if (rotating == false) {
							rotating = true;
							// iTween counts amounts in full turns, so 0.25 on z is 90 degrees,
							// spread over 3 seconds.
							iTween.RotateBy (this.gameObject, iTween.Hash ("z", 0.25f, "time", 3f, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.easeInOutSine));
							if (source != null && source.isPlaying == false) {
								source.Play ();//plays sound while picture is rotating

							}

							// If at the last position rotate back to first position
							position++;
							// Four quarter turns make a full circle: from 3 the increment gives 4,
							// which wraps to 0 to match the picture's look.
							if (position > 3) {//just sets it all back to the beginning
								position = 0; //back to start(which would be 0!)
							}

							// The object's name decides which of the controller's four flags this
							// picture sets. The controller is asked to test the whole set only
							// when this picture becomes correct, since a wrong picture cannot
							// complete it.
							if (this.gameObject.transform.name == "Rotate Picture A") { //checks what this is
								if (position == correctPosition) {
									rppc.pictureACorrect = true;
									rppc.TestAllCorrect ();
								} else { // if its not correct its just false
									rppc.pictureACorrect = false;

								}
							}

							if (this.gameObject.transform.name == "Rotate Picture B") {
								if (position == correctPosition) {
									rppc.pictureBCorrect = true;
									rppc.TestAllCorrect ();
								} else {
									rppc.pictureBCorrect = false;


								}
							}

							if (this.gameObject.transform.name == "Rotate Picture C") {
								if (position == correctPosition) {
									rppc.pictureCCorrect = true;
									rppc.TestAllCorrect ();
								} else {
									rppc.pictureCCorrect = false;


								}
							}
							if (this.gameObject.transform.name == "Rotate Picture D") {
								if (position == correctPosition) {
									rppc.pictureDCorrect = true;
									rppc.TestAllCorrect ();
								} else {
									rppc.pictureDCorrect = false;


								}
							}
						}
					}

				}
			}
		}
	}
	void FixedUpdate ()
	{
		if (rotating == true) {
			// Counts down in fixed steps; if defaultTimer is 3, the lock lifts after about 3
			// seconds, near the end of the tween.
			if (timer <= 0) {
				timer = defaultTimer;
				rotating = false;
			} else {
				timer -= Time.fixedDeltaTime;

			}
		}

	}

	void OnMouseOver ()
	{
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 3) {
				pc.itemText.text = GUIName; //this layers the name of the object
				pc.showItem = true;
				canPressE = true;

			}
		}
	}

	void OnMouseExit ()
	{
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			// Clears the label and canPressE only within 4 units, a little wider than the 3-unit
			// hover range; from farther away they keep their last values.
			if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 4.0) {
				pc.itemText.text = string.Empty;
				pc.showItem = false;  // now it doesnt put up the name of the object..
				canPressE = false;
			}
		}
	}

	/// <summary>
	/// Turns the picture instantly (time 0) by the step times a quarter turn, relative to its
	/// current angle; 2 gives 0.5, a half turn. Values outside 0 to 3 do nothing.
	/// </summary>
	public void LoadPosition (int _position)
	{

		if (_position == 0)
			iTween.RotateBy (this.gameObject, iTween.Hash ("z", 0f, "time", 0f, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.easeInOutSine));

		if (_position == 1) {
			iTween.RotateBy (this.gameObject, iTween.Hash ("z", 0.25f, "time", 0f, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.easeInOutSine));
		}
		if (_position == 2) {
			iTween.RotateBy (this.gameObject, iTween.Hash ("z", 0.5f, "time", 0f, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.easeInOutSine));
		}
		if (_position == 3) {
			iTween.RotateBy (this.gameObject, iTween.Hash ("z", 0.75f, "time", 0f, "looptype", iTween.LoopType.none, "easetype", iTween.EaseType.easeInOutSine));
		}

	}


}
