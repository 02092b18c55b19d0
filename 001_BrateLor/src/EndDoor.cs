/*
 * Plays the cutscene between sections when the player walks into the door trigger. The player is
 * frozen, and a separate camera takes the player camera's pose and tweens to the section's end
 * camera. That tween's completion calls WalkthroughDoor, which opens the door, moves the player
 * and tweens back to the player camera. Its completion calls EndThroughDoor, which restores
 * control and advances, saves and sets up the next section.
 */
using UnityEngine;

public class EndDoor : MonoBehaviour {
	
	public AchievementUnlocker unlocker;
	public bool facingForward = true;
	public GameObject flashPlayer;	public Animator playerFlashlight;
	public AudioSource unlock, creek, slam;
	/// <summary>
	/// While true, entering and leaving the trigger only set doc.touched, and EndThroughDoor sets
	/// it, so each door plays its cutscene only once.
	/// </summary>
	public bool roomHasPuzzle = false;
	public DoorOpenClose doc; 
	public GameObject player;
	public Camera playerCam;	
	public vp_FPController playerController;
	public vp_FPInput playerInput;
	public ActivateEndDoorTrigger playerActivatorTrigger;
	public GameObject endPlayerMoveToPoint;
	public Globals globals;
	public float moveForwardTime = 2.5f;
	/// <summary>
	/// These hold the player camera position copied when the cutscene starts; y below is
	/// overwritten at that point too, so its -90 default only holds before then.
	/// </summary>
	public float x, z;
	public GameObject endCameraPreMove;
	
	public float y =-90;

		
	
	
	// Use this for initialization
	void Start () {
		// Falls back to the scene object named Globals when the field is unset; a failed lookup is
		// only logged.
		if(globals == null) {
			try {
				globals = GameObject.Find("Globals").GetComponent<Globals>();
			}
			catch {
				print("Cant set globals in EndDoor");
			}
		}
	}
	
	void OnTriggerEnter (Collider col) {
		if(roomHasPuzzle) {
			if(doc != null) {
				if(col.name == "Player") {
					doc.touched = true;
				}
			}
		}
		else {
			// The cutscene runs only after the activator trigger reports ready.
			if(col.name == "Player" && playerActivatorTrigger.isReady) {	
				globals.isCutscene = true;		
				// Turns on the next two sections; a failure on the second is caught and logged so
				// the cutscene still starts.
				globals.TurnOnSection(globals.sectionNumber + 1);		
				try {
					globals.TurnOnSection(globals.sectionNumber + 2);
				}
				catch {
					print("Error in End Door on " + this.gameObject.name);
				}
				// Zero acceleration and disabled input freeze the player for the cutscene.
				playerController.MotorAcceleration = 0;
				playerInput.enabled = false;
				
				x = playerCam.transform.position.x;
				y = playerCam.transform.position.y;	
				z = playerCam.transform.position.z;	
				
				float xx = playerCam.transform.rotation.eulerAngles.x;		
				float yy = playerCam.transform.rotation.eulerAngles.y;		
				float zz = playerCam.transform.rotation.eulerAngles.z;		
				
				// The cutscene camera starts exactly at the player camera's pose, and depth 2
				// draws it above the player camera, so the view does not jump when it takes over.
				endCameraPreMove.SetActive(true);
				endCameraPreMove.GetComponent<Camera>().enabled = true;
				endCameraPreMove.transform.position = new Vector3(x,y,z);
				endCameraPreMove.transform.rotation = Quaternion.Euler(xx,yy,zz);				
				endCameraPreMove.GetComponent<Camera>().depth = 2;		
		
				// The hidden player camera is reset to level pitch and yaw 270 before it is
				// disabled.
				playerCam.gameObject.GetComponent<vp_FPCamera>().Pitch = 0;
				playerCam.gameObject.GetComponent<vp_FPCamera>().Yaw = 270;		
				
				playerCam.enabled = false;				
				
				StartAnimation();
			}
		}
	}
	
	public void StartAnimation () {
		playerFlashlight.SetBool("On",false);
		// k picks the target; for example, section 5 tweens to the object "End Camera Section 5"
		// over 1.5 s. The rotation tween's completion calls WalkthroughDoor on this object.
		int k = GameObject.Find("Globals").GetComponent<Globals>().sectionNumber;
		
		
		iTween.MoveTo(endCameraPreMove,iTween.Hash("position",GameObject.Find("End Camera Section "+k).transform.position,"time",1.5f,"easetype",iTween.EaseType.easeInOutSine));
		iTween.RotateTo(endCameraPreMove,iTween.Hash("rotation",GameObject.Find("End Camera Section "+k).transform.rotation.eulerAngles,"time",1.5f,"easetype",iTween.EaseType.easeInOutSine,"oncomplete","WalkthroughDoor","onCompleteTarget",this.gameObject));
			
	}
	
	void OnTriggerExit (Collider col) {
		if(roomHasPuzzle) {
			if(doc != null) {
				if(col.name == "Player") {
					doc.touched = false;
				}
			}
		}	
	}
	
