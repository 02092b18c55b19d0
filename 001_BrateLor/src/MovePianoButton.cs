/*
 * One-shot switch that slides the piano. When the player is within 2 units and hovering, Fire1
 * swaps the button's material from off to on, plays both sounds and moves the piano 1 unit along x
 * over 3.5 seconds. After that, isComeplete blocks further presses and hover prompts.
 */
using UnityEngine;
using UnityEngine.EventSystems;
 
public class MovePianoButton : MonoBehaviour {
	public string GUIName = string.Empty;

	public GameObject piano;
	public AudioSource pianoMoveSound;
	public bool isComeplete = false;

	public MeshRenderer rend;
	public Material off, on; 

	public AudioSource sound;

	private GameObject player;
	public PickupUIContoller pc;

	public bool canPressE;

	void Start () {
		rend = gameObject.GetComponent<MeshRenderer> ();
		rend.material = off;
		if (pc == null) {
			try {
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				print ("cant find global variables");
			}
		}
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	void Update () {
		// isComeplete is set on the first press, so Fire1 in later frames fails this test and the
		// piano moves only once.
		if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject () && !isComeplete && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f) {
			isComeplete = true;
			sound.Play ();
			rend.material = on;
			iTween.MoveBy(piano,iTween.Hash("x",1f,"loopType",iTween.LoopType.none,"time",3.5f));
			pianoMoveSound.Play ();
			isComeplete = true;
		}	
	}

	void OnMouseOver() {
		if (!EventSystem.current.IsPointerOverGameObject () && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f && !isComeplete) {
			pc.itemText.text = GUIName;
			pc.showItem = true;
			canPressE = true;
		}
	}
	void OnMouseExit(){
		// The prompt is cleared only when the pointer is not over a UI element.
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			pc.itemText.text = string.Empty;
			pc.showItem = false;
			canPressE = false;
		}
	}
}
