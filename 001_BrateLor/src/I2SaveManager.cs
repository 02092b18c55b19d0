using UnityEngine;

// THIS SCRIPT MANAGES THE GAME'S SAVE STATE AND THE SAVING ICON
public class I2SaveManager : MonoBehaviour 
{
	// show saving icon bool
	public bool showSaveIcon;
	
	// the timer for the saving circle to show
	private float savingTimer;
	
	// the time that the icon will be displayed for every time the player saves
	// (you can change this, makinig the default here 3)
	public float defaultSavingTimer = 3.0f;
	
	// the panel with the rotating image on it; initial animation when game is saved
	public GameObject savingCirclePanel;
	
	// save menu manager
	public I2SaveMenuManager smm;
	
	// inventory controller
	public I2InventoryController ic;
	
	// noter controller
	public I2NoteController nc;
	
	// global variables component
	public GlobalVariables gv;

	// the savers of the rooms, puzzles, player and popup triggers; each writes and reads its own keys
	public I2SaveNoteCounter saveNoteCounter;
	public I2SaveGameTimer saveGameTimer;
	public I2SaveRoomA saveRoomA;
	public I2SaveHallA saveHallA;
	public I2SaveAttic saveAttic;
	public I2SaveDinningRoom saveDinningRoom;
	public I2SaveBookPuzzleController saveBookPuzzleController;
	public I2SaveSpecialObjectPlacementController saveSpecialObjectPlacementController;
	public I2SaveSpecialObjectController saveSpecialObjectController;
	public I2SaveCandleController saveCandleController;
	public I2SaveOfficeShlefPuzzleController saveOfficePuzzleController;
	public I2SaveOwlPuzzleController saveOwlPuzzleController;
	public I2SaveCardsController saveCardsController;
	public I2SaveBlockRockController saveBlockRockController;
	public I2SaveValveController saveValveController;
	public I2SaveLightPictureController saveLightPictureController;
	public I2SaveMapPaintingController saveMapPaintingController;
	public I2SaveLightSwitchPuzzleController saveLightSwitchPuzzleController;
	public I2SaveMemoryPuzzleController saveMemoryPuzzleController;
	public I2SaveMemoryHiddenLeverController saveMemoryHiddenLeverController;
	public I2SaveFireDialCodeController saveFireDialController;
	public I2SaveLightFlipPuzzleController saveLightFlipPuzzleController;
	public I2SaveStainedGlassPuzzleController saveStainedGlassPuzzleController;
	public I2SaveFramePuzzleController saveFramePuzzleController;
	public I2SaveStatueReturnController saveStatueReturnController;
	public I2SavePipeController savePipeController;
	public I2SaveEntranceBreakPlankController saveEntranceBreakPlankController;
	public I2SaveBasementBreakPlankController saveBasementBreakPlankController;
	public I2SavePlayer savePlayer;
	public I2SaveCave saveCave;
	public I2PopupTriggerController ptc;

	void Awake()
	{
	}

	// Use this for initialization
	void Start () 
	{
		// set the timer to be equal to the specified time
		savingTimer = defaultSavingTimer;
		
		// find the saving image panel at the start; asigns the panel reference
		savingCirclePanel = GameObject.Find("Save Icon Panel");
		
		// make sure the game is not showing the panel at the start of a new game
		savingCirclePanel.SetActive(false);
		
		// assign to inventory controller
		ic = GameObject.Find("InventoryController").GetComponent<I2InventoryController>();
		
		// assign to note controller
		nc = GameObject.Find("NoteController").GetComponent<I2NoteController>();
		
		// assign to global variables
		gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
		{
			gv.started = true;

			// the savers put back the triggers, rooms and puzzles as they were saved (the cave loads itself)
			try { ptc.Load(); } catch { print("Error Loading Popup controller"); }
			try { saveNoteCounter.Load(); } catch { print("Error Loading Note Counter"); }
			try { saveGameTimer.Load(); } catch { print("Error Loading Game Timer"); }
			try { saveRoomA.Load(); } catch { print("Error Loading Room A"); }
			try { saveHallA.Load(); } catch { print("Error Loading Hall A"); }
			try { saveAttic.Load(); } catch { print("Error Loading Attic"); }
			try { saveDinningRoom.Load(); } catch { print("Error Loading Dinning Room"); }
			try { saveBookPuzzleController.Load(); } catch { print("Error Loading Book Puzzle Controller"); }
			try { saveSpecialObjectPlacementController.Load(); } catch { print("Error Loading Special Object Placement Controller"); }
			try { saveSpecialObjectController.Load(); } catch { print("Error Loading Special Object Controller"); }
			try { saveCandleController.Load(); } catch { print("Error Loading Candle Controller"); }
			try { saveOfficePuzzleController.Load(); } catch { print("Error Loading Office Puzzle Controller"); }
			try { saveOwlPuzzleController.Load(); } catch { print("Error Loading Owl Puzzle Controller"); }
			try { saveCardsController.Load(); } catch { print("Error Loading Cards Controller"); }
			try { saveBlockRockController.Load(); } catch { print("Error Loading Block Rock Controller"); }
			try { saveValveController.Load(); } catch { print("Error Loading Valve Controller"); }
			try { saveLightPictureController.Load(); } catch { print("Error Loading Light Picture Controller"); }
			try { saveMapPaintingController.Load(); } catch { print("Error Loading Map Painting Controller"); }
			try { saveLightSwitchPuzzleController.Load(); } catch { print("Error Loading Light Switch Puzzle Controller"); }
			try { saveMemoryPuzzleController.Load(); } catch { print("Error Loading Memory Puzzle Controller"); }
			try { saveMemoryHiddenLeverController.Load(); } catch { print("Error Loading Memory Hidden Lever Controller"); }
			try { saveFireDialController.Load(); } catch { print("Error Loading Fire Dial Controller"); }
			try { saveLightFlipPuzzleController.Load(); } catch { print("Error Loading Light Flip Puzzle Controller"); }
			try { saveStainedGlassPuzzleController.Load(); } catch { print("Error Loading Stained Glass Puzzle Controller"); }
			try { saveFramePuzzleController.Load(); } catch { print("Error Loading Frame Puzzle Controller"); }
			try { saveStatueReturnController.Load(); } catch { print("Error Loading Statue Return Controller"); }
			try { savePipeController.Load(); } catch { print("Error Loading Pipe Controller"); }
			try { saveEntranceBreakPlankController.Load(); } catch { print("Error Loading Entrance Break Plank Controller"); }
			try { saveBasementBreakPlankController.Load(); } catch { print("Error Loading Basement Break Plank Controller"); }
			try { savePlayer.Load(); } catch { print("Error Loading Player"); }
		}
	}
	
