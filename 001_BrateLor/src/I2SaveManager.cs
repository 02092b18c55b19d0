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
	public I2GlobalVariables gv;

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
		gv = GameObject.Find("GlobalVariables").GetComponent<I2GlobalVariables>();
		
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
		{
			gv.started = true;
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
	// - This method shows the saving icon and marks that a saved game exists
	public void SaveGame()
	{
		// bring up saving icon assets on the screen
		showSaveIcon = true;
		
		// the fact that we are saving represents that the player has a level to return to; here we set that
		PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);
	}
	
}
