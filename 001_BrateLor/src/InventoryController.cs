/*
 * Runs the player's inventory screen and keeps a flag per collectible item. Pressing the Inventory
 * button in Update, or calling InventoryPopup from a world interaction, freezes the player, shows
 * the canvas and rebuilds the item buttons from the flags in DoImages. ShowInfoText and
 * TurnOnNotesPanel then fill the screen's text or switch it to the note list from NoteController.
 * The flags round-trip through PlayerPrefs keys: SaveInventoryItems writes them as 1 or 0. On a
 * saved game, Start arms a short FixedUpdate countdown after which LoadInventoryItems reads them
 * back and destroys the matching world pickups.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class InventoryController : MonoBehaviour {

	/// <summary>
	/// Ownership flags, one per item. DoImages, ShowInfoText and LoadInventoryItems tie each flag
	/// to a fixed slot index shared by inventoryButtons, inventoryImages and inventoryDiscriptions.
	/// That slot order is not the declaration order below: the three special objects take slots 8
	/// to 10, ahead of the lens cap at 11.
	/// </summary>
	[Header("Inventory Items Vairables")]
	public bool hasRoomAKey;
	public bool hasFlashlight;
	public bool hasCandle1;
	public bool hasCandle2;
	public bool hasCandle3;
	public bool hasCandle4;
	public bool hasCandle5;
	public bool hasCandle6;
	public bool hasLenseCap;
	public bool hasOldChestKey;
	public bool hasBook1;
	public bool hasBook2;
	public bool hasBook3;
	public bool hasBook4;
	public bool hasSpecialObject1;
	public bool hasSpecialObject2;
	public bool hasSpecialObject3;
	public bool hasLighter;
	public bool hasWaterPipe;
	public bool hasCard1;
	public bool hasCard2;
	public bool hasCard3;
	public bool hasCard4;
	public bool hasCard5;
	public bool hasCard6;
	public bool hasCard7;
	public bool hasCard8;
	public bool hasValve;
	public bool hasBasementKey;
	public bool hasFloorHandle;
	public bool hasHammer;
	public bool hasMapPiece1;
	public bool hasMapPiece2;
	public bool hasMapPiece3;
	public bool hasStatue1;
	public bool hasStatue2;
	public bool hasStatue3;
	public bool hasStatue4;
	public bool hasStatue5;
	public bool hasStatue6;
	public bool hasHandheldTransmitter;
	public bool hasFrontDoorKey;
	public bool hasSpyRoomKey;
	/// <summary>
	/// Unlike the other flags, this one is never written by SaveInventoryItems. LoadInventoryItems
	/// only ever sets it to true, from the INITIATE_SECRET_BUTTON key, and it has no world pickup
	/// field.
	/// </summary>
	public bool hasGoldenKey;
	public bool hasSpecialLenseCap;
	public bool hasBronzeKey;
	public bool hasSilverKey;

	/// <summary>
	/// World pickup objects that LoadInventoryItems destroys when the saved flag says the item is
	/// already held, so a loaded game does not show an item both in the inventory and in the scene.
	/// </summary>
	[Header("Inventory Item Gameobjects")]
	public GameObject roomAKey;
	public GameObject flashlight;
	public GameObject candle1;
	public GameObject candle2;
	public GameObject candle3;
	public GameObject candle4;
	public GameObject candle5;
	public GameObject candle6;
	public GameObject lenseCap;
	public GameObject oldChestKey;
	public GameObject book1;
	public GameObject book2;
	public GameObject book3;
	public GameObject book4;
	public GameObject specialObject1;
	public GameObject specialObject2;
	public GameObject specialObject3;
	public GameObject lighter;
	public GameObject waterPipe;
	public GameObject card1;
	public GameObject card2;
	public GameObject card3;
	public GameObject card4;
	public GameObject card5;
	public GameObject card6;
	public GameObject card7;
	public GameObject card8;
	public GameObject valve;
	public GameObject basementKey;
	public GameObject floorHandle;
	public GameObject hammer;
	public GameObject mapPiece1;
	public GameObject mapPiece2;
	public GameObject mapPiece3;
	public GameObject statue1;
	public GameObject statue2;
	public GameObject statue3;
	public GameObject statue4;
	public GameObject statue5;
	public GameObject statue6;
	public GameObject handheldTransmitter;
	public GameObject frontDoorKey;
	public GameObject spyRoomKey;
	public GameObject specialLensCap;
	public GameObject bronzeKey;
	public GameObject silverKey;

	/// <summary>
	/// inInventory and isOpen are always set and cleared together by the open and close paths shown
	/// here.
	/// </summary>
	[Header("Other")]
	public bool inInventory;
	public bool canUseInventory;
	/// <summary>
	/// Update reads the pause, examine and reading states from these controllers, and the screen
	/// stays shut while any of them is active.
	/// </summary>
	public GlobalVariables gv;
	public ExamineController ec;
	public NoteController nc;
	public Text examineItemText;
	/// <summary>
	/// Both arrays are indexed by item slot, so each must hold at least 47 entries (slots 0 to 46)
	/// or DoImages throws on the first missing slot.
	/// </summary>
	public Sprite[] inventoryImages;
	public GameObject[] inventoryButtons;
	/// <summary>
	/// Descriptions shown by ShowInfoText, in the same slot order as inventoryButtons.
	/// </summary>
	public string[] inventoryDiscriptions;
	/// <summary>
	/// One shared source plays every inventory sound, so starting a new clip replaces whichever one
	/// is playing.
	/// </summary>
	public AudioSource source;
	public AudioClip openSound;
	public AudioClip changeSound;
	public AudioClip clickSound;
	public AudioClip failSound;
	public vp_FPController playerController;
	public vp_FPInventory playerInventory;
	public vp_FPInput playerInput;
	public vp_SimpleCrosshair playerCrossHair;
	public WeaponSwayScript flashlightSway;
	public WeaponSwayScript uvLightSway;
	/// <summary>
	/// Toggled by Update, InventoryPopup and InventoryPopupClose; Update uses it to decide whether
	/// the Inventory button opens or closes the screen.
	/// </summary>
	public bool isOpen;
	/// <summary>
	/// Set by InventoryPopup to the string its caller passes in, and reset to empty by both close
	/// paths.
	/// </summary>
	public string whatWorldObjectClicked;
	public GameObject inventroyCanvas;
	public GameObject infoText;
	public GameObject activeClickedGameObject;
	public SaveMenuManager smm;

	// Use this for initialization
	void Start () {

		int hasLoad = 0;
		// PlayerPrefs.GetInt returns 0 when the key was never written, so a fresh install counts
		// as having no saved game.
		hasLoad = PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME");
		// Clearing loaded arms the FixedUpdate countdown that later calls LoadInventoryItems.
		// Without a saved game, loaded keeps its initial true and no load runs.
		if (hasLoad == 1 && loaded)
			loaded = false;

		// Each lookup only runs when the reference was not set in the inspector. If
		// GameObject.Find returns null, the chained GetComponent throws, and the catch turns that
		// into a printed message so Start continues.
		if (playerController == null){
			try{
				playerController = GameObject.Find("Player").GetComponent<vp_FPController>();
			}
			catch{
				print("no player controller found on " + gameObject.name);
			}
		}
		if (playerInput == null){
			try{
				playerInput = GameObject.Find("Player").GetComponent<vp_FPInput>();
			}
			catch{
				print("no player input found on " + gameObject.name);
			}
		}
		if (playerCrossHair == null){
			try{
				playerCrossHair = GameObject.Find("Player").GetComponent<vp_SimpleCrosshair>();
			}
			catch{
				print("no player input found on " + gameObject.name);
			}
		}
		if (playerInventory == null){
			try{
				playerInventory = GameObject.Find("Player").GetComponent<vp_FPInventory>();
			}
			catch{
				print("no player input found on " + gameObject.name);
			}
		}
		if (gv == null){
			try {
				gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
			}
			catch{
				print("no global variables set on " + gameObject.name);
			}
		}
		if (examineItemText == null){
			try{
				examineItemText = GameObject.Find("Examine Item Text").GetComponent<Text>();
			}
			catch{
				print("no global variables set on " + gameObject.name);
			}
		}
		// Only a null array is reported here; an array that is too short for the 47 slots is not
		// checked.
		if (inventoryButtons == null){
			print("No buttons set on " + gameObject.name);
		}

		// These lookups have no try/catch, so these scene objects must exist by name or Start
		// throws at this point.
		smm = GameObject.Find("SaveMenuManager").GetComponent<SaveMenuManager>();
		flashlightSway = GameObject.Find("PlayerFlashLight").GetComponent<WeaponSwayScript>();
		uvLightSway = GameObject.Find("UVLight").GetComponent<WeaponSwayScript>();
		infoText = GameObject.Find("Inventory Info Text");

		// When no canvas is assigned, the object named Player is removed from the scene.
		if (inventroyCanvas == null) {
			Destroy(GameObject.Find("Player"));
		}

		// The canvas starts hidden and the info text empty, so the first open shows a clean
		// screen.
		inventroyCanvas.SetActive(false);
		infoText.GetComponent<Text>().text = string.Empty;
		ec = GameObject.Find("ExamineController").GetComponent<ExamineController>();
		nc = GameObject.Find("NoteController").GetComponent<NoteController>();
		// The note canvas is hidden as well, so the inventory and notes both start closed.
		nc.noteCanvas.SetActive(false);

		// Update treats the next Inventory press as an open because isOpen starts false.
		isOpen = false;
	}

	/// <summary>
	/// Starts true, so no load happens unless Start finds a saved game and clears it.
	/// </summary>
	public bool loaded = true;
	/// <summary>
	/// Seconds of fixed-step time to wait before loading. With a fixedDeltaTime of 0.02 this is
	/// about ten fixed steps, and the load runs on the first step after the timer reaches zero.
	/// </summary>
	public float delayLoadTimer = 0.2f;
	/// <summary>
	/// Holds off the load until Start has run and the delay has passed, then runs
	/// LoadInventoryItems exactly once by setting loaded back to true.
	/// </summary>
	void FixedUpdate () {
		if (!loaded)
		{
			if (delayLoadTimer <= 0){
				LoadInventoryItems();
				loaded = true;
			}
			else {
				delayLoadTimer -= Time.fixedDeltaTime;
			}
		}
	}
		
	void Update () {
		// Inventory input is ignored while the game is paused, a save is running, an item is being
		// examined, a note is being read, or canUseInventory is false.
		if (!gv.isPaused && !smm.isSaving && !ec.isExamining && !nc.isReading && canUseInventory) {
			if (Input.GetButtonDown ("Inventory")) {
				// The same button toggles the screen: when it is closed this branch opens it,
				// otherwise the else branch closes it.
				if (!isOpen) {
					inInventory = true;
					source.clip = openSound;
					source.Play ();
					inventroyCanvas.SetActive (true);
					isOpen = true;
					// Freezing the controller, disabling input, unlocking the cursor, hiding the
					// crosshair and stopping both light sway scripts lets the mouse work on the
					// canvas without the view moving underneath it.
					playerController.SetState ("Freeze");
					playerInput.enabled = false;
					vp_Utility.LockCursor = false;
					playerCrossHair.Hide = true;
					flashlightSway.enabled = false;
					uvLightSway.enabled = false;

					// Clears any description left from the last visit before DoImages rebuilds the
					// buttons from the current flags.
					infoText.GetComponent<Text> ().text = string.Empty;
					DoImages ();
				} else {
					inInventory = false;
					inventroyCanvas.SetActive (false);
					isOpen = false;
					// Close undoes each open step in the same order: unfreeze, re-enable input,
					// lock the cursor, show the crosshair and restart sway.
					playerController.SetState ("Freeze", false);
					playerInput.enabled = true;
					vp_Utility.LockCursor = true;
					playerCrossHair.Hide = false;
					flashlightSway.enabled = true;
					uvLightSway.enabled = true;
					// Dropping the stored world-object string means a later manual open does not
					// act on an old popup request.
					whatWorldObjectClicked = string.Empty;
				}
			}
		}
	}

	/// <summary>
	/// Opens the inventory on behalf of a world interaction and stores the caller's identifier in
	/// whatWorldObjectClicked. Unlike Update, it skips the pause, saving, examine and reading
	/// checks, and it does not clear the info text.
	/// </summary>
	public void InventoryPopup(string _whatWorldObjectClicked)  {
		inInventory = true;
		whatWorldObjectClicked = _whatWorldObjectClicked;
		// The open sound only starts if the shared source is silent, so a popup does not cut off a
		// sound that is already playing.
		if (!source.isPlaying) {
			source.clip = openSound;
			source.Play ();
		}
		inventroyCanvas.SetActive (true);
		isOpen = true;
		playerController.SetState ("Freeze");
		playerInput.enabled = false;
		vp_Utility.LockCursor = false;
		playerCrossHair.Hide = true;
		flashlightSway.enabled = false;
		uvLightSway.enabled = false;

		DoImages ();

	}

	/// <summary>
	/// Closes a popup-opened inventory. It first resets the screen to the item panel, so a visit
	/// that ended on the notes list reopens on items next time.
	/// </summary>
	public void InventoryPopupClose() {
		TurnOnInventoryPanel ();
		inInventory = false;
		inventroyCanvas.SetActive (false);
		isOpen = false;
		playerController.SetState ("Freeze", false);
		playerInput.enabled = true;
		vp_Utility.LockCursor = true;
		playerCrossHair.Hide = false;
		flashlightSway.enabled = true;
		uvLightSway.enabled = true;
		whatWorldObjectClicked = string.Empty;
	}

	/// <summary>
	/// Rebuilds the item grid from the flags. Every slot is either shown with its sprite from
	/// inventoryImages or hidden. A slot whose flag went false since the last open therefore
	/// disappears, and a held item keeps its button active.
	/// </summary>
	void DoImages() {
		if (hasRoomAKey){
			// overrideSprite replaces the Image's displayed sprite without changing its assigned
			// sprite.
			inventoryButtons [0].GetComponent<Image>().overrideSprite = inventoryImages [0];
			inventoryButtons[0].SetActive (true);
		}
		else
			inventoryButtons[0].SetActive(false);
		
		if (hasFlashlight){
			inventoryButtons [1].GetComponent<Image>().overrideSprite = inventoryImages [1];
			inventoryButtons[1].SetActive (true);
		}
		else
			inventoryButtons[1].SetActive(false);
		
		if (hasCandle1){
			inventoryButtons [2].GetComponent<Image>().overrideSprite = inventoryImages [2];
			inventoryButtons[2].SetActive (true);
		}
		else
			inventoryButtons[2].SetActive(false);
		
		if (hasCandle2){
			inventoryButtons [3].GetComponent<Image>().overrideSprite = inventoryImages [3];
			inventoryButtons[3].SetActive (true);
		}
		else
			inventoryButtons[3].SetActive(false);
		
		if (hasCandle3){
			inventoryButtons [4].GetComponent<Image>().overrideSprite = inventoryImages [4];
			inventoryButtons[4].SetActive (true);
		}
		else
			inventoryButtons[4].SetActive(false);
		
		if (hasCandle4){
			inventoryButtons [5].GetComponent<Image>().overrideSprite = inventoryImages [5];
			inventoryButtons[5].SetActive (true);
		}
		else
			inventoryButtons[5].SetActive(false);
		
		if (hasCandle5){
			inventoryButtons [6].GetComponent<Image>().overrideSprite = inventoryImages [6];
			inventoryButtons[6].SetActive (true);
		}
		else
			inventoryButtons[6].SetActive(false);
		
		if (hasCandle6){
			inventoryButtons [7].GetComponent<Image>().overrideSprite = inventoryImages [7];
			inventoryButtons[7].SetActive (true);
		}
		else
			inventoryButtons[7].SetActive(false);
		
		// The index jumps back to 8 here: special objects fill slots 8 to 10, and the lens cap
		// follows at 11, matching the order in ShowInfoText.
		if (hasSpecialObject1){
			inventoryButtons [8].GetComponent<Image>().overrideSprite = inventoryImages [8];
			inventoryButtons[8].SetActive (true);
		}
		else
			inventoryButtons[8].SetActive(false);
		
		if (hasSpecialObject2){
			inventoryButtons [9].GetComponent<Image>().overrideSprite = inventoryImages [9];
			inventoryButtons[9].SetActive (true);
		}
		else
			inventoryButtons[9].SetActive(false);
		
		if (hasSpecialObject3){
			inventoryButtons [10].GetComponent<Image>().overrideSprite = inventoryImages [10];
			inventoryButtons[10].SetActive (true);
		}
		else
			inventoryButtons[10].SetActive(false);
		
		if (hasLenseCap){
			inventoryButtons [11].GetComponent<Image>().overrideSprite = inventoryImages [11];
			inventoryButtons[11].SetActive (true);
		}
		else
			inventoryButtons[11].SetActive(false);

		if (hasOldChestKey){
			inventoryButtons [12].GetComponent<Image>().overrideSprite = inventoryImages [12];
			inventoryButtons[12].SetActive (true);
		}
		else
			inventoryButtons[12].SetActive(false);

		if (hasBook1){
			inventoryButtons [13].GetComponent<Image>().overrideSprite = inventoryImages [13];
			inventoryButtons[13].SetActive (true);
		}
		else
			inventoryButtons[13].SetActive(false);

		if (hasBook2){
			inventoryButtons [14].GetComponent<Image>().overrideSprite = inventoryImages [14];
			inventoryButtons[14].SetActive (true);
		}
		else
			inventoryButtons[14].SetActive(false);

		if (hasBook3){
			inventoryButtons [15].GetComponent<Image>().overrideSprite = inventoryImages [15];
			inventoryButtons[15].SetActive (true);
		}
		else
			inventoryButtons[15].SetActive(false);

		if (hasBook4){
			inventoryButtons [16].GetComponent<Image>().overrideSprite = inventoryImages [16];
			inventoryButtons[16].SetActive (true);
		}
		else
			inventoryButtons[16].SetActive(false);

		// From slot 17 on, slots follow the flag declaration order up to the hammer at 30.
		if (hasLighter){
			inventoryButtons [17].GetComponent<Image>().overrideSprite = inventoryImages [17];
			inventoryButtons[17].SetActive (true);
		}
		else
			inventoryButtons[17].SetActive(false);

		if (hasWaterPipe){
			inventoryButtons [18].GetComponent<Image>().overrideSprite = inventoryImages [18];
			inventoryButtons[18].SetActive (true);
		}
		else
			inventoryButtons[18].SetActive(false);

		if (hasCard1){
			inventoryButtons [19].GetComponent<Image>().overrideSprite = inventoryImages [19];
			inventoryButtons[19].SetActive (true);
		}
		else
			inventoryButtons[19].SetActive(false);

		if (hasCard2){
			inventoryButtons [20].GetComponent<Image>().overrideSprite = inventoryImages [20];
			inventoryButtons[20].SetActive (true);
		}
		else
			inventoryButtons[20].SetActive(false);

		if (hasCard3){
			inventoryButtons [21].GetComponent<Image>().overrideSprite = inventoryImages [21];
			inventoryButtons[21].SetActive (true);
		}
		else
			inventoryButtons[21].SetActive(false);

		if (hasCard4){
			inventoryButtons [22].GetComponent<Image>().overrideSprite = inventoryImages [22];
			inventoryButtons[22].SetActive (true);
		}
		else
			inventoryButtons[22].SetActive(false);

		if (hasCard5){
			inventoryButtons [23].GetComponent<Image>().overrideSprite = inventoryImages [23];
			inventoryButtons[23].SetActive (true);
		}
		else
			inventoryButtons[23].SetActive(false);

		if (hasCard6){
			inventoryButtons [24].GetComponent<Image>().overrideSprite = inventoryImages [24];
			inventoryButtons[24].SetActive (true);
		}
		else
			inventoryButtons[24].SetActive(false);

		if (hasCard7){
			inventoryButtons [25].GetComponent<Image>().overrideSprite = inventoryImages [25];
			inventoryButtons[25].SetActive (true);
		}
		else
			inventoryButtons[25].SetActive(false);

		if (hasCard8){
			inventoryButtons [26].GetComponent<Image>().overrideSprite = inventoryImages [26];
			inventoryButtons[26].SetActive (true);
		}
		else
			inventoryButtons[26].SetActive(false);

		if (hasValve){
			inventoryButtons [27].GetComponent<Image>().overrideSprite = inventoryImages [27];
			inventoryButtons[27].SetActive (true);
		}
		else
			inventoryButtons[27].SetActive(false);

		if (hasBasementKey){
			inventoryButtons [28].GetComponent<Image>().overrideSprite = inventoryImages [28];
			inventoryButtons[28].SetActive (true);
		}
		else
			inventoryButtons[28].SetActive(false);

		if (hasFloorHandle){
			inventoryButtons [29].GetComponent<Image>().overrideSprite = inventoryImages [29];
			inventoryButtons[29].SetActive (true);
		}
		else
			inventoryButtons[29].SetActive(false);

		if (hasHammer){
			inventoryButtons [30].GetComponent<Image>().overrideSprite = inventoryImages [30];
			inventoryButtons[30].SetActive (true);
		}
		else
			inventoryButtons[30].SetActive(false);



		// Map pieces take slots 31 to 33, and the statues that follow take 34 to 39.
		if (hasMapPiece1){
			inventoryButtons [31].GetComponent<Image>().overrideSprite = inventoryImages [31];
			inventoryButtons[31].SetActive (true);
		}
		else
			inventoryButtons[31].SetActive(false);

		if (hasMapPiece2){
			inventoryButtons [32].GetComponent<Image>().overrideSprite = inventoryImages [32];
			inventoryButtons[32].SetActive (true);
		}
		else
			inventoryButtons[32].SetActive(false);

		if (hasMapPiece3){
			inventoryButtons [33].GetComponent<Image>().overrideSprite = inventoryImages [33];
			inventoryButtons[33].SetActive (true);
		}
		else
			inventoryButtons[33].SetActive(false);



		if (hasStatue1){
			inventoryButtons [34].GetComponent<Image>().overrideSprite = inventoryImages [34];
			inventoryButtons[34].SetActive (true);
		}
		else
			inventoryButtons[34].SetActive(false);

		if (hasStatue2){
			inventoryButtons [35].GetComponent<Image>().overrideSprite = inventoryImages [35];
			inventoryButtons[35].SetActive (true);
		}
		else
			inventoryButtons[35].SetActive(false);

		if (hasStatue3){
			inventoryButtons [36].GetComponent<Image>().overrideSprite = inventoryImages [36];
			inventoryButtons[36].SetActive (true);
		}
		else
			inventoryButtons[36].SetActive(false);

		if (hasStatue4){
			inventoryButtons [37].GetComponent<Image>().overrideSprite = inventoryImages [37];
			inventoryButtons[37].SetActive (true);
		}
		else
			inventoryButtons[37].SetActive(false);

		if (hasStatue5){
			inventoryButtons [38].GetComponent<Image>().overrideSprite = inventoryImages [38];
			inventoryButtons[38].SetActive (true);
		}
		else
			inventoryButtons[38].SetActive(false);

		if (hasStatue6){
			inventoryButtons [39].GetComponent<Image>().overrideSprite = inventoryImages [39];
			inventoryButtons[39].SetActive (true);
		}
		else
			inventoryButtons[39].SetActive(false);




		// The last seven items take slots 40 to 46. The golden key is shown at 43 whenever its
		// flag is set, even though it is never saved.
		if (hasHandheldTransmitter){
			inventoryButtons [40].GetComponent<Image>().overrideSprite = inventoryImages [40];
			inventoryButtons[40].SetActive (true);
		}
		else
			inventoryButtons[40].SetActive(false);

		if (hasFrontDoorKey){
			inventoryButtons [41].GetComponent<Image>().overrideSprite = inventoryImages [41];
			inventoryButtons[41].SetActive (true);
		}
		else
			inventoryButtons[41].SetActive(false);

		if (hasSpyRoomKey){
			inventoryButtons [42].GetComponent<Image>().overrideSprite = inventoryImages [42];
			inventoryButtons[42].SetActive (true);
		}
		else
			inventoryButtons[42].SetActive(false);

		if (hasGoldenKey){
			inventoryButtons [43].GetComponent<Image>().overrideSprite = inventoryImages [43];
			inventoryButtons[43].SetActive (true);
		}
		else
			inventoryButtons[43].SetActive(false);

		if (hasSpecialLenseCap){
			inventoryButtons [44].GetComponent<Image>().overrideSprite = inventoryImages [44];
			inventoryButtons[44].SetActive (true);
		}
		else
			inventoryButtons[44].SetActive(false);

		if (hasBronzeKey){
			inventoryButtons [45].GetComponent<Image>().overrideSprite = inventoryImages [45];
			inventoryButtons[45].SetActive (true);
		}
		else
			inventoryButtons[45].SetActive(false);

		if (hasSilverKey){
			inventoryButtons [46].GetComponent<Image>().overrideSprite = inventoryImages [46];
			inventoryButtons[46].SetActive (true);
		}
		else
			inventoryButtons[46].SetActive(false);


	}

	/// <summary>
	/// Called with a button's object name and shows the matching description by slot index. The
	/// names are distinct, so at most one block matches, and an unknown name leaves the text as it
	/// was. Each match only assigns changeSound to the source and does not call Play.
	/// </summary>
	public void ShowInfoText(string _name) {
		if (_name == "RoomAKeyButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[0];
			source.clip = changeSound;
		}
		if (_name == "FlashlightButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[1];
			source.clip = changeSound;
		}
		if (_name == "Candle1Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[2];
			source.clip = changeSound;
		}
		if (_name == "Candle2Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[3];
			source.clip = changeSound;
		}
		if (_name == "Candle3Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[4];
			source.clip = changeSound;
		}
		if (_name == "Candle4Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[5];
			source.clip = changeSound;
		}
		if (_name == "Candle5Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[6];
			source.clip = changeSound;
		}
		if (_name == "Candle6Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[7];
			source.clip = changeSound;
		}
		// Button names do not always mirror the flag names. SpecialItemA/B/C map to special
		// objects 1 to 3, slots 8 to 10.
		if (_name == "SpecialItemAButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[8];
			source.clip = changeSound;
		}
		if (_name == "SpecialItemBButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[9];
			source.clip = changeSound;
		}
		if (_name == "SpecialItemCButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[10];
			source.clip = changeSound;
		}
		if (_name == "LenseCapButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[11];
			source.clip = changeSound;
		}
		if (_name == "OldChestKeyButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[12];
			source.clip = changeSound;
		}
		if (_name == "Book1Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[13];
			source.clip = changeSound;
		}
		if (_name == "Book2Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[14];
			source.clip = changeSound;
		}
		if (_name == "Book3Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[15];
			source.clip = changeSound;
		}
		if (_name == "Book4Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[16];
			source.clip = changeSound;
		}
		if (_name == "LighterButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[17];
			source.clip = changeSound;
		}
		if (_name == "WaterPipeButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[18];
			source.clip = changeSound;
		}
		if (_name == "Card1Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[19];
			source.clip = changeSound;
		}
		if (_name == "Card2Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[20];
			source.clip = changeSound;
		}
		if (_name == "Card3Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[21];
			source.clip = changeSound;
		}
		if (_name == "Card4Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[22];
			source.clip = changeSound;
		}
		if (_name == "Card5Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[23];
			source.clip = changeSound;
		}
		if (_name == "Card6Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[24];
			source.clip = changeSound;
		}
		if (_name == "Card7Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[25];
			source.clip = changeSound;
		}
		if (_name == "Card8Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[26];
			source.clip = changeSound;
		}
		if (_name == "ValveButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[27];
			source.clip = changeSound;
		}
		if (_name == "BasementKeyButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[28];
			source.clip = changeSound;
		}
		if (_name == "FloorHandleButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[29];
			source.clip = changeSound;
		}
		if (_name == "HammerButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[30];
			source.clip = changeSound;
		}
		if (_name == "MapPiece1Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[31];
			source.clip = changeSound;
		}
		if (_name == "MapPiece2Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[32];
			source.clip = changeSound;
		}
		if (_name == "MapPiece3Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[33];
			source.clip = changeSound;
		}
		if (_name == "Statue1Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[34];
			source.clip = changeSound;
		}
		if (_name == "Statue2Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[35];
			source.clip = changeSound;
		}
		if (_name == "Statue3Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[36];
			source.clip = changeSound;
		}
		if (_name == "Statue4Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[37];
			source.clip = changeSound;
		}
		if (_name == "Statue5Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[38];
			source.clip = changeSound;
		}
		if (_name == "Statue6Button") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[39];
			source.clip = changeSound;
		}
		// This button name is the one that maps to the handheld transmitter flag, slot 40.
		if (_name == "HandheldTranceiverButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[40];
			source.clip = changeSound;
		}
		if (_name == "FrontDoorKeyButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[41];
			source.clip = changeSound;
		}
		if (_name == "SpyRoomKeyButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[42];
			source.clip = changeSound;
		}
		if (_name == "GoldenKeyButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[43];
			source.clip = changeSound;
		}
		// This button's name is spelled differently from the hasSpecialLenseCap flag it describes,
		// slot 44.
		if (_name == "SpecialLensCapButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[44];
			source.clip = changeSound;
		}
		if (_name == "BronzeKeyButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[45];
			source.clip = changeSound;
		}
		if (_name == "SilverKeyButton") {
			infoText.GetComponent<Text>().text = inventoryDiscriptions[46];
			source.clip = changeSound;
		}

	}

	/// <summary>
	/// Blanks the description, for example when the pointer leaves a button.
	/// </summary>
	public void HideInfoText() {
		infoText.GetComponent<Text>().text = string.Empty;
	}

	/// <summary>
	/// Unlike ShowInfoText, this assigns the clip and plays it at once, stopping any sound the
	/// shared source was playing.
	/// </summary>
	public void PlayFailSound(){
		source.clip = failSound;
		source.Play ();
	}

	/// <summary>
	/// Reads each item's saved key, where 1 means held, and sets the matching flag. Any other
	/// value, including the 0 returned for a missing key, clears the flag. For each held item it
	/// also destroys the world pickup. FixedUpdate calls it once after the delay, and callers
	/// elsewhere may call it directly.
	/// </summary>
	public void LoadInventoryItems() {
		
		if (PlayerPrefs.GetInt("INITIATE_ROOM_A_KEY") == 1) {
			hasRoomAKey = true;
			// Destroy is handed the inspector reference as is, so an item whose pickup was never
			// assigned still gets its flag restored.
			Destroy(roomAKey);
		}
		else
			hasRoomAKey = false;

		if (PlayerPrefs.GetInt("INITIATE_FLASHLIGHT") == 1) {
			hasFlashlight = true;
			Destroy(flashlight);
		}
		else
			hasFlashlight = false;

		if (PlayerPrefs.GetInt("INITIATE_CANDLE_1") == 1) {
			hasCandle1 = true;
			Destroy(candle1);
		}
		else
			hasCandle1 = false;

		if (PlayerPrefs.GetInt("INITIATE_CANDLE_2") == 1) {
			hasCandle2 = true;
			Destroy(candle2);
		}
		else
			hasCandle2 = false;

		if (PlayerPrefs.GetInt("INITIATE_CANDLE_3") == 1) {
			hasCandle3 = true;
			Destroy(candle3);
		}
		else
			hasCandle3 = false;

		if (PlayerPrefs.GetInt("INITIATE_CANDLE_4") == 1) {
			hasCandle4 = true;
			Destroy(candle4);
		}
		else
			hasCandle4 = false;

		if (PlayerPrefs.GetInt("INITIATE_CANDLE_5") == 1) {
			hasCandle5 = true;
			Destroy(candle5);
		}
		else
			hasCandle5 = false;

		if (PlayerPrefs.GetInt("INITIATE_CANDLE_6") == 1) {
			hasCandle6 = true;
			Destroy(candle6);
		}
		else
			hasCandle6 = false;

		if (PlayerPrefs.GetInt("INITIATE_LENSE_CAP") == 1) {
			hasLenseCap = true;
			Destroy(lenseCap);
		}
		else
			hasLenseCap = false;

		if (PlayerPrefs.GetInt("INITIATE_OLD_CHEST_KEY") == 1) {
			hasOldChestKey = true;
			Destroy(oldChestKey);
		}
		else
			hasOldChestKey = false;

		if (PlayerPrefs.GetInt("INITIATE_BOOK_1") == 1) {
			hasBook1 = true;
			Destroy(book1);
		}
		else
			hasBook1 = false;

		if (PlayerPrefs.GetInt("INITIATE_BOOK_2") == 1) {
			hasBook2 = true;
			Destroy(book2);
		}
		else
			hasBook2 = false;

		if (PlayerPrefs.GetInt("INITIATE_BOOK_3") == 1) {
			hasBook3 = true;
			Destroy(book3);
		}
		else
			hasBook3 = false;

		if (PlayerPrefs.GetInt("INITIATE_BOOK_4") == 1) {
			hasBook4 = true;
			Destroy(book4);
		}
		else
			hasBook4 = false;

		if (PlayerPrefs.GetInt("INITIATE_SPECIAL_OBJECT_1") == 1) {
			hasSpecialObject1 = true;
			Destroy(specialObject1);
		}
		else
			hasSpecialObject1 = false;

		if (PlayerPrefs.GetInt("INITIATE_SPECIAL_OBJECT_2") == 1) {
			hasSpecialObject2 = true;
			Destroy(specialObject2);
		}
		else
			hasSpecialObject2 = false;

		if (PlayerPrefs.GetInt("INITIATE_SPECIAL_OBJECT_3") == 1) {
			hasSpecialObject3 = true;
			Destroy(specialObject3);
		}
		else
			hasSpecialObject3 = false;

		if (PlayerPrefs.GetInt("INITIATE_LIGHTER") == 1) {
			hasLighter = true;
			Destroy(lighter);
		}
		else
			hasLighter = false;

		if (PlayerPrefs.GetInt("INITIATE_WATER_PIPE") == 1) {
			hasWaterPipe = true;
			Destroy(waterPipe);
		}
		else
			hasWaterPipe = false;

		if (PlayerPrefs.GetInt("INITIATE_CARD_1") == 1) {
			hasCard1 = true;
			Destroy(card1);
		}
		else
			hasCard1 = false;

		if (PlayerPrefs.GetInt("INITIATE_CARD_2") == 1) {
			hasCard2 = true;
			Destroy(card2);
		}
		else
			hasCard2 = false;

		if (PlayerPrefs.GetInt("INITIATE_CARD_3") == 1) {
			hasCard3 = true;
			Destroy(card3);
		}
		else
			hasCard3 = false;

		if (PlayerPrefs.GetInt("INITIATE_CARD_4") == 1) {
			hasCard4 = true;
			Destroy(card4);
		}
		else
			hasCard4 = false;

		if (PlayerPrefs.GetInt("INITIATE_CARD_5") == 1) {
			hasCard5 = true;
			Destroy(card5);
		}
		else
			hasCard5 = false;

		if (PlayerPrefs.GetInt("INITIATE_CARD_6") == 1) {
			hasCard6 = true;
			Destroy(card6);
		}
		else
			hasCard6 = false;

		if (PlayerPrefs.GetInt("INITIATE_CARD_7") == 1) {
			hasCard7 = true;
			Destroy(card7);
		}
		else
			hasCard7 = false;

		if (PlayerPrefs.GetInt("INITIATE_CARD_8") == 1) {
			hasCard8 = true;
			Destroy(card8);
		}
		else
			hasCard8 = false;

		if (PlayerPrefs.GetInt("INITIATE_VALVE") == 1) {
			hasValve = true;
			Destroy(valve);
		}
		else
			hasValve = false;

		// The basement key's pickup is removed both when the key is held and when the separate
		// USED key is 1. A key that was picked up and then spent on its door therefore does not
		// reappear after a load.
		if (PlayerPrefs.GetInt("INITIATE_BASEMENT_KEY") == 1) {
			hasBasementKey = true;
			Destroy(basementKey);
		}
		else {
			hasBasementKey = false;
			if (PlayerPrefs.GetInt ("INITIATE_BASEMENT_KEY_USED") == 1) {
				Destroy(basementKey);
			}
		}

		if (PlayerPrefs.GetInt("INITIATE_FLOOR_HANDLE") == 1) {
			hasFloorHandle = true;
			Destroy(floorHandle);
		}
		else
			hasFloorHandle = false;

		if (PlayerPrefs.GetInt("INITIATE_HAMMER") == 1) {
			hasHammer = true;
			Destroy(hammer);
		}
		else
			hasHammer = false;

		if (PlayerPrefs.GetInt("INITIATE_MAP_PIECE_1") == 1) {
			hasMapPiece1 = true;
			Destroy(mapPiece1);
		}
		else
			hasMapPiece1 = false;

		if (PlayerPrefs.GetInt("INITIATE_MAP_PIECE_2") == 1) {
			hasMapPiece2 = true;
			Destroy(mapPiece2);
		}
		else
			hasMapPiece2 = false;

		if (PlayerPrefs.GetInt("INITIATE_MAP_PIECE_3") == 1) {
			hasMapPiece3 = true;
			Destroy(mapPiece3);
		}
		else
			hasMapPiece3 = false;

		if (PlayerPrefs.GetInt("INITIATE_STATUE_1") == 1) {
			hasStatue1 = true;
			Destroy(statue1);
		}
		else
			hasStatue1 = false;

		if (PlayerPrefs.GetInt("INITIATE_STATUE_2") == 1) {
			hasStatue2 = true;
			Destroy(statue2);
		}
		else
			hasStatue2 = false;

		if (PlayerPrefs.GetInt("INITIATE_STATUE_3") == 1) {
			hasStatue3 = true;
			Destroy(statue3);
		}
		else
			hasStatue3 = false;

		if (PlayerPrefs.GetInt("INITIATE_STATUE_4") == 1) {
			hasStatue4 = true;
			Destroy(statue4);
		}
		else
			hasStatue4 = false;

		if (PlayerPrefs.GetInt("INITIATE_STATUE_5") == 1) {
			hasStatue5 = true;
			Destroy(statue5);
		}
		else
			hasStatue5 = false;

		if (PlayerPrefs.GetInt("INITIATE_STATUE_6") == 1) {
			hasStatue6 = true;
			Destroy(statue6);
		}
		else
			hasStatue6 = false;

		// Restoring this item also replays its side effects: the hand radio is enabled and added
		// as a voice source, and Cave Door 1 is marked open and animated open. Each of these
		// objects is found by name, so they must exist when the load runs.
		if (PlayerPrefs.GetInt("INITIATE_HANDHELD_RECEIVER") == 1) {
			hasHandheldTransmitter = true;
			GameObject.Find("Voice Manager").GetComponent<VoiceManager>().handRadio.SetActive(true);
			GameObject.Find("Voice Manager").GetComponent<VoiceManager>().AddHandHeldReceiverToSources();
			GameObject.Find("Cave Door 1").GetComponent<CaveDoor>().isOpen = true;
			GameObject.Find("Cave Door 1").GetComponent<Animator>().SetBool("DoorOpen", true);
			Destroy(handheldTransmitter);
		}
		else
			hasHandheldTransmitter = false;

		if (PlayerPrefs.GetInt("INITIATE_FRONT_DOOR_KEY") == 1) {
			hasFrontDoorKey = true;
			Destroy(frontDoorKey);
		}
		else
			hasFrontDoorKey = false;

		// Same held-or-used rule as the basement key: the pickup is destroyed if the spy room key
		// is held or its USED key is 1.
		if (PlayerPrefs.GetInt("INITIATE_SPY_ROOM_KEY") == 1) {
			hasSpyRoomKey = true;
			Destroy(spyRoomKey);
		} else {
			hasSpyRoomKey = false;
			if (PlayerPrefs.GetInt ("INITIATE_SPY_ROOM_KEY_USED") == 1) {
				Destroy(spyRoomKey);
			}
		}

		if (PlayerPrefs.GetInt("INITIATE_SPECIAL_LENSE_CAP") == 1) {
			hasSpecialLenseCap = true;
			Destroy(specialLensCap);
		}
		else
			hasSpecialLenseCap = false;

		if (PlayerPrefs.GetInt("INITIATE_BRONZE_KEY") == 1) {
			hasBronzeKey = true;
			Destroy(bronzeKey);
		}
		else
			hasBronzeKey = false;

		if (PlayerPrefs.GetInt("INITIATE_SILVER_KEY") == 1) {
			hasSilverKey = true;
			Destroy(silverKey);
		}
		else
			hasSilverKey = false;

		// The golden key is restored from the secret button key instead of a key of its own. It is
		// only ever set to true here, so a false value never clears a flag that is already set.
		int getSecretButton = PlayerPrefs.GetInt ("INITIATE_SECRET_BUTTON");
		if (getSecretButton == 1)
			hasGoldenKey = true;
		
	}

	/// <summary>
	/// Writes every saved flag as 1 or 0 under the same keys that LoadInventoryItems reads. Only
	/// flags are stored here; the USED keys, the secret button key and the golden key are not
	/// written by this method.
	/// </summary>
	public void SaveInventoryItems() {

		if (hasRoomAKey == true)
			PlayerPrefs.SetInt("INITIATE_ROOM_A_KEY", 1);
		else
			PlayerPrefs.SetInt("INITIATE_ROOM_A_KEY", 0);

		if (hasFlashlight == true)
			PlayerPrefs.SetInt("INITIATE_FLASHLIGHT", 1);
		else
			PlayerPrefs.SetInt("INITIATE_FLASHLIGHT", 0);

		if (hasCandle1 == true)
			PlayerPrefs.SetInt("INITIATE_CANDLE_1", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CANDLE_1", 0);

		if (hasCandle2 == true)
			PlayerPrefs.SetInt("INITIATE_CANDLE_2", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CANDLE_2", 0);

		if (hasCandle3 == true)
			PlayerPrefs.SetInt("INITIATE_CANDLE_3", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CANDLE_3", 0);

		if (hasCandle4 == true)
			PlayerPrefs.SetInt("INITIATE_CANDLE_4", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CANDLE_4", 0);

		if (hasCandle5 == true)
			PlayerPrefs.SetInt("INITIATE_CANDLE_5", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CANDLE_5", 0);

		if (hasCandle6 == true)
			PlayerPrefs.SetInt("INITIATE_CANDLE_6", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CANDLE_6", 0);

		if (hasLenseCap == true)
			PlayerPrefs.SetInt("INITIATE_LENSE_CAP", 1);
		else
			PlayerPrefs.SetInt("INITIATE_LENSE_CAP", 0);

		if (hasOldChestKey == true)
			PlayerPrefs.SetInt("INITIATE_OLD_CHEST_KEY", 1);
		else
			PlayerPrefs.SetInt("INITIATE_OLD_CHEST_KEY", 0);

		if (hasBook1 == true)
			PlayerPrefs.SetInt("INITIATE_BOOK_1", 1);
		else
			PlayerPrefs.SetInt("INITIATE_BOOK_1", 0);

		if (hasBook2 == true)
			PlayerPrefs.SetInt("INITIATE_BOOK_2", 1);
		else
			PlayerPrefs.SetInt("INITIATE_BOOK_2", 0);

		if (hasBook3 == true)
			PlayerPrefs.SetInt("INITIATE_BOOK_3", 1);
		else
			PlayerPrefs.SetInt("INITIATE_BOOK_3", 0);

		if (hasBook4 == true)
			PlayerPrefs.SetInt("INITIATE_BOOK_4", 1);
		else
			PlayerPrefs.SetInt("INITIATE_BOOK_4", 0);

		if (hasSpecialObject1 == true)
			PlayerPrefs.SetInt("INITIATE_SPECIAL_OBJECT_1", 1);
		else
			PlayerPrefs.SetInt("INITIATE_SPECIAL_OBJECT_1", 0);

		if (hasSpecialObject2 == true)
			PlayerPrefs.SetInt("INITIATE_SPECIAL_OBJECT_2", 1);
		else
			PlayerPrefs.SetInt("INITIATE_SPECIAL_OBJECT_2", 0);

		if (hasSpecialObject3 == true)
			PlayerPrefs.SetInt("INITIATE_SPECIAL_OBJECT_3", 1);
		else
			PlayerPrefs.SetInt("INITIATE_SPECIAL_OBJECT_3", 0);

		if (hasLighter == true)
			PlayerPrefs.SetInt("INITIATE_LIGHTER", 1);
		else
			PlayerPrefs.SetInt("INITIATE_LIGHTER", 0);

		if (hasWaterPipe == true)
			PlayerPrefs.SetInt("INITIATE_WATER_PIPE", 1);
		else
			PlayerPrefs.SetInt("INITIATE_WATER_PIPE", 0);

		if (hasCard1 == true)
			PlayerPrefs.SetInt("INITIATE_CARD_1", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CARD_1", 0);

		if (hasCard2 == true)
			PlayerPrefs.SetInt("INITIATE_CARD_2", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CARD_2", 0);

		if (hasCard3 == true)
			PlayerPrefs.SetInt("INITIATE_CARD_3", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CARD_3", 0);

		if (hasCard4 == true)
			PlayerPrefs.SetInt("INITIATE_CARD_4", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CARD_4", 0);

		if (hasCard5 == true)
			PlayerPrefs.SetInt("INITIATE_CARD_5", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CARD_5", 0);

		if (hasCard6 == true)
			PlayerPrefs.SetInt("INITIATE_CARD_6", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CARD_6", 0);

		if (hasCard7 == true)
			PlayerPrefs.SetInt("INITIATE_CARD_7", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CARD_7", 0);

		if (hasCard8 == true)
			PlayerPrefs.SetInt("INITIATE_CARD_8", 1);
		else
			PlayerPrefs.SetInt("INITIATE_CARD_8", 0);

		if (hasValve == true)
			PlayerPrefs.SetInt("INITIATE_VALVE", 1);
		else
			PlayerPrefs.SetInt("INITIATE_VALVE", 0);

		if (hasBasementKey == true)
			PlayerPrefs.SetInt("INITIATE_BASEMENT_KEY", 1);
		else
			PlayerPrefs.SetInt("INITIATE_BASEMENT_KEY", 0);

		if (hasFloorHandle == true)
			PlayerPrefs.SetInt("INITIATE_FLOOR_HANDLE", 1);
		else
			PlayerPrefs.SetInt("INITIATE_FLOOR_HANDLE", 0);

		if (hasHammer == true)
			PlayerPrefs.SetInt("INITIATE_HAMMER", 1);
		else
			PlayerPrefs.SetInt("INITIATE_HAMMER", 0);


		if (hasMapPiece1 == true)
			PlayerPrefs.SetInt("INITIATE_MAP_PIECE_1", 1);
		else
			PlayerPrefs.SetInt("INITIATE_MAP_PIECE_1", 0);

		if (hasMapPiece2 == true)
			PlayerPrefs.SetInt("INITIATE_MAP_PIECE_2", 1);
		else
			PlayerPrefs.SetInt("INITIATE_MAP_PIECE_2", 0);

		if (hasMapPiece3 == true)
			PlayerPrefs.SetInt("INITIATE_MAP_PIECE_3", 1);
		else
			PlayerPrefs.SetInt("INITIATE_MAP_PIECE_3", 0);


		if (hasStatue1 == true)
			PlayerPrefs.SetInt("INITIATE_STATUE_1", 1);
		else
			PlayerPrefs.SetInt("INITIATE_STATUE_1", 0);

		if (hasStatue2 == true)
			PlayerPrefs.SetInt("INITIATE_STATUE_2", 1);
		else
			PlayerPrefs.SetInt("INITIATE_STATUE_2", 0);

		if (hasStatue3 == true)
			PlayerPrefs.SetInt("INITIATE_STATUE_3", 1);
		else
			PlayerPrefs.SetInt("INITIATE_STATUE_3", 0);

		if (hasStatue4 == true)
			PlayerPrefs.SetInt("INITIATE_STATUE_4", 1);
		else
			PlayerPrefs.SetInt("INITIATE_STATUE_4", 0);

		if (hasStatue5 == true)
			PlayerPrefs.SetInt("INITIATE_STATUE_5", 1);
		else
			PlayerPrefs.SetInt("INITIATE_STATUE_5", 0);

		if (hasStatue6 == true)
			PlayerPrefs.SetInt("INITIATE_STATUE_6", 1);
		else
			PlayerPrefs.SetInt("INITIATE_STATUE_6", 0);

		// The flag named for the transmitter is stored under the RECEIVER key, the same key
		// LoadInventoryItems reads for it.
		if (hasHandheldTransmitter == true)
			PlayerPrefs.SetInt("INITIATE_HANDHELD_RECEIVER", 1);
		else
			PlayerPrefs.SetInt("INITIATE_HANDHELD_RECEIVER", 0);

		if (hasFrontDoorKey == true)
			PlayerPrefs.SetInt("INITIATE_FRONT_DOOR_KEY", 1);
		else
			PlayerPrefs.SetInt("INITIATE_FRONT_DOOR_KEY", 0);

		if (hasSpyRoomKey == true)
			PlayerPrefs.SetInt("INITIATE_SPY_ROOM_KEY", 1);
		else
			PlayerPrefs.SetInt("INITIATE_SPY_ROOM_KEY", 0);

		if (hasSpecialLenseCap == true)
			PlayerPrefs.SetInt("INITIATE_SPECIAL_LENSE_CAP", 1);
		else
			PlayerPrefs.SetInt("INITIATE_SPECIAL_LENSE_CAP", 0);

		if (hasBronzeKey == true)
			PlayerPrefs.SetInt("INITIATE_BRONZE_KEY", 1);
		else
			PlayerPrefs.SetInt("INITIATE_BRONZE_KEY", 0);

		if (hasSilverKey == true)
			PlayerPrefs.SetInt("INITIATE_SILVER_KEY", 1);
		else
			PlayerPrefs.SetInt("INITIATE_SILVER_KEY", 0);

	}




	// Everything to do with note panel from here out!

	[Header("Note Section")]
	public GameObject invButtons;
	/// <summary>
	/// The root object for the notes list, shown and hidden as a whole. The per-note buttons
	/// themselves come from NoteController's noteButtons array.
	/// </summary>
	public GameObject noteButtons;
	public GameObject noteCanvas;

	/// <summary>
	/// Switches the screen back to the item grid and description text and hides the note list.
	/// InventoryPopupClose calls it so each visit starts on items.
	/// </summary>
	public void TurnOnInventoryPanel() {
		invButtons.SetActive (true);
		infoText.SetActive (true);
		noteButtons.SetActive (false);
	}

	/// <summary>
	/// Shows a button for each note NoteController reports as held: flags hasNote1 to hasNote29 map
	/// to array slots 0 to 28. Both nc.noteButtons and nc.noteImages therefore need at least 29
	/// entries.
	/// </summary>
	public void TurnOnNotesPanel() {
		if (nc.hasNote1) {
			nc.noteButtons[0].SetActive(true);
			nc.noteButtons[0].GetComponent<Image> ().overrideSprite = nc.noteImages [0];
		}
		else nc.noteButtons[0].SetActive(false);

		if (nc.hasNote2) {
			nc.noteButtons[1].SetActive(true);
			nc.noteButtons[1].GetComponent<Image> ().overrideSprite = nc.noteImages [1];
		}
		else nc.noteButtons[1].SetActive(false);

		if (nc.hasNote3) {
			nc.noteButtons[2].SetActive(true);
			nc.noteButtons[2].GetComponent<Image> ().overrideSprite = nc.noteImages [2];
		}
		else nc.noteButtons[2].SetActive(false);

		if (nc.hasNote4) {
			// Writes a log line when note 4 is held; notes 5 and 6 do the same below.
			print ("4");
			nc.noteButtons[3].SetActive(true);
			nc.noteButtons[3].GetComponent<Image> ().overrideSprite = nc.noteImages [3];
		}
		else nc.noteButtons[3].SetActive(false);

		if (nc.hasNote5) {
			print ("5");
			nc.noteButtons[4].SetActive(true);
			nc.noteButtons[4].GetComponent<Image> ().overrideSprite = nc.noteImages [4];
		}
		else nc.noteButtons[4].SetActive(false);

		if (nc.hasNote6) {
			print ("6");
			nc.noteButtons[5].SetActive(true);
			nc.noteButtons[5].GetComponent<Image> ().overrideSprite = nc.noteImages [5];
		}
		else nc.noteButtons[5].SetActive(false);

		if (nc.hasNote7) {
			nc.noteButtons[6].SetActive(true);
			nc.noteButtons[6].GetComponent<Image> ().overrideSprite = nc.noteImages [6];
		}
		else nc.noteButtons[6].SetActive(false);

		if (nc.hasNote8) {
			nc.noteButtons[7].SetActive(true);
			nc.noteButtons[7].GetComponent<Image> ().overrideSprite = nc.noteImages [7];
		}
		else nc.noteButtons[7].SetActive(false);

		if (nc.hasNote9) {
			nc.noteButtons[8].SetActive(true);
			nc.noteButtons[8].GetComponent<Image> ().overrideSprite = nc.noteImages [8];
		}
		else nc.noteButtons[8].SetActive(false);

		if (nc.hasNote10) {
			nc.noteButtons[9].SetActive(true);
			nc.noteButtons[9].GetComponent<Image> ().overrideSprite = nc.noteImages [9];
		}
		else nc.noteButtons[9].SetActive(false);

		if (nc.hasNote11) {
			nc.noteButtons[10].SetActive(true);
			nc.noteButtons[10].GetComponent<Image> ().overrideSprite = nc.noteImages [10];
		}
		else nc.noteButtons[10].SetActive(false);

		if (nc.hasNote12) {
			nc.noteButtons[11].SetActive(true);
			nc.noteButtons[11].GetComponent<Image> ().overrideSprite = nc.noteImages [11];
		}
		else nc.noteButtons[11].SetActive(false);

		if (nc.hasNote13) {
			nc.noteButtons[12].SetActive(true);
			nc.noteButtons[12].GetComponent<Image> ().overrideSprite = nc.noteImages [12];
		}
		else nc.noteButtons[12].SetActive(false);

		if (nc.hasNote14) {
			nc.noteButtons[13].SetActive(true);
			nc.noteButtons[13].GetComponent<Image> ().overrideSprite = nc.noteImages [13];
		}
		else nc.noteButtons[13].SetActive(false);

		if (nc.hasNote15) {
			nc.noteButtons[14].SetActive(true);
			nc.noteButtons[14].GetComponent<Image> ().overrideSprite = nc.noteImages [14];
		}
		else nc.noteButtons[14].SetActive(false);

		if (nc.hasNote16) {
			nc.noteButtons[15].SetActive(true);
			nc.noteButtons[15].GetComponent<Image> ().overrideSprite = nc.noteImages [15];
		}
		else nc.noteButtons[15].SetActive(false);

		if (nc.hasNote17) {
			nc.noteButtons[16].SetActive(true);
			nc.noteButtons[16].GetComponent<Image> ().overrideSprite = nc.noteImages [16];
		}
		else nc.noteButtons[16].SetActive(false);

		if (nc.hasNote18) {
			nc.noteButtons[17].SetActive(true);
			nc.noteButtons[17].GetComponent<Image> ().overrideSprite = nc.noteImages [17];
		}
		else nc.noteButtons[17].SetActive(false);

		if (nc.hasNote19) {
			nc.noteButtons[18].SetActive(true);
			nc.noteButtons[18].GetComponent<Image> ().overrideSprite = nc.noteImages [18];
		}
		else nc.noteButtons[18].SetActive(false);

		if (nc.hasNote20) {
			nc.noteButtons[19].SetActive(true);
			nc.noteButtons[19].GetComponent<Image> ().overrideSprite = nc.noteImages [19];
		}
		else nc.noteButtons[19].SetActive(false);

		if (nc.hasNote21) {
			nc.noteButtons[20].SetActive(true);
			nc.noteButtons[20].GetComponent<Image> ().overrideSprite = nc.noteImages [20];
		}
		else nc.noteButtons[20].SetActive(false);

		if (nc.hasNote22) {
			nc.noteButtons[21].SetActive(true);
			nc.noteButtons[21].GetComponent<Image> ().overrideSprite = nc.noteImages [21];
		}
		else nc.noteButtons[21].SetActive(false);

		if (nc.hasNote23) {
			nc.noteButtons[22].SetActive(true);
			nc.noteButtons[22].GetComponent<Image> ().overrideSprite = nc.noteImages [22];
		}
		else nc.noteButtons[22].SetActive(false);

		if (nc.hasNote24) {
			nc.noteButtons[23].SetActive(true);
			nc.noteButtons[23].GetComponent<Image> ().overrideSprite = nc.noteImages [23];
		}
		else nc.noteButtons[23].SetActive(false);

		if (nc.hasNote25) {
			nc.noteButtons[24].SetActive(true);
			nc.noteButtons[24].GetComponent<Image> ().overrideSprite = nc.noteImages [24];
		}
		else nc.noteButtons[24].SetActive(false);

		if (nc.hasNote26) {
			nc.noteButtons[25].SetActive(true);
			nc.noteButtons[25].GetComponent<Image> ().overrideSprite = nc.noteImages [25];
		}
		else nc.noteButtons[25].SetActive(false);

		if (nc.hasNote27) {
			nc.noteButtons[26].SetActive(true);
			nc.noteButtons[26].GetComponent<Image> ().overrideSprite = nc.noteImages [26];
		}
		else nc.noteButtons[26].SetActive(false);

		if (nc.hasNote28) {
			nc.noteButtons[27].SetActive(true);
			nc.noteButtons[27].GetComponent<Image> ().overrideSprite = nc.noteImages [27];
		}
		else nc.noteButtons[27].SetActive(false);

		if (nc.hasNote29) {
			nc.noteButtons[28].SetActive(true);
			nc.noteButtons[28].GetComponent<Image> ().overrideSprite = nc.noteImages [28];
		}
		else nc.noteButtons[28].SetActive(false);

			// The panel swap happens only after every note button has been set. It hides the item
			// grid and info text, shows the note list root and NoteController's note canvas.
			invButtons.SetActive (false);
			infoText.SetActive (false);
			noteButtons.SetActive (true);
			nc.noteCanvas.SetActive (true);
	}
}
