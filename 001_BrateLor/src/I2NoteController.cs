/*
 * Tracks which of 29 collectible notes the player holds and shows one note at a time. While a note
 * is shown, the first-person player is frozen, the main camera renders into a render texture, and
 * a separate note camera is raised in depth; StopReadingNote undoes these steps. Start resolves
 * scene references by name, hides every note and note-text object, and calls LoadNotes when a save
 * marker exists. A note is opened by object name from ReadingNote or by a 1-based index from
 * ClickInventoryNote. Both set isReading, which Update polls for Fire2 to end reading. SaveNotes
 * and LoadNotes move the hasNote flags to and from PlayerPrefs, and ShowInfoText picks a
 * description string by note name.
 */
using UnityEngine;
using UnityEngine.UI;

public class I2NoteController : MonoBehaviour {
	/// <summary>
	/// Object whose Text component ShowInfoText and HideInfoText write to, so it must carry a Text
	/// component.
	/// </summary>
	public GameObject infoText;
	
	// note bools
	public bool hasNote1;
	/// <summary>
	/// Flags are set true only by PickupNote and LoadNotes, and set false only by LoadNotes when
	/// the stored key is not 1.
	/// </summary>
	public bool hasNote2;
	public bool hasNote3;
	public bool hasNote4;
	public bool hasNote5;
	public bool hasNote6;
	public bool hasNote7;
	public bool hasNote8;
	public bool hasNote9;
	public bool hasNote10;
	public bool hasNote11;
	public bool hasNote12;
	public bool hasNote13;
	public bool hasNote14;
	public bool hasNote15;
	public bool hasNote16;
	public bool hasNote17;
	public bool hasNote18;
	public bool hasNote19;
	public bool hasNote20;	
	public bool hasNote21;
	public bool hasNote22;
	public bool hasNote23;
	public bool hasNote24;
	public bool hasNote25;	
	public bool hasNote26;
	public bool hasNote27;
	public bool hasNote28;
	public bool hasNote29;






	// end note bools
	public GameObject backImage; // used in inventory controller
	// Find FPSController Objects
	public vp_FPController playerController;
	/// <summary>
	/// Start fills these three from the object named Player only when they are still unassigned.
	/// </summary>
	public vp_FPInput playerInput; 		// finds the FPsController off of the player
	public vp_SimpleCrosshair playerCrossHair;
	
	// Reading variables
	public bool isReading;
	/// <summary>
	/// While a note is read, this camera's output goes to rt instead of the screen, and
	/// StopReadingNote sets the target back to null.
	/// </summary>
	public Camera mainCam;
	/// <summary>
	/// Reading raises this camera's depth to 2 and stopping lowers it to -1, so it draws after
	/// cameras of lower depth only while a note is open.
	/// </summary>
	public Camera noteCam;
	/// <summary>
	/// Start only prints a message when this is unset, and both reading paths assign it to
	/// mainCam.targetTexture without a check.
	/// </summary>
	public RenderTexture rt;
	public GameObject noteCanvas;
	
	// Game Objects Lists
	
	public GameObject[] noteList; // used to turn off and on the note
	public GameObject[] noteTextList;  // list of note text objects
	public Sprite[] noteImages;  // used to get the images for the inventory controller
	public GameObject[] noteButtons;  // used to call the pickup note function and add to bools
	/// <summary>
	/// ShowInfoText reads positions 0 to 28, so the array needs at least 29 entries for NoteEnd to
	/// resolve.
	/// </summary>
	public string[] noteDiscriptions;  // get name of note discription in array
	// Note Game Objects
	public GameObject activeGameObject;
	public GameObject activeTextGameObject;

	
	public Text textUI;
	
	public GameObject pickupCanvas;
	
	/// <summary>
	/// Start always replaces this with the component found on the object named InventoryController.
	/// </summary>
	public I2InventoryController ic;
	
