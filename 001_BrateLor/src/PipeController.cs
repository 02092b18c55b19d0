/*
 * Handles placing the missing pipe. LowerWater runs only for the "Pipe Missing" click: it swaps
 * the pipe models, plays sounds, moves the water object down 0.4 units over 20 seconds and records
 * the step in GlobalVariables and the inventory. It then sets startLoweringParticleRate, which
 * hands control to FixedUpdate. FixedUpdate counts particleTimer down, rewriting every steam
 * emission rate each step, and at zero destroys the water and sets iscomplete.
 */
using UnityEngine;
using UnityEngine.UI;

public class PipeController : MonoBehaviour {

	InventoryController ic;
	public GameObject missingPipe;
	public GameObject placedPipe;
	public bool iscomplete = false;
	public bool startLoweringParticleRate = false;
	public float value = 0.4f;
	public AudioSource waterSound;
	public AudioSource placeSound;
	public GameObject water;
	public ParticleSystem[] steam;
	public ViewItem vi;
	public BoxCollider bc;
	public float particleTimer = 6;

	// Use this for initialization
	void Start () {
		try {
			// If either lookup fails, the catch only prints and ic stays unset, yet LowerWater
			// reads ic directly.
			ic = GameObject.Find ("InventoryController").GetComponent<InventoryController> ();
		} catch {
			print("cant find invent controller on " + this.gameObject.name);
		}
	}

	void FixedUpdate(){
		if(startLoweringParticleRate){
			// With the default 6 seconds at a 0.02 s step this branch is reached after about 300
			// steps; clearing the flag makes the destroy run once.
			if (particleTimer <= 0) {
				iscomplete = true;
				Destroy (water);
				startLoweringParticleRate = false;
			}else{
				foreach (ParticleSystem p in steam) {
					ParticleSystem.EmissionModule em = p.emission;
					em.rateOverTime = -0.1f * (value*Time.fixedDeltaTime);
				}
				particleTimer -= Time.fixedDeltaTime;
			}
		}
	}

	public void LowerWater () {

		if(ic.whatWorldObjectClicked == "Pipe Missing"){		
			{
				placeSound.Play ();
				waterSound.Play ();
				placedPipe.SetActive (true);
				missingPipe.SetActive (false);
				startLoweringParticleRate = true;
				iTween.MoveTo (water, new Vector3 (water.transform.position.x, water.transform.position.y - 0.4f, water.transform.position.z), 20f);
				// Each removal has its own empty catch, so a missing component does not stop the
				// steps that follow.
				try {
					Destroy (vi);
				} catch {
				}			
				try {
					Destroy (bc);
				} catch {
				}		

				ic.hasWaterPipe = false;
				GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().t57 = true;
				ic.InventoryPopupClose();


				try {
					GameObject.Find ("Triumph").GetComponent<AudioSource> ().Play ();
				} catch {
					print ("cant find triumph sound");
				}
				try {
					GameObject.Find ("Unlocker").GetComponent<AchievementUnlocker> ().UnlockAchivementValue (21);
				} catch {
					print ("Cant find unlocked");
				}

			}
		}

	}
}
