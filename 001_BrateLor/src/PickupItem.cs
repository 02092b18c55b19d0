/*
 * Lets the player collect a scene object into the inventory by pressing Fire1 while pointing at
 * it. OnMouseOver shows GUIName through the shared PickupUIContoller and sets canPressE. Update
 * waits for Fire1, checks that no pause, inventory, save or examine state blocks input and that
 * the player is within 2.5 units, then branches on itemName to set an InventoryController flag,
 * play a sound and trigger any story clip, achievement or GlobalVariables change. It then posts
 * the inventory message, hides the object and can pass objectName to a named puzzle controller.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PickupItem : MonoBehaviour {
	VoiceManager vm;

	/// <summary>
	/// Selects the branch in Update and must match one of its literal names exactly; an unmatched
	/// name sets no inventory flag, but the shared steps after the branch (messages, hiding,
	/// controller activation) still run.
	/// </summary>
	public string itemName = string.Empty;
	/// <summary>
	/// Story clip index handed to vm.PlayStoryClip by the Old Chest Key, Basement Key and Handheld
	/// Transceiver branches; for example, a value of 12 passes 12 to PlayStoryClip.
	/// </summary>
	public int value;
	public InventoryController ic;
	public PickupUIContoller pc;
	public PickupSounds ps;

	/// <summary>
	/// Used as the hover label and as the prefix of the pickup message; for example, "Lighter"
	/// gives "Lighter added to inventory".
	/// </summary>
	public string GUIName = string.Empty;
	/// <summary>
	/// Only read when shouldAlsoTurnOn is true: gameObjectName picks which controller object to
	/// Find, and objectName is passed to that controller's Activate.
	/// </summary>
	public string gameObjectName = string.Empty;
	public string objectName = string.Empty;
	/// <summary>
	/// Passed to ShowInfoText after pickup only when showExtraInfo is true.
	/// </summary>
	public string itemInfoText = string.Empty;

	GameObject player;
	public bool shouldAlsoTurnOn;
	public bool showExtraInfo;

	public SaveMenuManager saveManager;
	public ExamineController ec;
	public GlobalVariables gv;
	public GameObject handRadio;
	/// <summary>
	/// Set by OnMouseOver and cleared by OnMouseExit; Update ignores Fire1 unless it is true, so a
	/// pickup needs the cursor on this object's collider.
	/// </summary>
	public bool canPressE;

	/// <summary>
	/// Looks up the player's receiver only on the object named "Handheld Transceiver Pickup"; on
	/// every other pickup handRadio keeps its inspector value.
	/// </summary>
	void Awake(){
		if (gameObject.name == "Handheld Transceiver Pickup") {
			handRadio = GameObject.Find ("Player Handheld Receiver");
		}	
	}

	void Start () {
		// Bronze Key and Silver Key stay hidden unless the INITIATE_SECRET_BUTTON preference is 1;
		// PlayerPrefs.GetInt returns 0 for a missing key, so they are hidden by default. The rest
		// of Start still runs after SetActive(false).
		if (gameObject.name == "Bronze Key") 
		{
			if (PlayerPrefs.GetInt ("INITIATE_SECRET_BUTTON") == 1) 
			{
				gameObject.SetActive (true);
			} 
			else 
			{
				gameObject.SetActive (false);
			}
		}
		if (gameObject.name == "Silver Key") 
		{
			if (PlayerPrefs.GetInt ("INITIATE_SECRET_BUTTON") == 1) 
			{
				gameObject.SetActive (true);
			} 
			else 
			{
				gameObject.SetActive (false);
			}
		}
		// vm is used directly by the branches that play clip "value", so the "Voice Manager"
		// object must exist when Start runs.
		vm = GameObject.Find ("Voice Manager").GetComponent<VoiceManager>();
		try{
			// Always replaces any inspector value. If the object is missing, the null access is
			// caught and only a message is printed, leaving ic null.
			ic = GameObject.Find ("InventoryController").GetComponent<InventoryController>();
		}catch{
			print ("cant find invent controller on " + gameObject.name);
		}
		// pc and ps are looked up only when the inspector left them empty, so an assigned
		// reference takes priority over the scene search.
		if(pc == null){
			try{
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller>();
			}catch{
				print ("cant find global variables");
			}
		}
		if(ps == null){
			try{
				ps = GameObject.Find ("PickupSounds").GetComponent<PickupSounds>();
			}catch{
				print ("cant find pickup sound");
			}
		}
		saveManager = GameObject.Find("SaveMenuManager").GetComponent<SaveMenuManager> ();
		ec = GameObject.Find("ExamineController").GetComponent<ExamineController> ();
		gv = GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ();
		// The distance checks in Update and OnMouseOver measure against this tagged object.
		player = GameObject.FindGameObjectWithTag("Player");
	}

	void Update(){
		// Each nested check must pass in the same frame: hover flag, Fire1 pressed this frame, not
		// paused, inventory closed, not saving, not examining, pointer not over UI, and player
		// within range.
		if(canPressE)
			if (Input.GetButtonDown ("Fire1")){
				if(!gv.isPaused){//Make sure not paused
					if(!ic.isOpen){//make sure not opening inventory
						if(!saveManager.isSaving){//make sure not saving
							if(!ec.isExamining){
								if(!EventSystem.current.IsPointerOverGameObject()){// not over gui
									// The 2.5 unit range matches the one in OnMouseOver, so the
									// label only shows when a press would also succeed.
									if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 2.5f) {//In distance
										// Each branch sets its own InventoryController flag and
										// plays "Key" or "General" through ps; a missing ps only
										// prints a message, so the pickup still completes.
										if (itemName == "RoomAKey") {
											ic.hasRoomAKey = true;

											if(ps != null){
												ps.PlayPickupSound ("Key");
											}else{
												print ("no audio source on item picking up");
											}
											try {
												// The clip plays only when the object named "1 -
												// Hall A Enter" is found and active; if it is not
												// found, the null access is caught and a message is
												// printed.
												if (GameObject.Find ("1 - Hall A Enter").activeInHierarchy) {
													GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().PlayStoryClip (7);
												}
											} catch {
												print ("Cant find music manager");
											}
											
										} else if (itemName == "Candle 1") {
											ic.hasCandle1 = true;
											// Each candle, book and statue branch also sets one
											// numbered flag on GlobalVariables to false (t75
											// here), looking the object up again rather than using
											// gv.
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t75 = false;
											if (ps != null) {
												ps.PlayPickupSound ("General");
											} else {
												print ("no audio source on item picking up on " + itemName);
											}

										} else if (itemName == "Candle 2") {
											ic.hasCandle2 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t76 = false;
											if (ps != null) {
												ps.PlayPickupSound ("General");
											} else {
												print ("no audio source on item picking up on " + itemName);
											}
										} else if (itemName == "Candle 3") {
											ic.hasCandle3 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t77 = false;
											if (ps != null) {
												ps.PlayPickupSound ("General");
											} else {
												print ("no audio source on item picking up on " + itemName);
											}
										} else if (itemName == "Candle 4") {
											ic.hasCandle4 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t78 = false;
											if (ps != null) {
												ps.PlayPickupSound ("General");
											} else {
												print ("no audio source on item picking up on " + itemName);
											}
										} else if (itemName == "Candle 5") {
											ic.hasCandle5 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t79 = false;
											if (ps != null) {
												ps.PlayPickupSound ("General");
											} else {
												print ("no audio source on item picking up on " + itemName);
											}
										} else if (itemName == "Candle 6") {
											ic.hasCandle6 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t80 = false;

											if (ps != null) {
												ps.PlayPickupSound ("General");
											} else {
												print ("no audio source on item picking upon " + itemName);
											}
										} else if (itemName == "Flashlight") {
											try {
												// Achievement 2 is requested before the inventory
												// flag is set; if the "Unlocker" lookup fails, the
												// exception is caught and the pickup continues.
												GameObject.Find ("Unlocker").GetComponent<AchievementUnlocker> ().UnlockAchivementValue (2);
											} catch {
												print ("Cant find unlocked");
											}
											ic.hasFlashlight = true;

											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}

											try {
												if (GameObject.Find ("1 - Hall A Enter").activeInHierarchy) {
													GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().PlayStoryClip (8);
												}
											} catch {
												print ("Cant find music manager");
											}
										} else if (itemName == "UV Lense Cap") {
											ic.hasLenseCap = true;

											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}

											try {
												GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().PlayStoryClip (9);
											} catch {
												print ("Cant find music manager");
											}
										} else if (itemName == "Old Chest Key") {
											// Plays the clip selected by this pickup's value field
											// rather than a fixed number.
											vm.PlayStoryClip (value);
											ic.hasOldChestKey = true;
											if(ps != null){
												ps.PlayPickupSound ("Key");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Book 1") {
											ic.hasBook1 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t60 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Book 2") {
											ic.hasBook2 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t61 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Book 3") {
											ic.hasBook3 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t62 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Book 4") {
											ic.hasBook4 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t63 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Special Object 1") {
											try {
												// Special Object 1, 2 and 3 request achievements 22,
												// 23 and 24 in turn.
												GameObject.Find ("Unlocker").GetComponent<AchievementUnlocker> ().UnlockAchivementValue (22);
											} catch {
												print ("Cant find unlocked");
											}
											ic.hasSpecialObject1 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Special Object 2") {
											try {
												GameObject.Find ("Unlocker").GetComponent<AchievementUnlocker> ().UnlockAchivementValue (23);
											} catch {
												print ("Cant find unlocked");
											}
											ic.hasSpecialObject2 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Special Object 3") {
											try {
												GameObject.Find ("Unlocker").GetComponent<AchievementUnlocker> ().UnlockAchivementValue (24);
											} catch {
												print ("Cant find unlocked");
											}
											ic.hasSpecialObject3 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Lighter") {
											try {
												// Lighter, Hammer and Map Piece 1 play fixed clips
												// 35, 36 and 37, each guarded so a missing "Voice
												// Manager" does not stop the pickup.
												GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().PlayStoryClip (35);
											} catch {
												print ("Cant find music manager");
											}
											ic.hasLighter = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Metal Pipe") {
											ic.hasWaterPipe = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Value") {
											ic.hasValve = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Card1") {
											ic.hasCard1 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Card2") {
											ic.hasCard2 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Card3") {
											ic.hasCard3 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Card4") {
											ic.hasCard4 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Card5") {
											ic.hasCard5 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Card6") {
											ic.hasCard6 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Card7") {
											ic.hasCard7 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Card8") {
											ic.hasCard8 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Valve") {
											ic.hasValve = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Basement Key") {
											vm.PlayStoryClip (value);
											ic.hasBasementKey = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "FloorLever") {
											ic.hasFloorHandle = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Hammer") {
											try {
												GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().PlayStoryClip (36);
											} catch {
												print ("Cant find music manager");
											}
											ic.hasHammer = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Map Piece 1") {
											try {
												GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().PlayStoryClip (37);
											} catch {
												print ("Cant find music manager");
											}
											ic.hasMapPiece1 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Map Piece 2") {
											ic.hasMapPiece2 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Map Piece 3") {
											ic.hasMapPiece3 = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Statue 1") {
											ic.hasStatue1 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t69 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Statue 2") {
											ic.hasStatue2 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t70 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Statue 3") {
											ic.hasStatue3 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t71 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Statue 4") {
											ic.hasStatue4 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t72 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Statue 5") {
											ic.hasStatue5 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t73 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Statue 6") {
											ic.hasStatue6 = true;
											GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t74 = false;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Handheld Transceiver") {
											// The transceiver branch runs four separate steps:
											// clip "value", adding the receiver to the voice
											// sources, activating the manager's handRadio, and
											// opening "Cave Door 1" through its Animator. Each
											// lookup has its own try, so one failure does not skip
											// the later steps.
											vm.PlayStoryClip (value);
											ic.hasHandheldTransmitter = true;
											try {
												GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().AddHandHeldReceiverToSources ();
											} catch {
												print ("Cant add hand held erceiver to speaker audio source list");
											}
											try {
												GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().handRadio.SetActive (true);
											} catch {
												print ("cant turn off hand radio on bench in voice manager");
											}
											try {
												GameObject.Find ("Cave Door 1").GetComponent<Animator> ().SetBool ("DoorOpen", true);
											} catch {
												print ("cant open door after picking up hand radio");
											}
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Front Door Key") {
											ic.hasFrontDoorKey = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Special Lens Cap") {
											ic.hasSpecialLenseCap = true;
											if(ps != null){
												ps.PlayPickupSound ("General");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Spy Room Key") {
											ic.hasSpyRoomKey = true;
											if(ps != null){
												ps.PlayPickupSound ("Key");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Silver Key") {
											ic.hasSilverKey = true;
											if(ps != null){
												ps.PlayPickupSound ("Key");
											}else{
												print ("no audio source on item picking up");
											}
										} else if (itemName == "Bronze Key") {
											ic.hasBronzeKey = true;
											if(ps != null){
												ps.PlayPickupSound ("Key");
											}else{
												print ("no audio source on item picking up");
											}
										}

										//Things all pickups share to turn items off
										if(showExtraInfo){
											pc.ShowInfoText(itemInfoText);
										}
										// Starts the timed inventory message handled by
										// PickupUIContoller.FixedUpdate.
										pc.ShowInventoryText (GUIName + " added to inventory");
										// Clears the hover label set by OnMouseOver before the
										// object is hidden, so the name does not stay on screen.
										pc.itemText.text = string.Empty;
										pc.showItem = false;
										// Hiding the object does not end this method; the
										// controller activation below still runs in the same call.
										this.gameObject.SetActive (false);
										if(shouldAlsoTurnOn){
											// Only the five listed controller names are handled,
											// each with its own component type; any other
											// gameObjectName does nothing.
											if(gameObjectName != null && objectName != null){
												if(gameObjectName == "BookPuzzleController"){
													GameObject.Find(gameObjectName).GetComponent<BookPuzzleController>().Activate(objectName);
												}
												if(gameObjectName == "SpecialObjectPlacementController"){
													GameObject.Find(gameObjectName).GetComponent<SpecialObjectPlacementController>().Activate(objectName);
												}
												if(gameObjectName == "Candle Puzzle Controller"){
													GameObject.Find(gameObjectName).GetComponent<CandlePuzzleController>().Activate(objectName);
												}
												if(gameObjectName == "CardPlaceController"){
													GameObject.Find(gameObjectName).GetComponent<CardPlaceController>().Activate(objectName);
												}
												if(gameObjectName == "StatueReturnController"){
													GameObject.Find(gameObjectName).GetComponent<StatueReturnController>().Activate(objectName);
												}
											}
										}

									}
								}
							}
						}
					}
				}
			}
	}


	//Only show item information, dont allow pickups here
	void OnMouseOver(){
		// Runs every frame while the cursor is over the collider, but only when the pointer is not
		// over UI. Outside 2.5 units the label is cleared. Exceptions, such as a null pc or
		// player, are swallowed.
		if(!EventSystem.current.IsPointerOverGameObject()){
			try{
				if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 2.5f) {
					pc.itemText.text = GUIName;
					pc.showItem = true;
				} else {
					pc.itemText.text = string.Empty;
					pc.showItem = false;
				}
			}catch{
			}
			// Set regardless of distance, since Update checks the range again at the moment of the
			// press.
			canPressE = true;
		}
	}

	void OnMouseExit(){
		// Cleared before the UI check, so leaving the collider always blocks pickup even when the
		// pointer is over UI.
		canPressE = false;
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			if (!EventSystem.current.IsPointerOverGameObject ()) {
				try {
					pc.itemText.text = string.Empty;
					pc.showItem = false;
				} catch {
				}
			}
		}
	}
}