	public void WalkthroughDoor () {
		doc.anim.SetBool("DoorOpen",true);
		doc.source.clip = doc.openSound;
		doc.source.Play();		
		
		// The player is moved first, so the return tween reads the player camera's new position as
		// its target.
		player.transform.position = endPlayerMoveToPoint.transform.position;
		
		if(facingForward) {
			iTween.MoveTo(endCameraPreMove,iTween.Hash("position",playerCam.transform.position,"time",moveForwardTime,"easetype",iTween.EaseType.easeInOutSine));
			iTween.RotateTo(endCameraPreMove,iTween.Hash("rotation",playerCam.transform.rotation.eulerAngles,"time",moveForwardTime,"easetype",iTween.EaseType.easeInOutSine,"oncomplete","EndThroughDoor","onCompleteTarget",this.gameObject));
		}
		else {
			iTween.MoveTo(endCameraPreMove,iTween.Hash("position",playerCam.transform.position,"time",moveForwardTime,"easetype",iTween.EaseType.easeInOutSine));
			// When not facing forward, the tween targets the negated Euler angles of the player
			// camera.
			iTween.RotateTo(endCameraPreMove,iTween.Hash("rotation",-playerCam.transform.rotation.eulerAngles,"time",moveForwardTime,"easetype",iTween.EaseType.easeInOutSine,"oncomplete","EndThroughDoor","onCompleteTarget",this.gameObject));			
		}
	}
	
	public void EndThroughDoor () {
		player.transform.Rotate(0,0,0);
		playerCam.transform.Rotate(0,0,0);				
		
		
		
		// The player camera's yaw becomes -90 when facing forward and 90 otherwise.
		if(facingForward) {
			playerCam.gameObject.GetComponent<vp_FPCamera>().Pitch = 0;
			playerCam.gameObject.GetComponent<vp_FPCamera>().Yaw = -90;
		}
		else {
			playerCam.gameObject.GetComponent<vp_FPCamera>().Pitch = 0;
			playerCam.gameObject.GetComponent<vp_FPCamera>().Yaw = 90;			
		}
		
		doc.anim.SetBool("DoorOpen",false);
		doc.source.clip = doc.closeSound;
		doc.source.Play();
		
		// Restores the movement and input that OnTriggerEnter froze.
		playerController.MotorAcceleration = .055f;
		playerInput.enabled = true;	
		
		if(globals.hasFlashlight) {
			playerFlashlight.SetBool("Flicker",false);
			playerFlashlight.SetBool("Off",false);
			playerFlashlight.SetBool("On",true);
		}
		
		
		// From now on this door only reports touches, so the cutscene cannot replay.
		roomHasPuzzle = true;		
		
		// Dropping the depth and disabling the cutscene camera lets the player camera render
		// again.
		endCameraPreMove.GetComponent<Camera>().depth = -1;
		playerCam.enabled = true;				
		endCameraPreMove.GetComponent<Camera>().enabled = false;
		endCameraPreMove.SetActive(false);
		
		// The section checks below use the finished section's number, before SetSection advances
		// it.
		try {
			if(globals.sectionNumber == 30) {	
				globals.TurnOffBloodOnCams();
			}
		}
		catch {
			
		}
		
		if(globals.sectionNumber == 27) {
			try {
				GameObject.Find("Music 14").GetComponent<AudioSource>().volume = 0;
			}
			catch {
				Debug.Log("cant find chase music to mute");
				print("cant find chase music to mute");
			}
		}
		
		// These sections turn the flash player on, section 39 sets denser fog, and any other
		// section resets and hides the flash player.
		if(globals.sectionNumber == 10 
				|| globals.sectionNumber == 19
				|| globals.sectionNumber == 25
			    || globals.sectionNumber == 34
				|| globals.sectionNumber == 42) {
			flashPlayer.SetActive(true);
			flashPlayer.GetComponent<ResetFlashPlayer>().Activate();
		}
		else if(globals.sectionNumber == 39) {
			RenderSettings.fogDensity = .04f;
		}
		else {
			if(flashPlayer != null) {
				flashPlayer.GetComponent<ResetFlashPlayer>().Deactivate();
				flashPlayer.GetComponent<ResetFlashPlayer>().ResetFlashPlayerStartPoint();
				flashPlayer.SetActive(false);
			}
			else {
				print("Need flash player set on " + gameObject.name);
			}		
		}
		
		try {
			// Unlocks the achievement keyed by the finished section number; a failure is only
			// logged.
			unlocker.UnlockAchivementValue(globals.sectionNumber);
		}catch {
			print ("cant find achievement unlocker");
		}
		
			
		// The finished section is turned off and the next one is set before saving.
		globals.TurnOffSection(globals.sectionNumber);
		globals.SetSection(globals.sectionNumber+1);		
		
		try {
			GameObject.Find("Save Timer").GetComponent<SaveTimer>().ShowSavingIcon();
		}
		catch {
			print("cant find save timer");
		}
		
		try {
			GameObject.Find("Globals").GetComponent<Globals>().SaveSection();
		}
		catch {
			print("cant find globals");
		}	
		// Cleared last, after all section, music and save work.
		globals.isCutscene = false;
	}
}
