using UnityEngine;
using UnityEngine.UI;

public class SaveManager : MonoBehaviour
{
    /// <summary>
    /// Set by SaveGame and cleared by FixedUpdate once the countdown ends; while it is true, both
    /// saving panels are shown on every fixed step.
    /// </summary>
    public bool showSaveIcon;
    /// <summary>
    /// Seconds left before the saving panels are hidden; it starts at defaultSavingTimer and is
    /// reset to it each time the countdown finishes.
    /// </summary>
    private float savingTimer;
    /// <summary>
    /// Length of the save indicator in seconds. With a fixed step of 0.02 s, the default of 3 lasts
    /// about 150 FixedUpdate calls, plus one more call to hide the panels.
    /// </summary>
    public float defaultSavingTimer = 3;
    /// <summary>
    /// Any value set here is replaced in Start by a scene lookup for "Save Icon Panel".
    /// </summary>
    public GameObject savingCirclePanel;
    /// <summary>
    /// Not looked up in Start, so it must be assigned beforehand; FixedUpdate uses its
    /// savingIconPanel while the icon is showing.
    /// </summary>
    public SaveMenuManager smm;

    /// <summary>
    /// ic, nc, gv and ptc are all replaced in Start by lookups by object name, so values set on
    /// these fields beforehand do not last.
    /// </summary>
    public InventoryController ic;
    public NoteController nc;
    public GlobalVariables gv;
    public PopupTriggerController ptc;

    /// <summary>
    /// These references are not looked up in code and must already be assigned; an unassigned one
    /// throws inside its own try block and only prints that block's error message.
    /// </summary>
    public SaveNoteCounter saveNoteCounter;
    public SaveGameTimer saveGameTimer;

    public SavePlayer savePlayer;

    public SaveRoomA saveRoomA;
    public SaveHallA saveHallA;
    public SaveAttic saveAttic;
    public SaveDinningRoom saveDinningRoom;

    public SaveBookPuzzleController saveBookPuzzleController;
    public SaveSpecialObjectPlacementController saveSpecialObjectPlacementController;
    public SaveSpecialObjectController saveSpecialObjectController;
    public SaveCandleController saveCandleController;
    public SaveOfficeShlefPuzzleController saveOfficePuzzleController;
    public SaveOwlPuzzleController saveOwlPuzzleController;
    public SaveCardsController saveCardsController;
    public SaveBlockRockController saveBlockRockController;
    public SaveValveController saveValveController;
    public SaveLightPictureController saveLightPictureController;
    public SaveMapPaintingController saveMapPaintingController;
    public SaveLightSwitchPuzzleController saveLightSwitchPuzzleController;
    public SavePressurePadController savePressurePadController;
    public SaveMemoryPuzzleController saveMemoryPuzzleController; 
    public SaveMemoryHiddenLeverController saveMemoryHiddenLeverController;
    public SaveFireDialCodeController saveFireDialController;
    public SaveLightFlipPuzzleController saveLightFlipPuzzleController;
    public SaveStainedGlassPuzzleController saveStainedGlassPuzzleController;
    public SaveFramePuzzleController saveFramePuzzleController;
    public SaveStatueReturnController saveStatueReturnController;

    public SavePipeController savePipeController;
    public SaveEntranceBreakPlankController saveEntranceBreakPlankController;
    public SaveBasementBreakPlankController saveBasementBreakPlankController;
    public SaveCave saveCave;

    void Awake()
    {
        
    }

