using UnityEngine;

public class PickupFlashlight : MonoBehaviour
{

	public AchievementUnlocker unlocker;
	public GameObject stoppingWallToDestroyAfterPickup;
	public GameObject doorSlamTrigger;							//get reference to trigger
	public GameObject playerItem;								//the empty game object where the item shoudl go
	public GameObject item;										//the item mesh directly
	public EndDoor ed;											//reference to end door;
	
	public GameObject player;									//get reference to player
	public Camera playerCam;									//get reference to player camera
	public vp_FPController playerController;					//get refernce to vp fp controller script
	public vp_FPInput playerInput;								//get refernce to vp fp input script
	public GameObject playerPoint;								//eimtpy game object where player should be when scene starts
	public GameObject cameraStartPoint;							//empty game object where camera should be when scene starts	
	public GameObject cameraMiddlePoint;						//empty game object where camera should be when at the item
	public GameObject endCameraPreMove;							//get reference to camera to prepare for movement
	
	public float moveToStartTime = 2f;							//time for camera to start scene
	public float moveToMiddleTime = 1f;							//time for camera to get to item mid point
	public float moveToFinishTime = 2f;							//time for camera to finish
	public float itemMoveTime = 1f;								//how long it takes see item, so you can see it before it moves
	
	public bool canHit = true;									//bool ok to acivate the script
	// Use this for initialization
	void Start ()
	{
		doorSlamTrigger.SetActive(false);						//make sure trigger is off
	}
	
	void OnTriggerEnter(Collider col)							//when the player enters the box trigger
	{
		if(col.name == "Player" && canHit == true)				//make sure player enters and can hit is true
		{
			canHit = false;										//make canhit false, no spamming
			
			InitialStuff();										//call intiate script
		}
	}
	
	public void InitialStuff()									//start the initial stuff
	{
		playerController.MotorAcceleration = 0f;				//stop player forward movement
		playerInput.enabled = false;							//disable input script
		
		float itemCamPosX = playerCam.transform.position.x;		//set the item camera start X posotion to the player camera start position 
		float itemCamPosY = playerCam.transform.position.y;		//set the item camera start Y posotion to the player camera start position
		float itemCamPosZ = playerCam.transform.position.z;		//set the item camera start Z posotion to the player camera start position
		
		float itemCamRotX = playerCam.transform.rotation.eulerAngles.x;		//get player camaera rotation X and apply to other camera
		float itemCamRotY = playerCam.transform.rotation.eulerAngles.y;		//get player camaera rotation Y and apply to other camera
		float itemCamRotZ = playerCam.transform.rotation.eulerAngles.z;		//get player camaera rotation Z and apply to other camera
		
		endCameraPreMove.SetActive(true);											//move final camera to player start position
		endCameraPreMove.GetComponent<Camera>().enabled = true;						//enable this camera	
		endCameraPreMove.transform.position = new Vector3(itemCamPosX, itemCamPosY, itemCamPosZ);	//set the position of this camera
		endCameraPreMove.transform.rotation = Quaternion.Euler(itemCamRotX, itemCamRotY, itemCamRotZ);	//set the rotation of this camera
		
		endCameraPreMove.GetComponent<Camera>().depth = 2;							//set this camera to front layer , dpeth
		playerCam.enabled = false;													//disable the main player camera

		player.transform.position = playerPoint.transform.position;					//move player to final start position
		
		playerCam.gameObject.GetComponent<vp_FPCamera>().Pitch = 0;					//get camera script and change it's pitch / set it to 0
		playerCam.gameObject.GetComponent<vp_FPCamera>().Yaw = 0;					//get camera script and change it's yaw / set it to 0

		//move the camera
		iTween.MoveTo(endCameraPreMove, iTween.Hash("position", cameraStartPoint.transform.position, 
		"time", moveToStartTime, "easetype", iTween.EaseType.easeInOutSine));		//set values for moving camera to position
		
		//rotate the camera, when complete start grab item funcation
		iTween.RotateTo(endCameraPreMove, iTween.Hash("rotation", cameraStartPoint.transform.rotation.eulerAngles, 
		"time", moveToStartTime, "easetype", iTween.EaseType.easeInOutSine, 			//set values for rotating camera to rotation
		"oncomplete", "GrabItem", "onCompleteTarget", gameObject));		//call grab item funcation when done
	}
	