	void FixedUpdate ()
	{
		// check if save icon should show at all
		if(showSaveIcon == true)
		{
			// check if timer has run out; move on if it has
			if(savingTimer <= 0)
			{
				savingCirclePanel.SetActive(false); // set the panel to be disabled
				smm.savingIconPanel.SetActive(false); // disable the other saving icon
		
				showSaveIcon = false; // the icon is now not showing; change the status
	
				savingTimer = defaultSavingTimer; // reset the saving timer
			}
			else
			{
				savingCirclePanel.SetActive(true); // set the panel to be enabled
				smm.savingIconPanel.SetActive(true); // enable the other saving icon
	
				savingTimer -= Time.fixedDeltaTime; // minus off the timer
			}
		}
	}
	
	// THIS IS THE MAIN SAVE GAME METHOD
	// - This method shows the saving icon, writes the game's state and marks that a saved game exists
	public void SaveGame()
	{
		// bring up saving icon assets on the screen
		showSaveIcon = true;
		
		// write the inventory, the notes, the global variables, the popup triggers and every saver
		try { ic.SaveInventoryItems(); } catch { print("Error Saving IC"); }
		try { nc.SaveNotes(); } catch { print("Error Saving Notes"); }
		try { gv.Save(); } catch { print("Error Saving GV"); }
		try { ptc.Save(); } catch { print("Error Saving Popup Controller"); }
		try { saveNoteCounter.Save(); } catch { print("Error Saving Note Counter"); }
		try { saveGameTimer.Save(); } catch { print("Error Saving Game Timer"); }
		try { saveRoomA.Save(); } catch { print("Error Saving Room A"); }
		try { saveHallA.Save(); } catch { print("Error Saving Hall A"); }
		try { saveAttic.Save(); } catch { print("Error Saving Attic"); }
		try { saveDinningRoom.Save(); } catch { print("Error Saving Dinning Room"); }
		try { saveBookPuzzleController.Save(); } catch { print("Error Saving Book Puzzle Controller"); }
		try { saveSpecialObjectPlacementController.Save(); } catch { print("Error Saving Special Object Placement Controller"); }
		try { saveSpecialObjectController.Save(); } catch { print("Error Saving Special Object Controller"); }
		try { saveCandleController.Save(); } catch { print("Error Saving Candle Controller"); }
		try { saveOfficePuzzleController.Save(); } catch { print("Error Saving Office Puzzle Controller"); }
		try { saveOwlPuzzleController.Save(); } catch { print("Error Saving Owl Puzzle Controller"); }
		try { saveCardsController.Save(); } catch { print("Error Saving Cards Controller"); }
		try { saveBlockRockController.Save(); } catch { print("Error Saving Block Rock Controller"); }
		try { saveValveController.Save(); } catch { print("Error Saving Valve Controller"); }
		try { saveLightPictureController.Save(); } catch { print("Error Saving Light Picture Controller"); }
		try { saveMapPaintingController.Save(); } catch { print("Error Saving Map Painting Controller"); }
		try { saveLightSwitchPuzzleController.Save(); } catch { print("Error Saving Light Switch Puzzle Controller"); }
		try { saveMemoryPuzzleController.Save(); } catch { print("Error Saving Memory Puzzle Controller"); }
		try { saveMemoryHiddenLeverController.Save(); } catch { print("Error Saving Memory Hidden Lever Controller"); }
		try { saveFireDialController.Save(); } catch { print("Error Saving Fire Dial Controller"); }
		try { saveLightFlipPuzzleController.Save(); } catch { print("Error Saving Light Flip Puzzle Controller"); }
		try { saveStainedGlassPuzzleController.Save(); } catch { print("Error Saving Stained Glass Puzzle Controller"); }
		try { saveFramePuzzleController.Save(); } catch { print("Error Saving Frame Puzzle Controller"); }
		try { saveStatueReturnController.Save(); } catch { print("Error Saving Statue Return Controller"); }
		try { savePipeController.Save(); } catch { print("Error Saving Pipe Controller"); }
		try { saveEntranceBreakPlankController.Save(); } catch { print("Error Saving Entrance Break Plank Controller"); }
		try { saveBasementBreakPlankController.Save(); } catch { print("Error Saving Basement Break Plank Controller"); }
		try { savePlayer.Save(); } catch { print("Error Saving Player"); }
		try { saveCave.Save(); } catch { print("Error Saving Cave"); }

		// the fact that we are saving represents that the player has a level to return to; here we set that
		PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);
	}
	
}