	void Start()
	{
		// Find camera objects
		if(mainCam == null)  // setting the reference to the camera 
		{
			try 
			{
				// GameObject.Find returns null when no active object has that name, and calling
				// GetComponent on null throws. The catch turns that into a printed message and
				// leaves the field null.
				mainCam= GameObject.Find("FPSCamera").GetComponent<Camera>();
			}
			catch
			{
				
				print("can't find main camera in " + gameObject.name);
			}
		}
		
		// noteCam is always overwritten by the object named NoteCam, even when set in the
		// Inspector, and this lookup has no try around it.
		noteCam = GameObject.Find("NoteCam").GetComponent<Camera>();
		
		// find FPSController components
		
		if(playerController == null)
		{
			try 
			{
				playerController= GameObject.Find("Player").GetComponent<vp_FPController>();
			}
			catch
			{
				
				print("no player controller found on " + gameObject.name);
			}
		}
			
		if(playerInput == null)
		{
			try 
			{
				playerInput= GameObject.Find("Player").GetComponent<vp_FPInput>();
			}
			catch
			{
				
				print("no player input found on " + gameObject.name);
			}
		}
		
		if(playerCrossHair == null)
		{
			try 
			{
				playerCrossHair= GameObject.Find("Player").GetComponent<vp_SimpleCrosshair>();
			}
			catch
			{
				
				// Same pattern as above: a failed lookup leaves playerCrossHair null and only
				// prints.
				print("no player input found on " + gameObject.name);
			}
		}

			
		if(rt == null)
		{
			print("no render texture set");	
		}
			
		try
		{
			// Hides every note text so nothing shows until a reading call turns one on. A null
			// array or null element throws, so the loop stops at that point and later entries keep
			// their current state.
			foreach(GameObject i in noteTextList)
			{
				i.SetActive(false);
			}
		}
		catch
		{
			print("error setting note text objects to off");
		}
		
		try
		{
			foreach(GameObject noteObject in noteList)
			{
				noteObject.SetActive(false);
			}
		}
		catch
		{
			print("error setting note objects to off");
		}
		
		
		// Reading starts off, so Update ignores Fire2 until a note is opened.
		isReading = false;
		
		ic = GameObject.Find("InventoryController").GetComponent<I2InventoryController>();
		
		// GameObject.Find sees only active objects, so Pickup Canvas and Note Buttons must be
		// active when Start runs or these fields end up null.
		pickupCanvas = GameObject.Find("Pickup Canvas");
		
		
		noteCanvas = GameObject.Find("Note Buttons");
	
		
		
		// load notes
		int checkIfSaveGameExists=0;
		// PlayerPrefs.GetInt returns 0 for a missing key. With no saved game, LoadNotes is skipped
		// and every hasNote flag keeps its Inspector value.
		checkIfSaveGameExists = PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME"); 
		if(checkIfSaveGameExists ==1)
		{
			LoadNotes();
		}
		
		
		
		
	}
	