	public void GrabItem()											//grab the item funcation
	{
		GameObject.Find("Music 0").GetComponent<AudioSource>().Play();	//play music cue
		
		iTween.MoveTo(endCameraPreMove, iTween.Hash("position", cameraMiddlePoint.transform.position, 
		"time", moveToMiddleTime, "easetype", iTween.EaseType.easeInOutSine));		//set values for moving camera to middle point
		
		//rotate the camera, when complete finish item pickup funcation
		iTween.RotateTo(endCameraPreMove, iTween.Hash("rotation", cameraMiddlePoint.transform.rotation.eulerAngles, 
		"time", moveToMiddleTime, "easetype", iTween.EaseType.easeInOutSine, 			//set values for rotating camera to middle rotation
		"oncomplete", "FinishItemPickup", "onCompleteTarget", gameObject));				//call finish item pickup funcation when done
	}
	
	public void FinishItemPickup()									//call futcation to finish item pickup
	{
		//move item, the item mesh, not camera repsective object, to player hand
		iTween.MoveTo(item, iTween.Hash("position", playerItem.transform.position, 
		"time", itemMoveTime, "easetype", iTween.EaseType.easeInOutSine));			//set values for moving item to player item gameobject
		
		//move item, the item mesh, not camera repsective object, to player hand
		iTween.RotateTo(item, iTween.Hash("rotation", playerItem.transform.rotation.eulerAngles, 
		"time", itemMoveTime, "easetype", iTween.EaseType.easeInOutSine));			//set values for rotating item to player item
		
		//moves final camera back to player position
		iTween.MoveTo(endCameraPreMove, iTween.Hash("position", playerCam.transform.position, 
		"time", moveToFinishTime, "easetype", iTween.EaseType.easeInOutSine));		//set values for moving camera to player camera position
		
		//rotate the camera, when complete destroy camera and script
		iTween.RotateTo(endCameraPreMove, iTween.Hash("rotation", playerCam.transform.rotation.eulerAngles, 
		"time", moveToFinishTime, "easetype", iTween.EaseType.easeInOutSine, 			//set values for rotating camera to player rotation
		"oncomplete", "Complete", "onCompleteTarget", gameObject));						//when complete destroy gameObjects and call finish
	}

	public void Complete()											//call futcation to finish item pickup
	{
		playerController.MotorAcceleration = 0.055f;				//enable player forward movement

		playerInput.enabled = true;									//enable input script
		
		ed.roomHasPuzzle = false;									//let timer know we are done

		playerCam.enabled = true;									//enable main player camera
		
		endCameraPreMove.GetComponent<Camera>().enabled = false;	//disable this camera
		endCameraPreMove.SetActive(false);							//disable this gameobject
		
		try															//try to start save timer
		{
			GameObject.Find("Save Timer").GetComponent<SaveTimer>().ShowSavingIcon();	//start save timer to show saving icon
		}
		catch														//or catch any errors
		{
			print("cant find save timer");							//send output to the console
		}
		
		try															//try to unlock achievement
		{
			unlocker.UnlockAchivementValue(51);						//unlock achievement
		}
		catch															//or catch any errors
		{
			print("cant find achievement unlocker");							//send output to the console
		}
		
		try															//try to find globals script
		{
			GameObject.Find("Globals").GetComponent<Globals>().hasFlashlight = true;	//set has flashlight to true
		}
		catch														//or catch any errors
		{
			print("cant find globals");							//send output to the console
		}
		
		GameObject.Find("PlayerFlashLight").GetComponent<Animator>().SetBool("Flicker", true);	//start flicker flashlight
		Destroy(stoppingWallToDestroyAfterPickup);					//destroy stopping wall
		item.SetActive(false);										//disable this gameobject
		doorSlamTrigger.SetActive(true);							//enable trigger
		gameObject.SetActive(false);								//hide game object
	}
}