    void Start()
    {
        // The countdown starts full, so the first save shows the icon for the whole
        // defaultSavingTimer.
        savingTimer = defaultSavingTimer;
        
        // GameObject.Find returns null when no active object has this name, and SetActive on null
        // throws outside any try block. That would end Start before any loading, so this object
        // must exist and be active when Start runs.
        savingCirclePanel = GameObject.Find("Save Icon Panel");
        savingCirclePanel.SetActive(false);
        // The same rule holds for these three lookups and the one below: each named object must be
        // active in the scene and carry the component, or Start stops here.
        ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        nc = GameObject.Find("NoteController").GetComponent<NoteController>();
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        ptc = GameObject.Find("Popup Trigger Controller").GetComponent<PopupTriggerController>();

        // PlayerPrefs.GetInt returns 0 for a key that was never set, so a fresh install skips all
        // loading. The key becomes 1 only at the end of SaveGame.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // Marks the game as already started whenever a save exists, before any component state
            // is restored.
            gv.started = true;
            
            #region Load Popup Controller

            // Each load sits in its own try block with a catch-all, so a missing reference or a
            // failing Load prints a message and the next load still runs. The exception details
            // are dropped, which leaves only the message to show which step failed.
            try { ptc.Load(); }
            catch { print("Error Loading Popup controller");  }

            #endregion

            #region Load Inventory

            // Inventory is restored after the popup controller and before notes; the load order is
            // fixed by the order of these blocks.
            try { ic.LoadInventoryItems(); }
            catch { print("Error Loading Inventory Items"); }

            #endregion

            #region Load Notes

            try { nc.LoadNotes(); }
            catch { print("Error Loading Notes"); }

            #endregion

            #region Load Note Counter

            try { saveNoteCounter.Load(); }
            catch { print("Error Loading Note Counter"); }

            #endregion

            #region Load Game Timer 

            try { saveGameTimer.Load(); }
            catch { print("Error Loading Game Timer"); }

            #endregion 

            #region Rooms

            // Rooms are loaded after the inventory, notes, note counter and game timer, and before
            // the puzzle controllers.
            try { saveRoomA.Load(); }
            catch { print("Error Loading Room A"); }

            try { saveHallA.Load(); }
            catch { print("Error Loading Hall A"); }

            try { saveAttic.Load(); }
            catch { print("Error Loading Attic"); }

            try { saveDinningRoom.Load(); }
            catch { print("Error Loading Dinnging Room"); }

            #endregion

            #region Puzzles

            // The puzzle controllers load one after another in this listed order, and each failure
            // is contained to its own block.
            try { saveBookPuzzleController.Load(); }
            catch { print("Error Loading Book Puzzle Controller");  }

            try { saveSpecialObjectPlacementController.Load(); }
            catch { print("Error Loading Special Object Placement Controller"); }

            try { saveSpecialObjectController.Load(); }
            catch { print("Error Loading Special Object Controller"); }

            try { saveCandleController.Load(); }
            catch { print("Error Loading Candle Controller"); }

            try { saveOfficePuzzleController.Load(); }
            catch { print("Error Loading Office Puzzle Controller"); }

            try { saveOwlPuzzleController.Load(); }
            catch { print("Error Loading Owl Puzzle Controller"); }

            try { saveCardsController.Load(); }
            catch { print("Error Loading Cards Controller"); }

            try { saveBlockRockController.Load(); }
            catch { print("Error Loading Block Rock Controller"); }

            try { saveValveController.Load(); }
            catch { print("Error Loading Valve Controller"); }

            try { saveLightPictureController.Load(); }
            catch { print("Error Loading Light Picture Controller"); }

            try { saveMapPaintingController.Load(); }
            catch { print("Error Loading Map Painting Controller"); }

            try { saveLightSwitchPuzzleController.Load(); }
            catch { print("Error Loading Light Switch Puzzle Controller"); }

            try { saveMemoryPuzzleController.Load(); }
            catch { print("Error Loading Memory Puzzle Controller"); }

            try { saveMemoryHiddenLeverController.Load(); }
            catch { print("Error Loading Memory Hidden Lever Controller"); }

            try { saveFireDialController.Load(); }
            catch { print("Error Loading Fire Dial Controller"); }

            try { saveLightFlipPuzzleController.Load(); }
            catch { print("Error Loading Light Flip Puzzle Controller"); }

            try { saveStainedGlassPuzzleController.Load(); }
            catch { print("Error Loading Stained Glass Puzzle Controller"); }

            try { saveFramePuzzleController.Load(); }
            catch { print("Error Loading Frame Puzzle Controller"); }

            try { saveStatueReturnController.Load(); }
            catch { print("Error Loading Statue Return Controller"); }

            try { savePipeController.Load(); }
            catch { print("Error Loading Pipe Controller"); }

            try { saveEntranceBreakPlankController.Load(); }
            catch { print("Error Loading Entrance Break Plank Controller"); }

            try { saveBasementBreakPlankController.Load(); }
            catch { print("Error Loading Basement Break Plank Controller"); }

            #endregion

            #region Player

            // The player is restored after all rooms and puzzles. The pressure pad controller
            // comes last of all, after the player.
            try { savePlayer.Load(); }
            catch { print("Error Loading Player"); }

            try { savePressurePadController.Load(); }
            catch { print("Error Loading Pressure Pad Puzzle Controller"); }

            #endregion
        }

    }

    void FixedUpdate()
    {
        // Nothing happens while no save is pending, so the panels keep whatever active state they
        // last had.
        if (showSaveIcon)
        {
            // When the countdown reaches zero or below, both panels are hidden, the flag is
            // cleared and the timer is refilled for the next save.
            if (savingTimer <= 0)
            {
                savingCirclePanel.SetActive(false);
                smm.savingIconPanel.SetActive(false);
                showSaveIcon = false;
                savingTimer = defaultSavingTimer;
            }
            else
            {
                // Both panels are set active on every step of the countdown, not just the first,
                // so anything that hides them is undone on the next fixed step.
                savingCirclePanel.SetActive(true);
                smm.savingIconPanel.SetActive(true);
                // Time.fixedDeltaTime is used because this runs in FixedUpdate. For example, 3
                // minus 0.02 per step reaches zero after about 150 steps.
                savingTimer -= Time.fixedDeltaTime;
            }
        }
    }

    //Function to save game
    public void SaveGame()
    {
        // Setting the flag starts the indicator on the next fixed step. If a save happens while
        // the icon is already showing, the timer is not reset, so the icon stays only for the time
        // that was left.
        showSaveIcon = true;

        #region Save Inventory
        // Saves use the same isolated try/catch pattern as loading. One failing component prints a
        // message and the rest are still written.
        try { ic.SaveInventoryItems(); }
        catch { print("Error Saving IC");  }
        #endregion

        #region Save Popup Controller

        try { ptc.Save(); }
        catch { print("Error Saving Opup Controller"); }

        #endregion

        #region Save Notes 
        
        try { nc.SaveNotes(); }
        catch { print("Error Saving Notes"); }

        #endregion

        #region Save Global Variables

        // Global variables are written here on save.
        try { gv.Save(); }
        catch { print("Error Saving GV"); }

        #endregion

        #region Save Note Counter

        try { saveNoteCounter.Save(); }
        catch { print("Error Saving Note counter"); }

        #endregion

        #region Save Game Timer

        try { saveGameTimer.Save(); }
        catch { print("Error Saving Game Timer"); }

        #endregion

        #region Rooms

        // Rooms are saved after the global state and before the puzzle controllers.
        try { saveRoomA.Save(); }
        catch { print("Error Saving room A"); }

        try { saveHallA.Save(); }
        catch { print("Error Saving Hall A"); }

        try { saveAttic.Save(); }
        catch { print("Error Saving Attic"); }

        try { saveDinningRoom.Save(); }
        catch { print("Error Saving Dinning Room"); }

        #endregion

        #region Puzzles

        try { saveBookPuzzleController.Save(); }
        catch { print("Error Saving Book Puzzle Controller"); }

        try { saveSpecialObjectPlacementController.Save(); }
        catch { print("Error Saving Special Object Controller"); }

        try { saveSpecialObjectController.Save(); }
        catch { print("Error Saving Special Object Controller"); }

        try { saveCandleController.Save(); }
        catch { print("Error Saving Candle Controller"); }

        try { saveOfficePuzzleController.Save(); }
        catch { print("Error Saving Office Puzzle Controller"); }

        try { saveOwlPuzzleController.Save(); }
        catch { print("Error Saving Owl Puzzle Controller"); }

        try { saveCardsController.Save(); }
        catch { print("Error Saving Cards Controller"); }

        try { saveBlockRockController.Save(); }
        catch { print("Error Saving Block Rock Controller"); }

        try { saveValveController.Save(); }
        catch { print("Error Saving Valve Controller"); }

        try { saveLightPictureController.Save(); }
        catch { print("Error Saving Light Picture Controller"); }

        try { saveMapPaintingController.Save(); }
        catch { print("Error Saving Map Painting Controller"); }

        try { saveLightSwitchPuzzleController.Save(); }
        catch { print("Error Saving Light Switch Puzzle Controller"); }

        try { saveMemoryPuzzleController.Save(); }
        catch { print("Error Saving Memory Puzzle Controller"); }

        try { saveMemoryHiddenLeverController.Save(); }
        catch { print("Error Saving Memory Hidden Lever Controller"); }

        try { saveFireDialController.Save(); }
        catch { print("Error Saving Fire Dial Controller"); }

        try { saveLightFlipPuzzleController.Save(); }
        catch { print("Error Saving Light Flip Puzzle Controller"); }

        try { saveStainedGlassPuzzleController.Save(); }
        catch { print("Error Saving Stained Glass Puzzle Controller"); }

        try { saveFramePuzzleController.Save(); }
        catch { print("Error Saving Frame Puzzle Controller"); }

        try { saveStatueReturnController.Save(); }
        catch { print("Error Saving Statue Return Controller"); }

        try { savePipeController.Save(); }
        catch { print("Error Saving Pipe Controller"); }

        try { saveEntranceBreakPlankController.Save(); }
        catch { print("Error Saving Entrance Break Plank Controller"); }

        try { saveBasementBreakPlankController.Save(); }
        catch { print("Error Saving Basement Break Plank Controller"); }

        // The cave is saved after the break plank controllers.
        try { saveCave.Save(); }
        catch { print("Error Saving Cave"); }

        #endregion

        #region Player

        // The player and pressure pad are saved last, in the same order they are loaded in Start.
        try { savePlayer.Save(); }
        catch { print("Error Saving Player"); }

        try { savePressurePadController.Save(); }
        catch { print("Error Saving Light Switch Puzzle Controller"); }
        
        #endregion
        
        // This flag is written after every save attempt, whether each one succeeded or was caught,
        // so the next Start tries to load whatever was written.
        PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);
    }
}