	/// <summary>
	/// Called with a 1-based note number: 1 to 29 sets the matching flag, 0 prints an error, and
	/// any other value matches no case and changes nothing. Setting a flag that is already true has
	/// no further effect.
	/// </summary>
	public void PickupNote(int value)   // use the value to set the proper bool
	{
		switch(value)
		{
			case 0: // default
			print("error note has 0 as a value");
			break;
			
			case 1: 		//  (this corresponds to value +1 in array!  Used to make it easier using buttons)
			// For example, PickupNote(1) sets hasNote1, whose objects sit at index 0 of noteList
			// and noteTextList when opened through ClickInventoryNote.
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
	void Update()
	{
		// Fire2 is only checked while a note is open. Outside reading, Update does nothing.
		if(isReading)
		{
			if(Input.GetButtonDown("Fire2"))
			{
			
				
				try {
					// The inventory panel is reopened before reading stops. The empty catch
					// swallows any failure of this lookup, so StopReadingNote still runs.
					GameObject.Find("InventoryController").GetComponent<InventoryController>().TurnOnInventoryPanel();
				}
				catch { }
				StopReadingNote ();
				
			}
		}
	}
	
	// Updates Info Window at Bottom of Inventory Window
	public void ShowInfoText(string _name)
	{
		
		

		// Each name is compared separately. The names are distinct, so at most one branch writes,
		// and an unknown name leaves the text unchanged. For example, NoteOwl2 shows
		// noteDiscriptions[14].
		if(_name == "NoteSusan1")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[0];
		}
		if(_name == "NoteSusan2")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[1];
		}
		if(_name == "NoteSusan3")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[2];
		}
		if(_name == "NoteSusan4")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[3];
		}
		if(_name == "NoteSusan5")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[4];
		}
		if(_name == "NoteSusan6")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[5];
		}
		if(_name == "NoteSusan7")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[6];
		}
		if(_name == "NoteSusan8")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[7];
		}
		if(_name == "NoteSusan9")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[8];
		}
		if(_name == "NoteSusan10")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[9];
		}
		if(_name == "NoteCaptain1")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[10];
		}
		if(_name == "NoteCaptain2")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[11];
		}
		if(_name == "NoteCaptain3")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[12];
		}
		if(_name == "NoteOwl1")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[13];
		}
		if(_name == "NoteOwl2")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[14];
		}
		if(_name == "NoteOwl3")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[15];
		}
		if(_name == "NoteInitiate1")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[16];
		}
		if(_name == "NoteInitiate2")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[17];
		}
		if(_name == "NoteInitiate3")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[18];
		}
		if(_name == "NoteInitiate4")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[19];
		}
		if(_name == "NoteInitiate5")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[20];
		}
		if(_name == "NoteInitiate6")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[21];
		}
		if(_name == "NoteInitiate7")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[22];
		}
		if(_name == "NoteInitiate8")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[23];
		}
		if(_name == "NoteInitiate9")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[24];
		}
		if(_name == "NoteInitiate10")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[25];
		}
		// The last three names map to positions 26, 27 and 28, following the ten NoteInitiate
		// entries at 16 to 25.
		if(_name == "NoteCardHelp")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[26];
		}
		if(_name == "NoteSymbolHelp")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[27];
		}

		if(_name == "NoteEnd")
		{
			infoText.GetComponent<Text>().text = noteDiscriptions[28];
		}
		
	}
	
	// Hides Info Panel Text
	public void HideInfoText()
	{
		// Clears the info line rather than hiding its object.
		infoText.GetComponent<Text>().text = string.Empty;
	}
	
	/// <summary>
	/// Both arguments are matched against object names, not indexes. Every matching object is
	/// turned on, but only the last match is kept as active. If nothing matches, the active fields
	/// keep whatever a previous call left in them.
	/// </summary>
	public void ReadingNote(string name, string itemTextName)	 // passes the note names in from the printed objects button
	{
		
		// close pickup canvas
		pickupCanvas.SetActive(false);
		// pause the game
		
		playerController.SetState("Freeze",true, false, false);
		// turn off player input
		playerInput.enabled=false;
		// The freeze, disabled input and hidden crosshair stop the player from moving or aiming
		// while the note is on screen. StopReadingNote reverses each of these.
		playerCrossHair.Hide =true;
		// Sends the main camera's image into rt instead of the screen. This stays in place until
		// StopReadingNote sets the target back to null.
		mainCam.targetTexture = rt;
		// set read bool, inventory controller will turn reading on
		isReading = true;
	
		// turn on the note and turn the camera on; (push this to the render texture with camera and itexture component)
		foreach(GameObject noteObject in noteList)
		{
			// Every note object is checked, even after a match, so duplicate names would each be
			// activated.
			if(noteObject.name == name)
			{
				noteObject.SetActive(true);
				activeGameObject = noteObject;
			}
		}
		
		foreach(GameObject textObject in noteTextList)
		{
			if(textObject.name == itemTextName)
			{
				textObject.SetActive(true);
				activeTextGameObject = textObject;
			}
		}
		
		// turn on image backing
		backImage.SetActive(true);
		// Depth 2 places the note camera above the usual stack. StopReadingNote sets it to -1.
		noteCam.depth = 2;
	}
	
	
	
	/// <summary>
	/// Reverses the setup done by ReadingNote and ClickInventoryNote: it reopens the pickup canvas,
	/// unfreezes the player, restores input and crosshair, and returns mainCam to the screen. It
	/// then lowers the note camera and hides the active note, its text and the backing image.
	/// </summary>
	public void StopReadingNote()
	{
		
		// open pickup inventory
		pickupCanvas.SetActive(true);
		// Unpause the game
		playerController.SetState("Freeze",false, false, false);
		// turn on player input
		playerInput.enabled=true;
		playerCrossHair.Hide =false;
		// turn off camera target texture to close render
		mainCam.targetTexture=null;
		// tell inventory controller to stop reading and turn on inventory panels
		isReading = false;
		// Clearing isReading before the objects are hidden means Update stops watching Fire2 for
		// this note.
		noteCam.depth =-1;
		// turn off the active note and its text
		activeGameObject.SetActive(false);
		// Both active fields must have been set by an earlier reading call, because they are used
		// here without a null check.
		activeTextGameObject.SetActive(false);
		backImage.SetActive(false);
	}
	
	
	/// <summary>
	/// Writes 1 under INITIATE_HAS_NOTE_N for each flag that is true. A false flag writes nothing,
	/// so a key saved as 1 earlier keeps that value.
	/// </summary>
	public void SaveNotes()
	{
		if(hasNote1)
		{
			// LoadNotes reads this same key back, so the key strings in both methods must stay
			// identical.
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_1", 1);
		}	
		if(hasNote2)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_2", 1);
		}
		if(hasNote3)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_3", 1);
		}
		if(hasNote4)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_4", 1);
		}
		if(hasNote5)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_5", 1);
		}
		if(hasNote6)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_6", 1);
		}	
		if(hasNote7)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_7", 1);
		}	
		if(hasNote8)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_8", 1);
		}	
		if(hasNote9)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_9", 1);
		}
		if(hasNote10)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_10", 1);
		}
		if(hasNote11)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_11", 1);
		}
		
		if(hasNote12)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_12", 1);
		}	
		if(hasNote13)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_13", 1);
		}
		if(hasNote14)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_14", 1);
		}
		if(hasNote15)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_15", 1);
		}
		if(hasNote16)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_16", 1);
		}	
		if(hasNote17)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_17", 1);
		}	
		if(hasNote18)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_18", 1);
		}	
		if(hasNote19)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_19", 1);
		}
		if(hasNote20)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_20", 1);
		}
		
		
		if(hasNote21)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_21", 1);
		}
		if(hasNote22)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_22", 1);
		}
		if(hasNote23)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_23", 1);
		}	
		if(hasNote24)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_24", 1);
		}	
		if(hasNote25)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_25", 1);
		}
		if(hasNote26)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_26", 1);
		}	
		if(hasNote27)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_27", 1);
		}	
		if(hasNote28)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_28", 1);
		}	
		if(hasNote29)
		{
			PlayerPrefs.SetInt("INITIATE_HAS_NOTE_29", 1);
		}	
		

		
	}
	
	
	/// <summary>
	/// For each note N from 1 to 29, a stored value of 1 sets hasNoteN true and destroys the world
	/// pickup found by a fixed object name. Any other value, including a missing key, sets the flag
	/// false. Start calls this only when INITIATE_HAS_SAVED_GAME is 1.
	/// </summary>
	public void LoadNotes()
	{
		
		#region NOTES
		// Notes 
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_1") ==1)
			{
				// The flag is restored before the pickup is removed, so the note stays owned even
				// if the destroy step fails.
				hasNote1 = true;
				try
				{
					// The object is looked up by its exact scene name. Any failure in the lookup
					// or the destroy only prints a message, and the flag stays true.
					Destroy (GameObject.Find("Note 1 Susan 1"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote1 = false;
			}
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_2") ==1)
			{
				hasNote2 = true;
				try
				{
					Destroy (GameObject.Find("Note 2 Susan 2"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote2 = false;
			}
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_3") ==1)
			{
				hasNote3 = true;
				try
				{
					Destroy (GameObject.Find("Note 3 Susan 3"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote3 = false;
			}
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_4") ==1)
			{
				hasNote4 = true;
				try
				{
					Destroy (GameObject.Find("Note 4 Susan 4"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote4 = false;
			}
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_5") ==1)
			{
				hasNote5 = true;
				try
				{
					Destroy (GameObject.Find("Note 5 Susan 5"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote5 = false;
			}
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_6") ==1)
			{
				hasNote6 = true;
				try
				{
					Destroy (GameObject.Find("Note 6 Susan 6"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote6 = false;
			}
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_7") ==1)
			{
				hasNote7 = true;
				try
				{
					Destroy (GameObject.Find("Note 7 Susan 7"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote7 = false;
			}
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_8") ==1)
			{
				hasNote8 = true;
				try
				{
					Destroy (GameObject.Find("Note 8 Susan 8"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote8 = false;
			}
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_9") ==1)
			{
				hasNote9 = true;
				try
				{
					Destroy (GameObject.Find("Note 9 Susan 9"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote9 = false;
			}
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_10") ==1)
			{
				hasNote10 = true;
				try
				{
					Destroy (GameObject.Find("Note 10 Susan 10"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote10 = false;
			}
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_11") ==1)
			{
				hasNote11 = true;
				try
				{
					// Object names are matched exactly. This one reads Map Note Part while the
					// next two read Note Map Part, and each must match its scene object as
					// written.
					Destroy (GameObject.Find("Map Note Part 1"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote11 = false;
			}
			
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_12") ==1)
			{
				hasNote12 = true;
				try
				{
					Destroy (GameObject.Find("Note Map Part 2"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote12 = false;
			}
		if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_13") ==1)
			{
				hasNote13 = true;
				try
				{
					Destroy (GameObject.Find("Note Map Part 3"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote13 = false;
			}
	
		
		
		
	if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_14") ==1)
			{
				hasNote14 = true;
				try
				{
					// Notes 14 to 16 use the Owl Note names, in the same order as the NoteOwl
					// entries in ShowInfoText.
					Destroy (GameObject.Find("Owl Note 1"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote14 = false;
			}
	
	
	if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_15") ==1)
			{
				hasNote15 = true;
				try
				{
					Destroy (GameObject.Find("Owl Note 2"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote15 = false;
			}
			
	
	if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_16") ==1)
			{
				hasNote16 = true;
				try
				{
					Destroy (GameObject.Find("Owl Note 3"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote16 = false;
			}
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_17") ==1)
			{
				hasNote17 = true;
				try
				{
					// Notes 17 to 26 map to Note 1 Initiate through Note 10 Initiate, so flag N
					// pairs with scene object N-16 in this group.
					Destroy (GameObject.Find("Note 1 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote17 = false;
			}
			
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_18") ==1)
			{
				hasNote18 = true;
				try
				{
					Destroy (GameObject.Find("Note 2 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote18 = false;
			}
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_19") ==1)
			{
				hasNote19 = true;
				try
				{
					Destroy (GameObject.Find("Note 3 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote19 = false;
			}
			
			
			
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_20") ==1)
			{
				hasNote20 = true;
				try
				{
					Destroy (GameObject.Find("Note 4 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote20 = false;
			}
	
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_21") ==1)
			{
				hasNote21 = true;
				try
				{
					Destroy (GameObject.Find("Note 5 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote21 = false;
			}
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_22") ==1)
			{
				hasNote22 = true;
				try
				{
					Destroy (GameObject.Find("Note 6 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote22 = false;
			}
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_23") ==1)
			{
				hasNote23 = true;
				try
				{
					Destroy (GameObject.Find("Note 7 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote23 = false;
			}
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_24") ==1)
			{
				hasNote24 = true;
				try
				{
					Destroy (GameObject.Find("Note 8 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote24 = false;
			}
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_25") ==1)
			{
				hasNote25 = true;
				try
				{
					Destroy (GameObject.Find("Note 9 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote25 = false;
			}	
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_26") ==1)
			{
				hasNote26 = true;
				try
				{
					Destroy (GameObject.Find("Note 10 Initiate"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote26 = false;
			}		
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_27") ==1)
			{
				hasNote27 = true;
				try
				{
					// The last three flags map to single objects rather than numbered series.
					Destroy (GameObject.Find("Note Card Help"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote27 = false;
			}		
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_28") ==1)
			{
				hasNote28 = true;
				try
				{
					Destroy (GameObject.Find("Note Symbol Help"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				hasNote28 = false;
			}
			
			if(PlayerPrefs.GetInt("INITIATE_HAS_NOTE_29") ==1)
			{
				hasNote29 = true;
				try
				{
					Destroy (GameObject.Find("Note End"));
				}
				catch
				{
					print ("cant destroy note");
				}
			}
			else
			{
				// Every branch assigns its flag, so after this method each of the 29 flags
				// reflects PlayerPrefs rather than the Inspector.
				hasNote29 = false;
			}
		
		#endregion
		
	}
	

	// inventory functions
	public void ClickInventoryNote(int _value)
	{
		// close inventory panel
		ic.InventoryPopupClose();
		// Closes the inventory popup and pickup canvas first, then runs the same freeze and camera
		// steps as ReadingNote.
		pickupCanvas.SetActive(false);
		// pause the game

		playerController.SetState("Freeze",true, false, false);
		// turn off player input
		playerInput.enabled=false;
		playerCrossHair.Hide =true;
		// Sends the main camera's output into rt until StopReadingNote clears the target.
		mainCam.targetTexture = rt;
		// set read bool, inventory controller will turn reading on
		isReading = true;
		
		// turn on the note and turn the camera on; (push this to the render texture with camera and itexture component)

		switch(_value)
		{
			// Each case 1 to 29 performs the same steps with _value-1 as the index. For example,
			// _value 5 turns on noteList[4] and noteTextList[4] and stores both as active.
			case 1: 		//  (this corresponds to value +1 in array!  Used to make it easier using buttons)
			// noteList and noteTextList must each hold at least _value entries, or this indexing
			// throws.
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;
				
			case 2:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;
				
			case 3:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;
			
			case 4:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;
				
			case 5:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;
				
			case 6:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;
				
			case 7:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;
				
			case 8:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			
			
			
			
			case 9:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 10:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 11:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 12:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 13:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 14:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 15:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 16:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 17:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 18:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 19:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 20:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	

			
			
			case 21:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 22:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 23:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 24:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 25:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 26:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
			
			case 27:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;
			
			case 28:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;	
				
			// Any value outside 1 to 29 matches no case and leaves activeGameObject and
			// activeTextGameObject as they were before the call.
			case 29:
			noteList[_value-1].SetActive(true);
			activeGameObject = noteList[_value-1];
			noteTextList[_value-1].SetActive(true);
			activeTextGameObject = noteTextList[_value-1];
			break;		
			
		}
		// Turns on the note
		activeGameObject.SetActive(true);
		// Turns on the note text
		activeTextGameObject.SetActive(true);
		// turn on image backing
		backImage.SetActive(true);
		// Raising the note camera's depth last shows the note once its objects and backing image
		// are active. StopReadingNote lowers it to -1.
		noteCam.depth = 2;
		
	}
	
}
