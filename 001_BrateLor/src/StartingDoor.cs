/*
 * Carries the player through a door into the next section with a camera cutscene. On player entry
 * the rain stops. If the end-door activator is ready, the next section is turned on, control is
 * frozen and startingCam takes the player camera's pose. iTween oncomplete callbacks then chain
 * MoveStartingCamAndSwitch, SwitchAreasAndMoveBack, GoThroughDoor and EndThroughDoor, each
 * starting only when the previous rotation tween ends. Scene objects are found by name with
 * globals.sectionNumber appended, so those names must match the current section until
 * EndThroughDoor advances it and saves progress.
 */
using UnityEngine;

public class StartingDoor : MonoBehaviour {

    public AchievementUnlocker unlocker;
    public RainController rc;
    public RainController rc2;
    public RainController rc3;
    public EndDoor ed;
    public ActivateEndDoorTrigger playerActivatorTrigger;
    public Globals globals;

    public vp_FPController playerController;
    public vp_FPInput playerInput;
    public GameObject player;
    public Camera playerCam;
    public GameObject startingCam;
    public GameObject endCameraPreMove;

    public Animator playerFlashlight;

    public GameObject thisSideStartPoint;

    public float moveForwardTime = 2.5f;

    // Use this for initialization
    void Start ()
    {
	
	}

    void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            // Rain stops on every player entry, even when the door isn't ready and no cutscene
            // runs.
            rc.ToggleRain(false);
            rc2.ToggleRain(false);
            rc3.ToggleRain(false);

