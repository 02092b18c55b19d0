/*
 * Runs the ending sequences as stages driven by boolean flags in FixedUpdate, each counting its
 * own timer down by the fixed step and then handing off to the next stage. The gun path goes from
 * preStart to gunMiddleStart to finalStart, which fades every AudioSource and loads the End
 * Credits scene. The frontdoorEnd stage reaches finalStart on its own timer. Start hides the
 * smoke, wait panel and camera, and disables the gun and key until startingWait finishes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class I2EndObjectTimer : MonoBehaviour {

	public PickupUIContoller pc;
	public vp_SimpleCrosshair crosshair;
	public vp_FPInput input;
	public vp_FPController controller;
	public GameObject smoke1;
	public GameObject smoke2;
	public GameObject smoke3;
	public GameObject pleaseWait;
	public GameObject cam;


	public int value;
	public bool startingWait;
	public AudioSource gas;
	public bool smokeStarted;

	public float timer = 10;
	public float preTimer = 1;
	public float gunMiddleTimer = 5;
	public float finalTimer = 5;
	public float smokeTimer = 10;
	public float frontdoorEndTimer = 15;

	public string GUIName = "";

	public bool preStart;
	public bool gunMiddleStart;
	public bool finalStart;
	public bool frontdoorEnd;


	public EndGun gunScript;
	public PickupItem keyScript;
	public BoxCollider gunCollider;
	public BoxCollider keyCollider;
	public GlobalVariables gv;

	public bool shouldWalk;
	public bool doOnce;
	public AudioSource[] sourcesGameObjects;
	public AudioSource[] sources;
	public bool soundOut;




	// Use this for initialization
	void Start () {
		smoke1.SetActive (false);
		smoke2.SetActive (false);
		smoke3.SetActive (false);

		gunScript.enabled = false;
		keyScript.enabled = false;
		gunCollider.enabled = false;
		keyCollider.enabled = false;
		pleaseWait.SetActive (false);
		cam.SetActive(false);

		if (pc == null) {
			try{
			pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			}catch{
				print ("cant find Pickup Canvas");
			}
		}
	}
	void Update(){
		// Checked every frame and looked up by name each time, so the walk state keeps being
		// pushed while the flag stays set.
		if(shouldWalk){
			try{
			GameObject.Find ("Player").GetComponent<vp_FPController> ().StateManager.SetState ("Walk", true);
			}catch{
				print("stop running");
			}
		}
	}					
	void FixedUpdate () {
		if (startingWait) {
			// Set on every step while waiting, not only when the timer ends.
			gv.endTimerDone = true;
			// With timer 10, the gun and key become usable once about 10 seconds of fixed steps
			// have been subtracted.
			if (timer <= 0) {
				gunScript.enabled = true;
				keyScript.enabled = true;
				gunCollider.enabled = true;
				keyCollider.enabled = true;
				startingWait = false;
			} else {
				timer -= Time.fixedDeltaTime;
			}
		}
		if(preStart){
			if(preTimer <= 0){
				pc.itemText.text = "";
				pc.showItem = false;
                crosshair.enabled = false;
                input.enabled = false;
                controller.enabled = false;

				// Runs once, after preTimer expires; the story clip played is chosen by the value
				// field.
				GameObject.Find ("Gun Sound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("Player Dead Sound").GetComponent<AudioSource> ().Play ();

				GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ().PlayStoryClip (value);

				pc.itemText.text = "";
				pc.showItem = false;
                crosshair.enabled = false;
                input.enabled = false;
                controller.enabled = false;

				gunMiddleStart = true;
				preStart = false;
			}else{
				preTimer -= Time.fixedDeltaTime;
			}
		}
		if(gunMiddleStart){
			if(gunMiddleTimer <= 0){
				// Overrides the inspector value so the gun path fades for 2 seconds before the
				// credits.
				finalTimer = 2;
				gunMiddleStart = false;
				finalStart = true;
				doOnce = true;
			}else{
				gunMiddleTimer -= Time.fixedDeltaTime;
			}
		}
		if(finalStart){
			// Fills sourcesGameObjects with all AudioSources on the first final step so the loop
			// below has a list to fade.
			if (doOnce) {
				try{
				var count = 0;
				sourcesGameObjects = GameObject.FindObjectsOfType<AudioSource> ();
				foreach (AudioSource audio in sourcesGameObjects) {
					count++;
				}
				System.Array.Resize<AudioSource> (ref sources, count);
				}catch{
					print ("F1");
				}

				doOnce = false;
			}
			foreach (AudioSource audio in sourcesGameObjects) {
				
				// Lowered by 0.01 each fixed step, so a source at full volume is silent after 100
				// steps.
				audio.volume -= .01f;

			}
			if(finalTimer <= 0){
				try{
					// Achievement 4 depends on the game timer's test; a missing timer or unlocker
					// is swallowed.
					if (GameObject.Find ("Game Timer").GetComponent<GameTimer> ().TestGameFinishTime ()) {
						try{
							GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(4);
						}catch{
						print ("Cant find unlocked");
					}
					}}catch{
				}
				pc.itemText.text = "";
				pc.showItem = false;
				try{
                    crosshair.enabled = false;
                    input.enabled = false;
                    controller.enabled = false;
				}catch{
				}	
				try{
					GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(1);
				}catch{
					print ("Cant find unlocked");
				}
				// Achievement 1 is unlocked on every path that reaches here, before the credits
				// load.
				SceneManager.LoadScene ("End Credits");
			}else{
				finalTimer -= Time.fixedDeltaTime;
			}
		}
		if(frontdoorEnd){
			if(frontdoorEndTimer <= 0){
				pc.itemText.text = "";
				pc.showItem = false;
                crosshair.enabled = false;

				frontdoorEnd = false;
				// finalTimer is not reset on this path, so with the default 5 the credits load
				// about 5 seconds after this stage starts.
				finalStart = true;
				doOnce = true;
				// Sets the fade step before starting the fade-out.
				GameObject.Find ("Fade Panel").GetComponent<FadeInOut> ().fadeAmount = .05f;

				GameObject.Find ("Fade Panel").GetComponent<FadeInOut> ().fadeOut = true;


			}else{
				frontdoorEndTimer -= Time.fixedDeltaTime;
			}
		}
	}
}
