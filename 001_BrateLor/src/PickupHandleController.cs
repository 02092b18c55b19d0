/*
 * Runs two cutscenes with a second camera, driven by chains of iTween steps. Pickup freezes UFPS
 * movement and input, flies the camera to pickupPoint1, moves safeLever to pickupPlayerPoint and
 * flies back. It then hides the lever, restores control and enables handleTrigger. Place flies to
 * placePoint1, moves the shrunken lever onto LeverObjectToPlaceTo, swaps oldLever for newLever and
 * flies back before returning control. Each step starts the next through an oncomplete callback,
 * so with moveTimer at 2 each sequence lasts 6 seconds.
 */
using UnityEngine;

public class PickupHandleController : MonoBehaviour {

    public EndDoor ed;

    public GameObject LeverObjectToPlaceTo;
    public GameObject handleTrigger;
    public GameObject safeLever;
    public GameObject pickupPlayerPoint;
    public GameObject oldLever;
    public GameObject newLever;
    public vp_FPController controller;
    public vp_FPInput input;
    public Camera playerCamera;
    public GameObject otherCamObject;
    public Camera otherCam;
    public GameObject pickupPoint1;
    public GameObject placePoint1;
    /// <summary>
    /// Seconds for every single tween; the move and rotation in a step share it, so they finish
    /// together.
    /// </summary>
    public float moveTimer = 2f;

    // Use this for initialization
    void Start ()
    {
        oldLever.SetActive(true);
        newLever.SetActive(false);

        // Hidden until the pickup sequence has finished.
        handleTrigger.SetActive(false);
    }
	
	public void PickupHandle()
    {
        controller.enabled = false;
        input.enabled = false;

        otherCamObject.SetActive(true);
        otherCam.enabled = true;
        playerCamera.enabled = false;

        // Starting the second camera exactly at the player's view makes the switch from
        // playerCamera seamless.
        otherCamObject.transform.position = playerCamera.transform.position;
        otherCamObject.transform.rotation = playerCamera.transform.rotation;

        iTween.MoveTo(otherCamObject, iTween.Hash("position", pickupPoint1.transform.position, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine));       
        // Only the rotation tween carries the callback; iTween finds PickupPartA by name on this
        // object, so renaming a step method breaks the chain.
        iTween.RotateTo(otherCamObject, iTween.Hash("rotation", pickupPoint1.transform.rotation.eulerAngles, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "PickupPartA", "onCompleteTarget", this.gameObject));
    }

    void PickupPartA()
    {
        iTween.MoveTo(safeLever, iTween.Hash("position", pickupPlayerPoint.transform.position, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(safeLever, iTween.Hash("rotation", pickupPoint1.transform.rotation.eulerAngles, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "PickupPartB", "onCompleteTarget", this.gameObject));
    }

    public void PickupPartB()
    {
        // Returns to the player camera's pose, which hasn't moved because controller and input
        // were disabled.
        iTween.MoveTo(otherCamObject, iTween.Hash("position", playerCamera.transform.position, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(otherCamObject, iTween.Hash("rotation", playerCamera.transform.rotation.eulerAngles, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "PickupPartC", "onCompleteTarget", this.gameObject));

    }

    public void PickupPartC()
    {
        // A failure while hiding the lever is swallowed so control is still restored below.
        try
        {
            safeLever.SetActive(false);
        }
        catch
        {

        }


                      controller.enabled = true;
        input.enabled = true;
        playerCamera.enabled = true;
        otherCam.enabled = false;

        handleTrigger.SetActive(true);
    }

    public void PlaceHandle()
    {
        controller.enabled = false;
        input.enabled = false;

        // otherCamObject is activated only by PickupHandle and stays active until PlacePartC, so
        // this sequence relies on the pickup having run first.
        otherCam.enabled = true;
        playerCamera.enabled = false;

        otherCamObject.transform.position = playerCamera.transform.position;
        otherCamObject.transform.rotation = playerCamera.transform.rotation;

        iTween.MoveTo(otherCamObject, iTween.Hash("position", placePoint1.transform.position, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(otherCamObject, iTween.Hash("rotation", placePoint1.transform.rotation.eulerAngles, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "PlacePartA", "onCompleteTarget", this.gameObject));
 
    }

    void PlacePartA()
    {
        float x = 0.15f;
        float y = 0.15f;
        float z = 0.15f;

        safeLever.SetActive(true);

        // The lever reappears where it was carried during the pickup, then travels to its mount.
        safeLever.transform.position = pickupPlayerPoint.transform.position;

        // Uniform scale of 0.15 on each axis for the lever being placed.
        safeLever.transform.localScale = new Vector3(x, y, z);

        iTween.MoveTo(safeLever, iTween.Hash("position", LeverObjectToPlaceTo.transform.position, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(safeLever, iTween.Hash("rotation", LeverObjectToPlaceTo.transform.rotation.eulerAngles, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "PlacePartB", "onCompleteTarget", this.gameObject));
    }

    void PlacePartB()
    {        
        // newLever takes the place of the tweened safeLever, which is hidden in the same step.
        newLever.SetActive(true);
        oldLever.SetActive(false);
        safeLever.SetActive(false);

        iTween.MoveTo(otherCamObject, iTween.Hash("position", playerCamera.transform.position, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine));
        iTween.RotateTo(otherCamObject, iTween.Hash("rotation", playerCamera.transform.rotation.eulerAngles, "time", moveTimer, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "PlacePartC", "onCompleteTarget", this.gameObject));
    }

    void PlacePartC()
    {
        controller.enabled = true;
        input.enabled = true;
        playerCamera.enabled = true;
        otherCam.enabled = false;
        otherCamObject.SetActive(false);
    }

    public void UnlockDoor()
    {
        // Sets ed.roomHasPuzzle to false; nothing in this class calls it.
        ed.roomHasPuzzle = false;
    }
}
