/*
 * Saves and restores the fire dial puzzle through PlayerPrefs: the button's completion flag, the
 * controller's completion flag and the four dial positions. Save first clears every key it owns
 * and then writes only what the current scene supports, so a key it skips reads back as 0. Load
 * does nothing unless the shared saved-game flag is 1. It then turns each dial to its stored
 * position and replays the visible effects of completion for the controller and the button.
 */
using UnityEngine;

public class I2SaveFireDialCodeController : MonoBehaviour {

    public DialCodeController dialCodeController;
    public MovePianoButton firebutton;
    public GameObject piano;

	// Use this for initialization
	void Start () 
    {
        // The controller is looked up by object name, which replaces any Inspector assignment, so
        // the scene must contain an object with exactly this name.
        dialCodeController = GameObject.Find("Fire Dial Code Controller").GetComponent<DialCodeController>();
        // Steam starts hidden. Load turns it back on only for a completed puzzle, so Load has to
        // run after Start for the steam to stay visible.
        dialCodeController.steam.SetActive(false);

	}
	
    public void Save()
    {
        // Deleting first means a flag that is false now does not keep a stale 1 from an earlier
        // save.
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_BUTTON_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_1");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_2");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_3");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_4");


        #region Fire Button
            // Each section has its own try, so a missing reference in one part only prints a
            // message and the remaining parts are still saved.
            try
            {
                if (firebutton.isComeplete)
                {
                    PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_BUTTON_COMPLETE", 1);
                }
            }
            catch
            {
                print("Error Saving Fire Dial 1");
            }
            #endregion
        #region dialCodeController
            try
            {
                if (dialCodeController.isComplete)
                {
                    PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_COMPLETE", 1);
                }
            }
            catch
            {
                print("Error Saving Fire Dial 2");
            }

            int dialCounter = 0;

            // The four values share one try. If value2 throws, value1 stays saved but values 2 to
            // 4 remain deleted and later load as position 1.
            try
            {
                dialCounter = dialCodeController.value1.position;
                PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_1", dialCounter);


                dialCounter = dialCodeController.value2.position;
                PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_2", dialCounter);


                dialCounter = dialCodeController.value3.position;
                PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_3", dialCounter);


                dialCounter = dialCodeController.value4.position;
                PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_4", dialCounter);

            }
            catch
            {
                print("Error Saving Fire Dial 3");
            }
        #endregion
    }

    public void Load()
    {
        // GetInt returns 0 for a missing key, so without a prior saved game this whole method
        // leaves the scene unchanged.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            #region Dial Code
            int dialCounter = 0;

            dialCounter = PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_1");

            // A deleted or never-written value reads as 0 and is treated as position 1, the dial's
            // starting position.
            if (dialCounter == 0)
            {
                dialCounter = 1;
            }

            // The logical position is set even when the value is outside 1 to 7; in that case no
            // switch case matches and the dial is not rotated.
            dialCodeController.value1.position = dialCounter;

            // iTween RotateBy counts z in whole turns and adds to the current rotation, so
            // position n turns the dial by (n-1)/7 of a turn. For example, position 3 gives
            // .285714, about 103 degrees. The result matches the saved state only if the dial
            // starts at its position-1 rotation.
            switch (dialCounter)
            {
                case 1:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .0, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 2:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .142857f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 3:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .285714f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 4:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .428571f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 5:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .571428f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 6:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .714285f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 7:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .857142f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
            }

            // The same steps run again for the second, third and fourth dials, each with its own
            // key and object.
            dialCounter = 0;

            dialCounter = PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_2");

            if (dialCounter == 0)
            {
                dialCounter = 1;
            }

            dialCodeController.value2.position = dialCounter;
            
            switch (dialCounter)
            {
                case 1:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .0, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 2:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .142857f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 3:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .285714f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 4:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .428571f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 5:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .571428f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 6:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .714285f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 7:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .857142f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
            }

            dialCounter = 0;

            dialCounter = PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_3");

            if (dialCounter == 0)
            {
                dialCounter = 1;
            }
            dialCodeController.value3.position = dialCounter;

            switch (dialCounter)
            {
                case 1:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .0, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 2:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .142857f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 3:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .285714f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 4:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .428571f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 5:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .571428f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 6:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .714285f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 7:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .857142f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
            }

            dialCounter = 0;

            dialCounter = PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_4");

            if (dialCounter == 0)
            {
                dialCounter = 1;
            }

            dialCodeController.value4.position = dialCounter;

            switch (dialCounter)
            {
                case 1:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .0, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 2:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .142857f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 3:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .285714f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 4:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .428571f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 5:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .571428f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 6:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .714285f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
                case 7:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .857142f, "looptype", iTween.LoopType.none, "time", .2f));
                    break;
            }


            // These steps reproduce what completing the puzzle leaves behind: steam shown, light
            // flicker stopped, fire collider removed, off material applied and particles flagged
            // to stop.
            if (PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_COMPLETE") == 1)
            {
                dialCodeController.isComplete = true;
                dialCodeController.steam.SetActive(true);
                dialCodeController.pointLight.gameObject.GetComponent<LightFlicker>().enabled = false;
                // Destroying the collider means it cannot be triggered again after loading.
                Destroy(dialCodeController.fireCollider);
                dialCodeController.rend.material = dialCodeController.offMat;

                dialCodeController.killParticles = true;
            }
            #endregion

            #region Button
            // The button flag is read independently of the controller flag, so either one can be
            // restored without the other.
            if (PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_BUTTON_COMPLETE") == 1)
            {
                firebutton.isComeplete = true;
                firebutton.rend.material = firebutton.on;
                // Removing the BoxCollider stops a restored button from being pressed again.
                Destroy(firebutton.gameObject.GetComponent<BoxCollider>());
                // MoveBy is relative and takes zero time here, so the piano jumps one unit on x.
                // Each call with the flag set shifts it another unit.
                iTween.MoveBy(piano, iTween.Hash("x", 1f, "loopType", iTween.LoopType.none, "time", 0f));
            }
            #endregion
        }
    }
}