            // Without isReady the trigger does nothing more and stays active, so a later entry can
            // still start the cutscene.
            if(playerActivatorTrigger.isReady == true)
            {
                // Turns on section sectionNumber + 1, but sectionNumber itself stays unchanged
                // until EndThroughDoor; with sectionNumber 3, section 4 turns on while the name
                // lookups below still use 3.
                globals.TurnOnSection(globals.sectionNumber+1);
                playerController.MotorAcceleration = 0f;
                playerInput.enabled = false;


                // Copying the player camera's pose makes startingCam begin exactly at the player's
                // view, so the switch shows no jump.
                float xPos = playerCam.transform.position.x;
                float yPos = playerCam.transform.position.y;
                float zPos = playerCam.transform.position.z;
                float xRot = playerCam.transform.rotation.eulerAngles.x;
                float yRot = playerCam.transform.rotation.eulerAngles.y;
                float zRot = playerCam.transform.rotation.eulerAngles.z;

                startingCam.transform.position = new Vector3(xPos, yPos, zPos);
                startingCam.transform.rotation = Quaternion.Euler(xRot, yRot, zRot);



                startingCam.GetComponent<Camera>().enabled = true;
            

            // Starts the cutscene chain; it sits inside the isReady branch, so it never runs
            // otherwise.
            MoveStartingCamAndSwitch();
            }
            
        }
    }
    
    public void MoveStartingCamAndSwitch()
    {

        // Switches the flashlight animator off for the cutscene; EndThroughDoor sets it again from
        // globals.hasFlashlight.
        playerFlashlight.SetBool("On", false);
        iTween.MoveTo(startingCam, iTween.Hash("position", thisSideStartPoint.transform.position, "time", 1f, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(startingCam, iTween.Hash("rotation", thisSideStartPoint.transform.rotation.eulerAngles, "time", 1f, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "SwitchAreasAndMoveBack", "onCompleteTarget", gameObject));
    }

    



   

    public void SwitchAreasAndMoveBack()
    {
      
        // GameObject.Find returns only active objects, so a missing or inactive point with this
        // section's number makes the next line throw.
        GameObject playerPos = GameObject.Find("Start Door Start Point " + globals.sectionNumber);
        float xPos = playerPos.transform.position.x;
        float yPos = playerPos.transform.position.y;
        float zPos = playerPos.transform.position.z;
        float xRot = playerPos.transform.rotation.eulerAngles.x;
        float yRot = playerPos.transform.rotation.eulerAngles.y;
        float zRot = playerPos.transform.rotation.eulerAngles.z;

        endCameraPreMove.transform.position = new Vector3(xPos, yPos, zPos);
        endCameraPreMove.transform.rotation = Quaternion.Euler(xRot, yRot, zRot);
        endCameraPreMove.SetActive(true);
        endCameraPreMove.GetComponent<Camera>().enabled = true;
        // Depth 2 puts this camera in front; EndThroughDoor sets it back to -1 before disabling
        // it.
        endCameraPreMove.GetComponent<Camera>().depth = 2;


        startingCam.GetComponent<Camera>().enabled = false;


        // Presets the player view to level pitch and yaw 270 while its camera is off;
        // EndThroughDoor later sets yaw -90, the same heading.
        playerCam.gameObject.GetComponent<vp_FPCamera>().Pitch = 0;
        playerCam.gameObject.GetComponent<vp_FPCamera>().Yaw = 270;
        playerCam.enabled = false;

        player.transform.position = GameObject.Find("End Player Move To Point " + globals.sectionNumber).transform.position;



        // id is read from the object named Globals rather than through the globals field.
        int id = GameObject.Find("Globals").GetComponent<Globals>().sectionNumber;

        
        // Half of moveForwardTime: with the default 2.5 this move takes 1.25 s, and the walk back
        // in GoThroughDoor takes the full 2.5 s.
        iTween.MoveTo(endCameraPreMove, iTween.Hash("position", GameObject.Find("End Camera Section " +id).transform.position, "time", moveForwardTime / 2, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(endCameraPreMove, iTween.Hash("rotation", GameObject.Find("End Camera Section " + id).transform.rotation.eulerAngles, "time", moveForwardTime / 2, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "GoThroughDoor", "onCompleteTarget", gameObject));
    }
    

    public void GoThroughDoor()
    {
      
        // The door is looked up by the still-unchanged section number, so it is the same door that
        // EndThroughDoor closes.
        ed = GameObject.Find("End Door Trigger " + globals.sectionNumber).GetComponent<EndDoor>();
        ed.doc.anim.SetBool("DoorOpen", true);
        ed.doc.source.clip = ed.doc.openSound;
        ed.doc.source.Play();

        // The target is the player camera's pose at this moment, at the teleported player, so the
        // cutscene camera glides to where the player's view resumes.
        iTween.MoveTo(endCameraPreMove, iTween.Hash("position", playerCam.transform.position, "time", moveForwardTime, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(endCameraPreMove, iTween.Hash("rotation",playerCam.transform.rotation.eulerAngles, "time", moveForwardTime, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "EndThroughDoor", "onCompleteTarget", gameObject));
    }

    public void EndThroughDoor()
    {

        player.transform.Rotate(0, 0, 0);
        playerCam.transform.Rotate(0, 0, 0);
        // Yaw -90 equals the 270 set earlier, so the view keeps the same heading when control
        // returns.
        playerCam.gameObject.GetComponent<vp_FPCamera>().Pitch = 0;
        playerCam.gameObject.GetComponent<vp_FPCamera>().Yaw = -90;


        ed = GameObject.Find("End Door Trigger " + globals.sectionNumber).GetComponent<EndDoor>();
        ed.doc.anim.SetBool("DoorOpen", false);
        ed.doc.source.clip = ed.doc.closeSound;
        ed.doc.source.Play();

        

        // Restores movement at 0.055 and re-enables input.
        playerController.MotorAcceleration = 0.055f;
        playerInput.enabled = true;

        // The flashlight animator gets exactly one of On or Off, with Flicker cleared, depending
        // on whether the player owns a flashlight.
        if (globals.hasFlashlight)
        {
            playerFlashlight.SetBool("Flicker", false);
            playerFlashlight.SetBool("Off", false);
            playerFlashlight.SetBool("On", true);
        }
        else
        {
            playerFlashlight.SetBool("Flicker", false);
            playerFlashlight.SetBool("Off", true);
            playerFlashlight.SetBool("On", false);
        }

     

        ed.roomHasPuzzle = true;
        // Drops this camera behind the player camera before switching it off.
        endCameraPreMove.GetComponent<Camera>().depth = -1;
        playerCam.enabled = true;
        
        endCameraPreMove.GetComponent<Camera>().enabled = false;
        endCameraPreMove.SetActive(false);

        // Each try/catch logs and carries on, so a missing unlocker, save timer or Globals doesn't
        // stop the steps after it; the achievement is keyed by the section just finished.
        try
        {
             unlocker.UnlockAchivementValue(globals.sectionNumber);
        }
        catch
        {
            print("cant find achievement unlocker");
        }

       

        // Advances the section only after every lookup by the old number is done; any later name
        // lookup would use the new number.
        globals.SetSection(globals.sectionNumber + 1);

        try
        {
            GameObject.Find("Save Timer").GetComponent<SaveTimer>().ShowSavingIcon();
        }
        catch
        {
            print("cant find save timer");
        }

        try
        {
            // Runs after SetSection, so the save happens with the advanced section number.
            GameObject.Find("Globals").GetComponent<Globals>().SaveSection();
        }
        catch
        {
            print("cant find globals");
        }
    }
}
