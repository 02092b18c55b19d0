/*
 * Saves and restores the progress of a stained-glass puzzle whose live state sits on a separate
 * StainedGlassPuzzleController, using Unity's PlayerPrefs. Start finds that controller by scene
 * object name if none was assigned, then puts it in its unsolved look: six panels each show only
 * their base object, counts are zero, several flags are false and the map collider is off. Save
 * deletes a fixed set of integer keys and writes them again from the controller's flags and
 * counts. Load reads the same keys back, but only when a separate saved-game key equals 1. For
 * each panel count it turns on the matching colour object, and if the puzzle was complete it
 * removes the lever and chest interactions and opens the chest. Load only changes objects for the
 * values it recognises, so anything it skips keeps the state Start gave it.
 */
using UnityEngine;

/// <summary>
/// Holds no puzzle state of its own; every value it resets, saves or loads is read from or written
/// to fields on sgpc.
/// </summary>
public class SaveStainedGlassPuzzleController : MonoBehaviour {

	/// <summary>
	/// Can be assigned in the Inspector; Start only searches the scene when this is still null.
	/// </summary>
	public StainedGlassPuzzleController sgpc;

	// Use this for initialization

	void Start () {
		// first, let's grab the Stained Glass Puzzle Controller. It's easier to find when you don't move it :D
		if(sgpc == null){
			// If no object has that name, Find returns null and GetComponent on it throws; the
			// catch only prints the message with this object's name.
			try{
				// The name must match the scene object exactly, and GameObject.Find only finds
				// active objects.
				sgpc = GameObject.Find ("Stained Glass Puzzle Controller").GetComponent<StainedGlassPuzzleController>();
			}catch{
				print ("error getting stained glass puzzle controller in " + gameObject.name);
			}

		}

		// The map collider stays off in the unsolved state; Load turns it back on only when the
		// saved puzzle is complete.
		sgpc.mapCollider.enabled = false;

		// second, set the static elements to how they will start

		sgpc.hasStarted = false;
		
		// The main pair shows its "off" object; Load swaps this pair only when the saved
		// hasStarted value is 1.
		sgpc.mainOff.SetActive(true);
		sgpc.mainOn.SetActive(false);

		// Each panel has five objects, a base plus red, yellow, white and blue, and exactly one is
		// active at a time; the base matches a count of 0, as in Load's switch statements.
		sgpc.heartsBase.SetActive(true);
		sgpc.heartsRed.SetActive(false);
		sgpc.heartsYellow.SetActive(false);
		sgpc.heartsWhite.SetActive(false);
		sgpc.heartsBlue.SetActive(false);
		
		sgpc.crossBase.SetActive(true);
		sgpc.crossRed.SetActive(false);
		sgpc.crossYellow.SetActive(false);
		sgpc.crossWhite.SetActive(false);
		sgpc.crossBlue.SetActive(false);
		
		sgpc.robeBase.SetActive(true);
		sgpc.robeRed.SetActive(false);
		sgpc.robeYellow.SetActive(false);
		sgpc.robeWhite.SetActive(false);
		sgpc.robeBlue.SetActive(false);
		
		sgpc.starBase.SetActive(true);
		sgpc.starRed.SetActive(false);
		sgpc.starYellow.SetActive(false);
		sgpc.starWhite.SetActive(false);
		sgpc.starBlue.SetActive(false);
		
		sgpc.modernBase.SetActive(true);
		sgpc.modernRed.SetActive(false);
		sgpc.modernYellow.SetActive(false);
		sgpc.modernWhite.SetActive(false);
		sgpc.modernBlue.SetActive(false);
		
		sgpc.owlBase.SetActive(true);
		sgpc.owlRed.SetActive(false);
		sgpc.owlYellow.SetActive(false);
		sgpc.owlWhite.SetActive(false);
		sgpc.owlBlue.SetActive(false);

		// Zero counts match the base objects activated above, so the flags and the visuals agree.
		sgpc.crossCount = 0;
		sgpc.starCount = 0;
		sgpc.robeCount = 0;
		sgpc.heartCount = 0;
		sgpc.modernCount = 0;
		sgpc.owlCount = 0;
		
		// Only these four ready flags are reset here; owlReady and modernReady keep whatever value
		// the controller already has.
		sgpc.robeReady = false;
		sgpc.heartReady = false;
		sgpc.starReady = false;
		sgpc.crossReady = false;
	}

