/*
 * Handles a book that can be pulled out once to reveal a cabinet. Hovering within 1.9 units shows
 * a "Pull Out Book" prompt and arms clicking. A Fire1 click within 1.85 units, not over UI,
 * unlocks achievement 18, plays the sound, slides the book out and starts a countdown. When the
 * countdown ends, FixedUpdate slides the cabinet over five seconds. isComplete keeps the whole
 * sequence from repeating.
 */
using UnityEngine;

public class I2CabinetBookSlide : MonoBehaviour
{
	public GameObject cabinet;
	public AudioSource source;
	public string GUIName = string.Empty;
	public bool isComplete;
	public PickupUIContoller pc;
	public Vector3 inPos;
	public Vector3 outPos;
	public Vector3 cabinetStartPos;
	public Vector3 cabinetEndPos;
	public OfficeShelfController osc;
	public float delayTimer = 0.4f;
	private GameObject player;
	public bool delayBegin;
	public bool canPressE;
	// Use this for initialization
	void Start ()
	{
		if (pc == null) {
			try {
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				print ("cant find global variables");
			}
		}

		player = GameObject.FindGameObjectWithTag ("Player");
		// The book's out position is its start position moved 0.0682 units along world x.
		outPos = new Vector3 (this.gameObject.transform.position.x + 0.0682f, this.gameObject.transform.position.y, this.gameObject.transform.position.z);

		cabinetStartPos = cabinet.transform.position;
		// For example, a cabinet at (2, 0, 5) ends at (2.0682, 0, 6).
		cabinetEndPos = new Vector3 (cabinet.transform.position.x + 0.0682f, cabinet.transform.position.y, cabinet.transform.position.z + 1);


	}

	void FixedUpdate ()
	{
		// The delay is counted in physics steps. With the default 0.4 and a fixedDeltaTime of
		// 0.02, the cabinet starts moving after about 20 steps. delayTimer is never restored, so
		// this fires once.
		if (delayBegin == true) {
			if (delayTimer <= 0.00f) {
				MoveCabinet ();
				delayBegin = false;
			} else {
				delayTimer -= Time.fixedDeltaTime;
			}
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (canPressE == true) {
			if (Input.GetButtonDown ("Fire1")) {
				// The empty branch swallows clicks that land on UI elements.
				if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject ()) {
				} else if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 1.85f) {
					if (isComplete == false) {
						// A missing Unlocker is only logged, and the book and cabinet still move.
						try {
							GameObject.Find ("Unlocker").GetComponent<AchievementUnlocker> ().UnlockAchivementValue (18);
						} catch {
							print ("Cant find unlocked");
						}
						source.Play ();
						iTween.MoveTo (this.gameObject, iTween.Hash ("Position", outPos, "Time", 0.3f));
						delayBegin = true;
						isComplete = true;
					}

				}
			}
		}
	}

	void OnMouseOver ()
	{ 
		if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject ()) {
		} else {
			if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 1.9f) {
				if (isComplete == false) {
					pc.itemText.text = "Pull Out Book";
					pc.showItem = true;
					canPressE = true;
				}
			}
		}
	}

	void OnMouseExit ()
	{
		if (UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject ()) {
		} else {
			if (canPressE || Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 2f) {

				try {
					pc.itemText.text = string.Empty;
					pc.showItem = false;
				} catch {
				}
				canPressE = false;
			}
		}
	}

	public void MoveCabinet ()
	{
		iTween.MoveTo (cabinet, iTween.Hash ("Position", cabinetEndPos, "Time", 5f));
	}
}
