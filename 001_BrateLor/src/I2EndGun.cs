/*
 * Lets the player fire at this object from close range to trigger an ending. Hovering sets
 * canPressE and shows GUIName in the pickup prompt. A later Fire1 press unlocks an achievement,
 * starts the screen fade, sets preStart on the EndObjectTimer component and hides this object.
 * Start must have found the player and the pickup canvas before hovering or firing works.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class I2EndGun : MonoBehaviour {

	public GameObject cam;

	public FadeInOut fader;

	VoiceManager vm;

	public PickupUIContoller pc;
	public PickupSounds ps;

	public string itemName = "";
	public string GUIName = "";

	public float timer = 3;



	private GameObject player;

	public InventoryController ic;
	public SaveMenuManager saveManager;
	public ExamineController ec;

	public GlobalVariables gv;
	public bool started;
	public bool canPressE;

	// Use this for initialization
	void Start () {
		vm = GameObject.Find("Voice Manager").GetComponent<VoiceManager> ();
		try{
		ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();
		}catch{
			print ("cant find invent controller on " + gameObject.name);
		}
		if(pc == null){
			try{
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller>();
			}catch{
				print("cant find global variables");
			}
		}
		if(ps == null){
			try{
				ps = GameObject.Find ("PickupSounds").GetComponent<PickupSounds>();
			}catch{
				print("cant find pickup sound");
			}
		}

		// Cached once; the distance checks in Update and OnMouseOver both read this player's
		// position.
		player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	// Update is called once per frame
	void Update () {
		if (canPressE) {
			// Ignored while paused, with the inventory open, during a save or while an item is
			// being examined.
			if (Input.GetButtonDown ("Fire1") && !gv.isPaused && !ic.isOpen && !saveManager.isSaving && !ec.isExamining) {
				if (!EventSystem.current.IsPointerOverGameObject ()) {
					// Repeated here because OnMouseOver sets canPressE even when the player is
					// beyond 2.5 units.
					if (Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.5) {

						try{
							GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(19);
						}catch{
							print ("Cant find unlocked");
						}
						pc.enabled = false;
					ps.PlayPickupSound ("General");
						GameObject.Find ("Fade Panel").GetComponent<FadeInOut> ().fadeOut = true;
						GameObject.Find ("EndObjectTimer").GetComponent<EndObjectTimer> ().preStart = true;
						// Deactivating stops Update, so the ending sequence is started only once.
						gameObject.SetActive (false);
					}
				}
			}
		}
	}
	void OnMouseOver(){
		if(!EventSystem.current.IsPointerOverGameObject ()){
			try{
				if (Vector3.Distance (gameObject.transform.position, player.transform.position) < 2.5) {
					pc.itemText.text = GUIName;
					pc.showItem = true;
				} else {
					pc.itemText.text = "";
					pc.showItem = false;
				}
			}catch{
	}
			// Set whenever the pointer is not over UI, whether or not the prompt was shown.
			canPressE = true;
		}

	}
	/// <summary>
	/// Clears the prompt and blocks firing once the cursor leaves the collider.
	/// </summary>
	void OnMouseExit(){
		pc.itemText.text = "";
		pc.showItem = false;
		canPressE = false;
	}


}