	/// <summary>
	/// Deletes all fourteen keys before writing any. If a write block below throws, its key stays
	/// deleted, and Load's GetInt then reads the default 0, the same as false or a zero count. Key
	/// strings must match Load's exactly as written.
	/// </summary>
	public void Save(){
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_COMPLETE");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HAS_STARTED");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HEART_READY");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_STAR_READY");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_CROSS_READY");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_ROBE_READY");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_OWL_READY");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_MODERN_READY");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HEART_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_STAR_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_ROBE_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_CROSS_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_OWL_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_MODERN_COUNT");

		// Each flag has its own try block, so an exception while reading one flag does not stop
		// the flags after it from being saved.
		try{
			// Booleans are stored as 1 for true and 0 for false; Load treats only exactly 1 as
			// true.
			if(sgpc.isComplete){
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_COMPLETE", 1);
			}else{
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_COMPLETE", 0);
			}
		}catch{
			print ("Error Saving Stained Glass 1");
		}
		try{
			if(sgpc.hasStarted){
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HAS_STARTED", 1);
			}else{
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HAS_STARTED", 0);
			}
		}catch{
			print ("Error Saving Stained Glass 2");
		}

		try{
			if(sgpc.heartReady){
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HEART_READY", 1);
			}else{
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HEART_READY", 0);
			}
		}catch{
			print ("Error Saving Stained Glass 3");
		}
		try{
			if(sgpc.starReady){
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_STAR_READY", 1);
			}else{
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_STAR_READY", 0);
			}
		}catch{
			print ("Error Saving Stained Glass 4");
		}
		try{
			if(sgpc.crossReady){
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_CROSS_READY", 1);
			}else{
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_CROSS_READY", 0);
			}
		}catch{
			print ("Error Saving Stained Glass 5");
		}
		try{
			if(sgpc.robeReady){
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_ROBE_READY", 1);
			}else{
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_ROBE_READY", 0);
			}
		}catch{
			print ("Error Saving Stained Glass 6");
		}
		try{
			if(sgpc.owlReady){
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_OWL_READY", 1);
			}else{
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_OWL_READY", 0);
			}
		}catch{
			print ("Error Saving Stained Glass 7");
		}
		try{
			if(sgpc.modernReady){
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_MODERN_READY", 1);
			}else{
				PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_MODERN_READY", 0);
			}
		}catch{
			print ("Error Saving Stained Glass 8");
		}

		// A scratch variable reused for each count before it is written.
		int value = 0;
		// All six counts share one try block. If reading one throws, for example at starCount, the
		// counts after it (robe, cross, owl, modern) are not written and load as 0.
		try{
			value = sgpc.heartCount;
			PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HEART_COUNT", value);
			value = sgpc.starCount;
			PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_STAR_COUNT", value);
			value = sgpc.robeCount;
			PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_ROBE_COUNT", value);
			value = sgpc.crossCount;
			PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_CROSS_COUNT", value);
			value = sgpc.owlCount;
			PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_OWL_COUNT", value);
			value = sgpc.modernCount;
			PlayerPrefs.SetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_MODERN_COUNT", value);
		}catch{
			print ("Error Saving Stained Glass 9");
		}
	}

	/// <summary>
	/// Restores the controller from the keys Save writes. There is no else branch: without a saved
	/// game, the controller keeps the reset state from Start.
	/// </summary>
	public void Load(){
		// The key read here is written elsewhere; when it is missing GetInt returns 0, so nothing
		// below runs.
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1){
			int fetch = 0;

			// When this is 0, only hasStarted is set; mainOff and mainOn are left as they are, so
			// the "off" look depends on Start's reset.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HAS_STARTED");
			if(fetch == 1){
				sgpc.hasStarted = true;
				sgpc.mainOff.SetActive(false);
				sgpc.mainOn.SetActive(true);
			}else{
				sgpc.hasStarted = false;
			}

			// The count selects which panel object is active: 0 base, 1 red, 2 yellow, 3 white, 4
			// blue. For example, 2 turns on heartsYellow, turns the other four off and sets
			// heartCount to 2. A value outside 0–4 matches no case, so the objects and heartCount
			// stay unchanged.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HEART_COUNT");
			switch(fetch){
				case 0:
				sgpc.heartsBase.SetActive(true);
				sgpc.heartsRed.SetActive(false);
				sgpc.heartsYellow.SetActive(false);
				sgpc.heartsWhite.SetActive(false);
				sgpc.heartsBlue.SetActive(false);
				sgpc.heartCount = fetch;
				break;
				
				case 1:
				sgpc.heartsBase.SetActive(false);
				sgpc.heartsRed.SetActive(true);
				sgpc.heartsYellow.SetActive(false);
				sgpc.heartsWhite.SetActive(false);
				sgpc.heartsBlue.SetActive(false);
				sgpc.heartCount = fetch;
				break;
				
				case 2:
				sgpc.heartsBase.SetActive(false);
				sgpc.heartsRed.SetActive(false);
				sgpc.heartsYellow.SetActive(true);
				sgpc.heartsWhite.SetActive(false);
				sgpc.heartsBlue.SetActive(false);
				sgpc.heartCount = fetch;
				break;
				
				case 3:
				sgpc.heartsBase.SetActive(false);
				sgpc.heartsRed.SetActive(false);
				sgpc.heartsYellow.SetActive(false);
				sgpc.heartsWhite.SetActive(true);
				sgpc.heartsBlue.SetActive(false);
				sgpc.heartCount = fetch;
				break;
				
				case 4:
				sgpc.heartsBase.SetActive(false);
				sgpc.heartsRed.SetActive(false);
				sgpc.heartsYellow.SetActive(false);
				sgpc.heartsWhite.SetActive(false);
				sgpc.heartsBlue.SetActive(true);
				sgpc.heartCount = fetch;
				break;
			}

			// Same count-to-object mapping as the hearts panel, applied to the cross objects and
			// crossCount.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_CROSS_COUNT");
			switch(fetch){
				case 0:
				sgpc.crossBase.SetActive(true);
				sgpc.crossRed.SetActive(false);
				sgpc.crossYellow.SetActive(false);
				sgpc.crossWhite.SetActive(false);
				sgpc.crossBlue.SetActive(false);
				sgpc.crossCount = fetch;
				break;
				
				case 1:
				sgpc.crossBase.SetActive(false);
				sgpc.crossRed.SetActive(true);
				sgpc.crossYellow.SetActive(false);
				sgpc.crossWhite.SetActive(false);
				sgpc.crossBlue.SetActive(false);
				sgpc.crossCount = fetch;
				break;
				
				case 2:
				sgpc.crossBase.SetActive(false);
				sgpc.crossRed.SetActive(false);
				sgpc.crossYellow.SetActive(true);
				sgpc.crossWhite.SetActive(false);
				sgpc.crossBlue.SetActive(false);
				sgpc.crossCount = fetch;
				break;
				
				case 3:
				sgpc.crossBase.SetActive(false);
				sgpc.crossRed.SetActive(false);
				sgpc.crossYellow.SetActive(false);
				sgpc.crossWhite.SetActive(true);
				sgpc.crossBlue.SetActive(false);
				sgpc.crossCount = fetch;
				break;
				
				case 4:
				sgpc.crossBase.SetActive(false);
				sgpc.crossRed.SetActive(false);
				sgpc.crossYellow.SetActive(false);
				sgpc.crossWhite.SetActive(false);
				sgpc.crossBlue.SetActive(true);
				sgpc.crossCount = fetch;
				break;
			}

			// Same mapping for the robe objects and robeCount.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_ROBE_COUNT");
			switch(fetch){
				case 0:
				sgpc.robeBase.SetActive(true);
				sgpc.robeRed.SetActive(false);
				sgpc.robeYellow.SetActive(false);
				sgpc.robeWhite.SetActive(false);
				sgpc.robeBlue.SetActive(false);
				sgpc.robeCount = fetch;
				break;
				
				case 1:
				sgpc.robeBase.SetActive(false);
				sgpc.robeRed.SetActive(true);
				sgpc.robeYellow.SetActive(false);
				sgpc.robeWhite.SetActive(false);
				sgpc.robeBlue.SetActive(false);
				sgpc.robeCount = fetch;
				break;
				
				case 2:
				sgpc.robeBase.SetActive(false);
				sgpc.robeRed.SetActive(false);
				sgpc.robeYellow.SetActive(true);
				sgpc.robeWhite.SetActive(false);
				sgpc.robeBlue.SetActive(false);
				sgpc.robeCount = fetch;
				break;
				
				case 3:
				sgpc.robeBase.SetActive(false);
				sgpc.robeRed.SetActive(false);
				sgpc.robeYellow.SetActive(false);
				sgpc.robeWhite.SetActive(true);
				sgpc.robeBlue.SetActive(false);
				sgpc.robeCount = fetch;
				break;
				
				case 4:
				sgpc.robeBase.SetActive(false);
				sgpc.robeRed.SetActive(false);
				sgpc.robeYellow.SetActive(false);
				sgpc.robeWhite.SetActive(false);
				sgpc.robeBlue.SetActive(true);
				sgpc.robeCount = fetch;
				break;
			}

			// Same mapping for the star objects and starCount.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_STAR_COUNT");
			switch(fetch){
				case 0:
				sgpc.starBase.SetActive(true);
				sgpc.starRed.SetActive(false);
				sgpc.starYellow.SetActive(false);
				sgpc.starWhite.SetActive(false);
				sgpc.starBlue.SetActive(false);
				sgpc.starCount = fetch;
				break;
				
				case 1:
				sgpc.starBase.SetActive(false);
				sgpc.starRed.SetActive(true);
				sgpc.starYellow.SetActive(false);
				sgpc.starWhite.SetActive(false);
				sgpc.starBlue.SetActive(false);
				sgpc.starCount = fetch;
				break;
				
				case 2:
				sgpc.starBase.SetActive(false);
				sgpc.starRed.SetActive(false);
				sgpc.starYellow.SetActive(true);
				sgpc.starWhite.SetActive(false);
				sgpc.starBlue.SetActive(false);
				sgpc.starCount = fetch;
				break;
				
				case 3:
				sgpc.starBase.SetActive(false);
				sgpc.starRed.SetActive(false);
				sgpc.starYellow.SetActive(false);
				sgpc.starWhite.SetActive(true);
				sgpc.starBlue.SetActive(false);
				sgpc.starCount = fetch;
				break;
				
				case 4:
				sgpc.starBase.SetActive(false);
				sgpc.starRed.SetActive(false);
				sgpc.starYellow.SetActive(false);
				sgpc.starWhite.SetActive(false);
				sgpc.starBlue.SetActive(true);
				sgpc.starCount = fetch;
				break;
			}

			// Same mapping for the modern objects and modernCount.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_MODERN_COUNT");
			switch(fetch){
				case 0:
				sgpc.modernBase.SetActive(true);
				sgpc.modernRed.SetActive(false);
				sgpc.modernYellow.SetActive(false);
				sgpc.modernWhite.SetActive(false);
				sgpc.modernBlue.SetActive(false);
				sgpc.modernCount = fetch;
				break;
				
				case 1:
				sgpc.modernBase.SetActive(false);
				sgpc.modernRed.SetActive(true);
				sgpc.modernYellow.SetActive(false);
				sgpc.modernWhite.SetActive(false);
				sgpc.modernBlue.SetActive(false);
				sgpc.modernCount = fetch;
				break;
				
				case 2:
				sgpc.modernBase.SetActive(false);
				sgpc.modernRed.SetActive(false);
				sgpc.modernYellow.SetActive(true);
				sgpc.modernWhite.SetActive(false);
				sgpc.modernBlue.SetActive(false);
				sgpc.modernCount = fetch;
				break;
				
				case 3:
				sgpc.modernBase.SetActive(false);
				sgpc.modernRed.SetActive(false);
				sgpc.modernYellow.SetActive(false);
				sgpc.modernWhite.SetActive(true);
				sgpc.modernBlue.SetActive(false);
				sgpc.modernCount = fetch;
				break;
				
				case 4:
				sgpc.modernBase.SetActive(false);
				sgpc.modernRed.SetActive(false);
				sgpc.modernYellow.SetActive(false);
				sgpc.modernWhite.SetActive(false);
				sgpc.modernBlue.SetActive(true);
				sgpc.modernCount = fetch;
				break;
			}
			
			// Same mapping for the owl objects and owlCount; unlike Start, Save and Load both
			// cover owl and modern.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_OWL_COUNT");
			switch(fetch){
				case 0:
				sgpc.owlBase.SetActive(true);
				sgpc.owlRed.SetActive(false);
				sgpc.owlYellow.SetActive(false);
				sgpc.owlWhite.SetActive(false);
				sgpc.owlBlue.SetActive(false);
				sgpc.owlCount = fetch;
				break;
				
				case 1:
				sgpc.owlBase.SetActive(false);
				sgpc.owlRed.SetActive(true);
				sgpc.owlYellow.SetActive(false);
				sgpc.owlWhite.SetActive(false);
				sgpc.owlBlue.SetActive(false);
				sgpc.owlCount = fetch;
				break;
				
				case 2:
				sgpc.owlBase.SetActive(false);
				sgpc.owlRed.SetActive(false);
				sgpc.owlYellow.SetActive(true);
				sgpc.owlWhite.SetActive(false);
				sgpc.owlBlue.SetActive(false);
				sgpc.owlCount = fetch;
				break;
				
				case 3:
				sgpc.owlBase.SetActive(false);
				sgpc.owlRed.SetActive(false);
				sgpc.owlYellow.SetActive(false);
				sgpc.owlWhite.SetActive(true);
				sgpc.owlBlue.SetActive(false);
				sgpc.owlCount = fetch;
				break;
				
				case 4:
				sgpc.owlBase.SetActive(false);
				sgpc.owlRed.SetActive(false);
				sgpc.owlYellow.SetActive(false);
				sgpc.owlWhite.SetActive(false);
				sgpc.owlBlue.SetActive(true);
				sgpc.owlCount = fetch;
				break;
			}

			fetch = 0;
			// Each ready flag becomes true only for exactly 1; 0, a missing key or any other value
			// gives false.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_HEART_READY");
			if(fetch == 1){
				sgpc.heartReady = true;
			}else{
				sgpc.heartReady = false;
			}
			

			fetch = 0;
			// Same 1-or-false rule for crossReady.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_CROSS_READY");
			if(fetch == 1){
				sgpc.crossReady = true;
			}else{
				sgpc.crossReady = false;
			}
			

			fetch = 0;
			// Same rule for starReady.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_STAR_READY");
			if(fetch == 1){
				sgpc.starReady = true;
			}else{
				sgpc.starReady = false;
			}
			

			fetch = 0;
			// Same rule for robeReady.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_ROBE_READY");
			if(fetch == 1){
				sgpc.robeReady = true;
			}else{
				sgpc.robeReady = false;
			}

			fetch = 0;
			// Same rule for owlReady.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_OWL_READY");
			if(fetch == 1){
				sgpc.owlReady = true;
			}else{
				sgpc.owlReady = false;
			}

			fetch = 0;
			// Same rule for modernReady.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_MODERN_READY");
			if(fetch == 1){
				sgpc.modernReady = true;
			}else{
				sgpc.modernReady = false;
			}
			
			// Completion is applied after all counts and flags have been restored.
			fetch = PlayerPrefs.GetInt("INITIATE_STAINED_GLASS_PUZZLE_CONTOLLER_COMPLETE");
			if(fetch == 1){
				sgpc.isComplete = true;
				// Removes the StainedGlassLever behaviour and the box collider from stg, and the
				// box collider and RoundChest behaviour from chest. Unity's Destroy on a component
				// takes effect at the end of the current frame, not immediately.
				Destroy(sgpc.stg.GetComponent<StainedGlassLever>());
				Destroy(sgpc.stg.GetComponent<BoxCollider>());
				Destroy(sgpc.chest.GetComponent<BoxCollider>());
				Destroy(sgpc.chest.GetComponent<RoundChest>());
				// The empty catch swallows any failure to enable the map collider, so the
				// OpenChest call below still runs.
				try{
					sgpc.mapCollider.enabled = true;
				}catch{
				}
				// Called on the controller's rc reference as the last step of restoring a
				// completed puzzle.
				sgpc.rc.OpenChest();
			}else{
				// Only the flag is cleared here; the lever, chest and map collider are left as
				// they were.
				sgpc.isComplete = false;
			}
		}
	}
}
