/*
 * Drives a safe's pull handle. Start finds the player and, by object name, any safe, animators or
 * pickup canvas left unassigned. Hovering within 2.1 units shows the "Pull" prompt and arms
 * canPressE. A Fire1 press plays the locked sound while the safe is incomplete. Otherwise it plays
 * the open sound and sets shouldOpen, and FixedUpdate then counts openTimer down before opening
 * the door.
 */
using UnityEngine;
using UnityEngine.EventSystems;
public class I2SafeHandle : MonoBehaviour {

	public PickupHandleController phc;
	public PickupUIContoller pc;
	public Animator safeAnim;
	public I2Safe safe;
	GameObject player;
	public Animator anim;
	public bool shouldOpen;
	public AudioSource lockedSound;
	public bool canPressE;

	public string GUIName = "Pull";

	public float openTimer = 1.0f;
	
	// Use this for initialization
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		// When a lookup fails, GetComponent is called on a null result and throws, so the catch
		// logs a message and Start carries on to the next lookup.
		if(safe == null){
			try{
				safe = GameObject.Find("Safe").GetComponent<I2Safe>();
			}
			catch{
				print("no safe found on " + gameObject.name);
			}
			
		}
		if(anim == null){
			try{
				anim = gameObject.GetComponent<Animator>();
			}
			catch{
				print("no safe found on " + gameObject.name);
			}
			
		}
		if(safeAnim == null){
			try{
				safeAnim = GameObject.Find("Safe Door").GetComponent<Animator>();
			}
			catch{
				print("no animator found on " + gameObject.name);
			}
		}	

		if(pc == null){
			try{
				pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
			}
			catch{}			
		}		
	}
	
	// Update is called once per frame
	void Update () {		 
		if(canPressE && Input.GetButtonDown("Fire1") && (!EventSystem.current.IsPointerOverGameObject()) && (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f)){
			if(!safe.isComplete){
				anim.SetBool("Used", true);
				lockedSound.Play();
			}else{
				shouldOpen = true;
				anim.SetBool("Used", true);
				safe.source.clip = safe.openSound;
				safe.source.Play();

			}
		}
	}

	void FixedUpdate(){
		if(shouldOpen){
			// With openTimer at 1.0 and a fixedDeltaTime of 0.02, the door opens about 50 fixed
			// steps after the press.
			if(openTimer <= 0){
				shouldOpen = false;
				// Only in section 30 is the handle also passed to phc.PickupHandle before the door
				// animation starts.
				if(GameObject.Find("Globals").GetComponent<Globals>().sectionNumber == 30){
				print("S");
				phc.PickupHandle();
				}
				safeAnim.SetBool("isOpened", true);
			}else{
				openTimer -= Time.fixedDeltaTime;
			}
		}
	}

	void OnMouseOver(){
		if ((!EventSystem.current.IsPointerOverGameObject()) && (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)){
			try{
			pc.itemText.text = GUIName;
			pc.showItem = true;
			}
			catch{}
			canPressE = true;
		}
	}

	void OnMouseExit(){
		{
			try{
			pc.itemText.text = string.Empty;
			pc.showItem = false;
			}
			catch{
				
			}
			canPressE = false;
		}
	}

	/// <summary>
	/// Clears the Used flag that Update sets on every accepted press.
	/// </summary>
	public void SetOff(){
		anim.SetBool("Used", false);
	}
}
