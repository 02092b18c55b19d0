/*
 * Tracks which of 29 collectible notes the player owns and switches the view between normal play
 * and a note-reading mode. Start fills in missing scene references, hides the note and note-text
 * objects, and, when a saved-game flag equals 1, restores ownership from PlayerPrefs through
 * LoadNotes. PickupNote sets an ownership flag by number, SaveNotes writes the set flags out, and
 * ShowInfoText fills a label from noteDiscriptions by button name. ReadingNote and
 * ClickInventoryNote enter reading mode by freezing the player and sending the main camera into a
 * render texture. StopReadingNote reverses this and is also reached from Update on Fire2; it hides
 * the objects stored in activeGameObject and activeTextGameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class NoteController : MonoBehaviour {
	/// <summary>
	/// Label object whose Text component ShowInfoText fills and HideInfoText clears.
	/// </summary>
	public GameObject infoText;
	/// <summary>
	/// One flag per note, numbered 1 to 29; the number is the value PickupNote takes and the suffix
	/// of the INITIATE_HAS_NOTE_ key used by SaveNotes and LoadNotes.
	/// </summary>
	public bool hasNote1 = false;
	public bool hasNote2 = false;
	public bool hasNote3 = false;
	public bool hasNote4 = false;
	public bool hasNote5 = false;
	public bool hasNote6 = false;
	public bool hasNote7 = false;
	public bool hasNote8 = false;
	public bool hasNote9 = false;
	public bool hasNote10 = false;
	public bool hasNote11 = false;
	public bool hasNote12 = false;
	public bool hasNote13 = false;
	public bool hasNote14 = false;
	public bool hasNote15 = false;
	public bool hasNote16 = false;
	public bool hasNote17 = false;
	public bool hasNote18 = false;
	public bool hasNote19 = false;
	public bool hasNote20 = false;
	public bool hasNote21 = false;
	public bool hasNote22 = false;
	public bool hasNote23 = false;
	public bool hasNote24 = false;
	public bool hasNote25 = false;
	public bool hasNote26 = false;
	public bool hasNote27 = false;
	public bool hasNote28 = false;
	public bool hasNote29 = false;
	public GameObject backImage;
	/// <summary>
	/// These player components are looked up on the object named Player in Start when left empty,
	/// and both reading-mode entry points and StopReadingNote toggle all three.
	/// </summary>
	public vp_FPController playerController;
	public vp_FPInput playerInput;
	public vp_SimpleCrosshair playerCrossHair;
	/// <summary>
	/// True while a note is on screen; Update only watches Fire2 while this is set.
	/// </summary>
	public bool isReading = false;
	public Camera mainCam;
	public Camera noteCam;
	/// <summary>
	/// Render texture the main camera draws into while reading, which takes the main camera's
	/// output off the screen so noteCam's view is what shows.
	/// </summary>
	public RenderTexture rt;
	public GameObject noteCanvas;
	/// <summary>
	/// Index n-1 holds note n for ClickInventoryNote, while ReadingNote finds entries by object
	/// name instead; noteTextList follows the same layout.
	/// </summary>
	public GameObject[] noteList;
	public GameObject[] noteTextList;
	public Sprite[] noteImages;
	/// <summary>
	/// Start fills this array by scene name in a fixed order whose indices match the
	/// noteDiscriptions indices in ShowInfoText, so it must already have at least 29 slots or the
	/// assignments throw.
	/// </summary>
	public GameObject[] noteButtons;
	/// <summary>
	/// Read at indices 0 to 28 by ShowInfoText, so 29 entries are needed for every button name to
	/// resolve.
	/// </summary>
	public string[] noteDiscriptions;
	/// <summary>
	/// Set when a note opens and hidden by StopReadingNote; after reading ends they still point at
	/// the last note shown.
	/// </summary>
	public GameObject activeGameObject;
	public GameObject activeTextGameObject;
	public Text textUI;
	public GameObject pickupCanvas;
	public InventoryController ic;

	/// <summary>
	/// Gathers references first, then hides the notes, then finds the other scene objects, and
	/// loads saved notes last so LoadNotes can remove world pickups already collected.
	/// </summary>
	void Start () {		
		if (mainCam == null) {
			// When Find returns null, calling GetComponent on it throws; the catch turns that into
			// a log message, and the three player lookups below follow the same pattern.
			try {
				mainCam = GameObject.Find ("FPSCamera").GetComponent<Camera> ();
			} catch {
				print("can't find main camera in " + gameObject.name);
			}
		}
		// noteCam is always replaced by the scene object named NoteCam, overriding any Inspector
		// value, and with no such object the exception ends Start here.
		noteCam = GameObject.Find ("NoteCam").GetComponent<Camera> ();

		if (playerController == null) {
			try {
				playerController = GameObject.Find("Player").GetComponent<vp_FPController> ();
			} catch {
				print ("no player controller found on " + gameObject.name);
			}
		}
		if (playerInput == null) {
			try {
				playerInput = GameObject.Find("Player").GetComponent<vp_FPInput> ();
			} catch {
				print ("no player input found on " + gameObject.name);
			}
		}
		if (playerCrossHair == null) {
			try {
				playerCrossHair = GameObject.Find("Player").GetComponent<vp_SimpleCrosshair> ();
			} catch {
				print ("no player input found on " + gameObject.name);
			}
		}

		// Only a log: with rt unset, reading mode assigns null to targetTexture, so the main
		// camera keeps drawing to the screen.
		if (rt == null) {
			print ("no render texture set");
		}

		// A null entry throws inside the loop, and the catch then leaves the later entries in
		// whatever state the scene gave them.
		try {
			foreach (GameObject noteText in noteTextList) {
				noteText.SetActive (false);
			}
		} catch {
			print ("error setting note text objects to off");
		}

		try {
			foreach (GameObject note in noteList) {
				note.SetActive (false);
			}
		} catch {
			print ("error setting note objects to off");
		}

		isReading = false;
		// Always replaces any Inspector value; ClickInventoryNote depends on this reference to
		// close its popup.
		ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();
		pickupCanvas = GameObject.Find ("Pickup Canvas");

		noteCanvas = GameObject.Find ("Note Buttons");
		// GameObject.Find only returns active objects, so a button that is missing or inactive at
		// this point leaves its slot null.
		noteButtons [0] = GameObject.Find ("NoteSusan1");
		noteButtons [1] = GameObject.Find ("NoteSusan2");
		noteButtons [2] = GameObject.Find ("NoteSusan3");
		noteButtons [3] = GameObject.Find ("NoteSusan4");
		noteButtons [4] = GameObject.Find ("NoteSusan5");
		noteButtons [5] = GameObject.Find ("NoteSusan6");
		noteButtons [6] = GameObject.Find ("NoteSusan7");
		noteButtons [7] = GameObject.Find ("NoteSusan8");
		noteButtons [8] = GameObject.Find ("NoteSusan9");
		noteButtons [9] = GameObject.Find ("NoteSusan10");
		noteButtons [10] = GameObject.Find ("NoteCaptain1");
		noteButtons [11] = GameObject.Find ("NoteCaptain2");
		noteButtons [12] = GameObject.Find ("NoteCaptain3");
		noteButtons [13] = GameObject.Find ("NoteOwl1");
		noteButtons [14] = GameObject.Find ("NoteOwl2");
		noteButtons [15] = GameObject.Find ("NoteOwl3");
		noteButtons [16] = GameObject.Find ("NoteInitiate1");
		noteButtons [17] = GameObject.Find ("NoteInitiate2");
		noteButtons [18] = GameObject.Find ("NoteInitiate3");
		noteButtons [19] = GameObject.Find ("NoteInitiate4");
		noteButtons [20] = GameObject.Find ("NoteInitiate5");
		noteButtons [21] = GameObject.Find ("NoteInitiate6");
		noteButtons [22] = GameObject.Find ("NoteInitiate7");
		noteButtons [23] = GameObject.Find ("NoteInitiate8");
		noteButtons [24] = GameObject.Find ("NoteInitiate9");
		noteButtons [25] = GameObject.Find ("NoteInitiate10");
		noteButtons [26] = GameObject.Find ("NoteCardHelp");
		noteButtons [27] = GameObject.Find ("NoteSymbolHelp");
		noteButtons [28] = GameObject.Find ("NoteEnd");
		// The backdrop stays hidden until a note opens.
		backImage.SetActive (false);


		// PlayerPrefs.GetInt returns 0 for a missing key, so a run with no save skips loading;
		// only the exact value 1 restores notes.
		int load = 0;
		load = PlayerPrefs.GetInt ("INITIATE_HAS_SAVED_GAME");
		if (load == 1) {
			LoadNotes ();
		}



	}

	/// <summary>
	/// Marks note value as owned; 0 logs an error, and any value outside 0 to 29 matches no case
	/// and changes nothing. Picking up the same note twice just sets the flag again.
	/// </summary>
	public void PickupNote (int value) {
		switch (value) {
			
		case 0: 
			print ("error note has 0 as a value");
			break;
		case 1:
			
			hasNote1 = true;
			break;
		case 2:
			
			hasNote2 = true;
			break;
		case 3:
			
			hasNote3 = true;
			break;
		case 4:
			
			hasNote4 = true;
			break;
		case 5:
			
			hasNote5 = true;
			break;
		case 6:
			
			hasNote6 = true;
			break;
		case 7:
			
			hasNote7 = true;
			break;
		case 8:
			
			hasNote8 = true;
			break;
		case 9:
			
			hasNote9 = true;
			break;
		case 10:
			
			hasNote10 = true;
			break;

		case 11:
			
			hasNote11 = true;
			break;
		case 12:
			
			hasNote12 = true;
			break;
		case 13:
			
			hasNote13 = true;
			break;
		case 14:
			
			hasNote14 = true;
			break;
		case 15:
			
			hasNote15 = true;
			break;
		case 16:
			
			hasNote16 = true;
			break;
		case 17:
			
			hasNote17 = true;
			break;
		case 18:
			
			hasNote18 = true;
			break;
		case 19:
			
			hasNote19 = true;
			break;
		case 20:
			
			hasNote20 = true;
			break;

		case 21:
			
			hasNote21 = true;
			break;
		case 22:
			
			hasNote22 = true;
			break;
		case 23:
			
			hasNote23 = true;
			break;
		case 24:
			
			hasNote24 = true;
			break;
		case 25:
			
			hasNote25 = true;
			break;
		case 26:
			
			hasNote26 = true;
			break;
		case 27:
			
			hasNote27 = true;
			break;
		case 28:
			
			hasNote28 = true;
			break;
		case 29:
			
			hasNote29 = true;
			break;



		}
	

	}

	/// <summary>
	/// Polls each frame; while reading, a Fire2 press reopens the inventory panel and then leaves
	/// reading mode.
	/// </summary>
	void Update() {
		if (isReading == true) {
			// GetButtonDown is true only on the frame the button goes down, so holding it closes
			// just one note.
			if (Input.GetButtonDown ("Fire2")) {
				try {
					// Looks the inventory controller up again instead of using ic, and swallows
					// any failure so the StopReadingNote call below is still reached and the
					// player is unfrozen.
					GameObject.Find("InventoryController").GetComponent<InventoryController>().TurnOnInventoryPanel();
				}
				catch {
					
				}
				StopReadingNote ();
			}
		}

	}

	/// <summary>
	/// Compares _name against each button name in turn and shows the description at the matching
	/// index, so NoteOwl1 shows noteDiscriptions[13]; an unknown name leaves the label's text as it
	/// was. The index order mirrors the noteButtons assignments in Start.
	/// </summary>
	public void ShowInfoText(string _name) {
		if (_name == "NoteSusan1") {
			infoText.GetComponent<Text>().text = noteDiscriptions[0];
		}
		if (_name == "NoteSusan2") {
			infoText.GetComponent<Text>().text = noteDiscriptions[1];
		}
		if (_name == "NoteSusan3") {
			infoText.GetComponent<Text>().text = noteDiscriptions[2];
		}
		if (_name == "NoteSusan4") {
			infoText.GetComponent<Text>().text = noteDiscriptions[3];
		}
		if (_name == "NoteSusan5") {
			infoText.GetComponent<Text>().text = noteDiscriptions[4];
		}
		if (_name == "NoteSusan6") {
			infoText.GetComponent<Text>().text = noteDiscriptions[5];
		}
		if (_name == "NoteSusan7") {
			infoText.GetComponent<Text>().text = noteDiscriptions[6];
		}
		if (_name == "NoteSusan8") {
			infoText.GetComponent<Text>().text = noteDiscriptions[7];
		}
		if (_name == "NoteSusan9") {
			infoText.GetComponent<Text>().text = noteDiscriptions[8];
		}
		if (_name == "NoteSusan10") {
			infoText.GetComponent<Text>().text = noteDiscriptions[9];
		}
		if (_name == "NoteCaptain1") {
			infoText.GetComponent<Text>().text = noteDiscriptions[10];
		}
		if (_name == "NoteCaptain2") {
			infoText.GetComponent<Text>().text = noteDiscriptions[11];
		}
		if (_name == "NoteCaptain3") {
			infoText.GetComponent<Text>().text = noteDiscriptions[12];
		}
		if (_name == "NoteOwl1") {
			infoText.GetComponent<Text>().text = noteDiscriptions[13];
		}
		if (_name == "NoteOwl2") {
			infoText.GetComponent<Text>().text = noteDiscriptions[14];
		}
		if (_name == "NoteOwl3") {
			infoText.GetComponent<Text>().text = noteDiscriptions[15];
		}
		if (_name == "NoteInitiate1") {
			infoText.GetComponent<Text>().text = noteDiscriptions[16];
		}
		if (_name == "NoteInitiate2") {
			infoText.GetComponent<Text>().text = noteDiscriptions[17];
		}
		if (_name == "NoteInitiate3") {
			infoText.GetComponent<Text>().text = noteDiscriptions[18];
		}
		if (_name == "NoteInitiate4") {
			infoText.GetComponent<Text>().text = noteDiscriptions[19];
		}
		if (_name == "NoteInitiate5") {
			infoText.GetComponent<Text>().text = noteDiscriptions[20];
		}
		if (_name == "NoteInitiate6") {
			infoText.GetComponent<Text>().text = noteDiscriptions[21];
		}
		if (_name == "NoteInitiate7") {
			infoText.GetComponent<Text>().text = noteDiscriptions[22];
		}
		if (_name == "NoteInitiate8") {
			infoText.GetComponent<Text>().text = noteDiscriptions[23];
		}
		if (_name == "NoteInitiate9") {
			infoText.GetComponent<Text>().text = noteDiscriptions[24];
		}
		if (_name == "NoteInitiate10") {
			infoText.GetComponent<Text>().text = noteDiscriptions[25];
		}
		if (_name == "NoteCardHelp") {
			infoText.GetComponent<Text>().text = noteDiscriptions[26];
		}
		if (_name == "NoteSymbolHelp") {
			infoText.GetComponent<Text>().text = noteDiscriptions[27];
		}
		if (_name == "NoteEnd") {
			infoText.GetComponent<Text>().text = noteDiscriptions[28];
		}
	}

	/// <summary>
	/// Clears what ShowInfoText wrote.
	/// </summary>
	public void HideInfoText () {
		infoText.GetComponent<Text>().text = string.Empty;
	}

	/// <summary>
	/// Enters reading mode for a note picked by object names: name selects from noteList and
	/// itemTextName from noteTextList.
	/// </summary>
	public void ReadingNote (string name, string itemTextName) {
		// StopReadingNote turns this canvas back on unconditionally, whatever its state was
		// before.
		pickupCanvas.SetActive (false);
		// Freezing the controller's state and disabling input together stop the player from moving
		// or looking while the note is open; StopReadingNote undoes the same three settings with
		// the opposite values.
		playerController.SetState("Freeze", true, false, false);
		playerInput.enabled = false;
		playerCrossHair.Hide = true;
		// With its output sent to rt the main camera no longer draws to the screen, and raising
		// noteCam.depth to 2 below makes the note camera render after it.
		mainCam.targetTexture = rt;
		isReading = true;
		// Every object with a matching name is shown and the last match becomes activeGameObject;
		// with no match the field keeps the note from the previous read.
		foreach (GameObject note in noteList) {
			if (note.name == name) {
				note.SetActive (true);
				activeGameObject = note;
			}
		}
		// Same matching rule as the note loop above, applied to the text objects.
		foreach (GameObject noteText in noteTextList) {
			if (noteText.name == itemTextName) {
				noteText.SetActive (true);
				activeTextGameObject = noteText;
			}
		}
		backImage.SetActive (true);
		noteCam.depth = 2;
	}

	/// <summary>
	/// Returns from reading mode; it relies on activeGameObject and activeTextGameObject having
	/// been set by an earlier ReadingNote or ClickInventoryNote call.
	/// </summary>
	public void StopReadingNote () {
		pickupCanvas.SetActive (true);
		playerController.SetState("Freeze", false, false, false);
		playerInput.enabled = true;
		playerCrossHair.Hide = false;
		// A null targetTexture sends the main camera back to the screen, and depth -1 below orders
		// the note camera before it.
		mainCam.targetTexture = null;
		isReading = false;
		noteCam.depth = -1;
		activeGameObject.SetActive (false);
		activeTextGameObject.SetActive (false);
		backImage.SetActive (false);
	}

	/// <summary>
	/// Writes 1 for each owned note and nothing for the rest, so a key written by an earlier save
	/// keeps its value. The INITIATE_HAS_SAVED_GAME flag that Start checks is not written here.
	/// </summary>
	public void SaveNotes () {
		if (this.hasNote1 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_1", 1);
		}
		if (this.hasNote2 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_2", 1);
		}
		if (this.hasNote3 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_3", 1);
		}
		if (this.hasNote4 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_4", 1);
		}
		if (this.hasNote5 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_5", 1);
		}
		if (this.hasNote6 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_6", 1);
		}
		if (this.hasNote7 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_7", 1);
		}
		if (this.hasNote8 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_8", 1);
		}
		if (this.hasNote9 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_9", 1);
		}
		if (this.hasNote10 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_10", 1);
		}
		if (this.hasNote11 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_11", 1);
		}
		if (this.hasNote12 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_12", 1);
		}
		if (this.hasNote13 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_13", 1);
		}
		if (this.hasNote14 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_14", 1);
		}
		if (this.hasNote15 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_15", 1);
		}
		if (this.hasNote16 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_16", 1);
		}
		if (this.hasNote17 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_17", 1);
		}
		if (this.hasNote18 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_18", 1);
		}
		if (this.hasNote19 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_19", 1);
		}
		if (this.hasNote20 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_20", 1);
		}
		if (this.hasNote21 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_21", 1);
		}
		if (this.hasNote22 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_22", 1);
		}
		if (this.hasNote23 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_23", 1);
		}
		if (this.hasNote24 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_24", 1);
		}
		if (this.hasNote25 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_25", 1);
		}
		if (this.hasNote26 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_26", 1);
		}
		if (this.hasNote27 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_27", 1);
		}
		if (this.hasNote28 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_28", 1);
		}
		if (this.hasNote29 == true) {
			PlayerPrefs.SetInt ("INITIATE_HAS_NOTE_29", 1);
		}

	}

	/// <summary>
	/// Sets every flag from its INITIATE_HAS_NOTE_ key, true only for the value 1, and for each
	/// owned note destroys its world pickup found by scene name. Note 11, for example, reads
	/// INITIATE_HAS_NOTE_11 and removes the object named Map Note Part 1.
	/// </summary>
	public void LoadNotes () {
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_1") == 1) {
			this.hasNote1 = true;
			try {
				// Any exception here is logged, so the remaining notes still load.
				Destroy(GameObject.Find ("Note 1 Susan 1"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			// Clearing the flag means loading replaces ownership set earlier in the session rather
			// than adding to it.
			this.hasNote1 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_2") == 1) {
			this.hasNote2 = true;
			try {
				Destroy(GameObject.Find ("Note 2 Susan 2"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote2 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_3") == 1) {
			this.hasNote3 = true;
			try {
				Destroy(GameObject.Find ("Note 3 Susan 3"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote3 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_4") == 1) {
			this.hasNote4 = true;
			try {
				Destroy(GameObject.Find ("Note 4 Susan 4"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote4 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_5") == 1) {
			this.hasNote5 = true;
			try {
				Destroy(GameObject.Find ("Note 5 Susan 5"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote5 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_6") == 1) {
			this.hasNote6 = true;
			try {
				Destroy(GameObject.Find ("Note 6 Susan 6"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote6 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_7") == 1) {
			this.hasNote7 = true;
			try {
				Destroy(GameObject.Find ("Note 7 Susan 7"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote7 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_8") == 1) {
			this.hasNote8 = true;
			try {
				Destroy(GameObject.Find ("Note 8 Susan 8"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote8 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_9") == 1) {
			this.hasNote9 = true;
			try {
				Destroy(GameObject.Find ("Note 9 Susan 9"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote9 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_10") == 1) {
			this.hasNote10 = true;
			try {
				Destroy(GameObject.Find ("Note 10 Susan 10"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote10 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_11") == 1) {
			this.hasNote11 = true;
			try {
				Destroy(GameObject.Find ("Map Note Part 1"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote11 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_12") == 1) {
			this.hasNote12 = true;
			try {
				Destroy(GameObject.Find ("Note Map Part 2"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote12 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_13") == 1) {
			this.hasNote13 = true;
			try {
				Destroy(GameObject.Find ("Note Map Part 3"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote13 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_14") == 1) {
			this.hasNote14 = true;
			try {
				Destroy(GameObject.Find ("Owl Note 1"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote14 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_15") == 1) {
			this.hasNote15 = true;
			try {
				Destroy(GameObject.Find ("Owl Note 2"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote15 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_16") == 1) {
			this.hasNote16 = true;
			try {
				Destroy(GameObject.Find ("Owl Note 3"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote16 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_17") == 1) {
			this.hasNote17 = true;
			try {
				Destroy(GameObject.Find ("Note 1 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote17 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_18") == 1) {
			this.hasNote18 = true;
			try {
				Destroy(GameObject.Find ("Note 2 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote18 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_19") == 1) {
			this.hasNote19 = true;
			try {
				Destroy(GameObject.Find ("Note 3 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote19 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_20") == 1) {
			this.hasNote20 = true;
			try {
				Destroy(GameObject.Find ("Note 4 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote20 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_21") == 1) {
			this.hasNote21 = true;
			try {
				Destroy(GameObject.Find ("Note 5 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote21 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_22") == 1) {
			this.hasNote22 = true;
			try {
				Destroy(GameObject.Find ("Note 6 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote22 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_23") == 1) {
			this.hasNote23 = true;
			try {
				Destroy(GameObject.Find ("Note 7 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote23 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_24") == 1) {
			this.hasNote24 = true;
			try {
				Destroy(GameObject.Find ("Note 8 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote24 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_25") == 1) {
			this.hasNote25 = true;
			try {
				Destroy(GameObject.Find ("Note 9 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote25 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_26") == 1) {
			this.hasNote26 = true;
			try {
				Destroy(GameObject.Find ("Note 10 Initiate"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote26 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_27") == 1) {
			this.hasNote27 = true;
			try {
				Destroy(GameObject.Find ("Note Card Help"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote27 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_28") == 1) {
			this.hasNote28 = true;
			try {
				Destroy(GameObject.Find ("Note Symbol Help"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote28 = false;

		}
		if (PlayerPrefs.GetInt ("INITIATE_HAS_NOTE_29") == 1) {
			this.hasNote29 = true;
			try {
				Destroy(GameObject.Find ("Note End"));
			} catch {
				print ("cant destroy note");
			}
		}
		else {
			this.hasNote29 = false;

		}
	}

	/// <summary>
	/// Opens note _value (1 to 29) from the inventory: closes the popup, applies the same player
	/// and camera changes as ReadingNote, then shows noteList[_value - 1] and noteTextList[_value -
	/// 1]; for _value 5 that is index 4.
	/// </summary>
	public void ClickInventoryNote (int _value) {

		// Closing the popup first keeps it from showing over the note view.
		ic.InventoryPopupClose ();

		pickupCanvas.SetActive (false);
		playerController.SetState("Freeze", true, false, false);
		playerInput.enabled = false;
		playerCrossHair.Hide = true;
		mainCam.targetTexture = rt;
		isReading = true;
		// Every case runs the same index arithmetic; a value outside 1 to 29 matches no case, so
		// the lines after the switch show again whatever activeGameObject and activeTextGameObject
		// held from the last note.
		switch (_value) {

			case 1:
			noteList[_value - 1].SetActive (true);
				activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];

				break;
			case 2:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 3:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 4:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 5:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 6:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 7:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 8:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 9:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 10:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 11:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];				
				break;

			case 12:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 13:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 14:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 15:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 16:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 17:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 18:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 19:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 20:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 21:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 22:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 23:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 24:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];	
				break;

			case 25:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];
				break;

			case 26:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
				noteTextList [_value - 1].SetActive (true);
				activeTextGameObject = noteTextList [_value - 1];				
				break;

		case 27:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
			noteTextList [_value - 1].SetActive (true);
			activeTextGameObject = noteTextList [_value - 1];				
			break;

		case 28:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
			noteTextList [_value - 1].SetActive (true);
			activeTextGameObject = noteTextList [_value - 1];				
			break;

		case 29:
			noteList[_value - 1].SetActive (true);
			activeGameObject = noteList[_value - 1];
			noteTextList [_value - 1].SetActive (true);
			activeTextGameObject = noteTextList [_value - 1];				
			break;			
			
			
		}
		// For a matched case these repeat the SetActive calls already made inside the switch.
		activeGameObject.SetActive (true);
		activeTextGameObject.SetActive (true);
		backImage.SetActive (true);
		// Same depth as in ReadingNote, so the note camera renders after the main one.
		noteCam.depth = 2;
	}
	}
