/*
 * Lets the player turn a tap on and off by clicking it, and animates a water object to match.
 * Hovering within 2.1 units shows GUIName on the pickup canvas and arms the click. Update flips
 * isOn on Fire1 within 3 units. While the player is within 4 units, FixedUpdate tweens the water
 * over time seconds, either to onPoint at a thin stream scale or to offPoint at zero scale.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Tap : MonoBehaviour {

	public PickupUIContoller pc;
	public bool isOn, canPressE;
	public GameObject water;
	public Transform onPoint, offPoint;
	public string GUIName = "Tap";
	public float time = 5f;
	public AudioSource source;
	public AudioClip waterEmptying, waterFilling;
	public ParticleSystem ps;
	public GameObject player;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
		
		if (pc == null) {
			try {
				pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();	
			} catch {
				print ("cant find global variables");
			}
		}

		if (water == null) {
			print ("no water set");
		} else {
			// Shrinks the water to nothing at offPoint, so the tap starts off. offPoint must be
			// set whenever water is.
			iTween.MoveTo(water, iTween.Hash("Position", offPoint.position, "easetype", iTween.EaseType.easeInOutSine, "time", time));
			iTween.ScaleTo(water, new Vector3(0f, 0f, 0f), time);
		}

		if (onPoint == null) {
			print ("no on transform set");
		} 

		if (offPoint == null) {
			print ("no off transform set");
		}
	}

	void Update () {
		if (canPressE) {
			if (Input.GetButtonDown ("Fire1")) { 
				// A click still counts out to 3 units, wider than the 2.1 hover range that armed
				// it.
				if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 3f) {
					if (isOn) {
						isOn = false;
					} else {
						isOn = true;
					}
				}
			}
		}
	}

	void FixedUpdate () {
		// The tween is issued again every physics step while in range. Beyond 4 units no new tween
		// starts, so the water keeps what the last issued tween gave it.
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 4f) {
			if (isOn) {
				iTween.MoveTo(water, iTween.Hash("Position", onPoint.position, "easetype", iTween.EaseType.easeInOutSine, "time", time));
				iTween.ScaleTo(water, new Vector3(0.05f, 1f, 0.05f), time);
			} else {
				iTween.MoveTo(water, iTween.Hash("Position", offPoint.position, "easetype", iTween.EaseType.easeInOutSine, "time", time));
				iTween.ScaleTo(water, new Vector3(0f, 0f, 0f), time);
			}
		}
	}

	void OnMouseOver () {
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.1) {
				pc.itemText.text = GUIName;
				pc.showItem = true;

				canPressE = true;
		}
	}

	void OnMouseExit () {
		// Clears the prompt whenever the click was armed, even if the player has moved beyond 2.1
		// units, so the prompt is not left showing.
		if (!EventSystem.current.IsPointerOverGameObject () && (canPressE || Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.1)) {
			pc.itemText.text = string.Empty;
			pc.showItem = false;

			canPressE = false;
		}
	}
}
