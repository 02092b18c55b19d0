/*
 * Persists the fire dial puzzle and its linked fire button to PlayerPrefs and rebuilds their scene
 * state from it. Save clears six keys, then writes the two completion flags and the four dial
 * positions. Each of those three groups sits in its own try block, so a failure in one does not
 * stop the others. Load runs only when INITIATE_HAS_SAVED_GAME is 1. It sets each dial's position
 * and rotates the dial into place, then replays the completed effects for the controller and the
 * button. Start hides the controller's steam object and Load turns it back on for a completed
 * puzzle, so Start has to run before Load or the steam is hidden again.
 */
using UnityEngine;

public class SaveFireDialCodeController : MonoBehaviour
{
    /// <summary>
    /// Start overwrites this with a scene lookup, so any inspector assignment is replaced.
    /// </summary>
    public DialCodeController dialCodeController;
    public MovePianoButton firebutton;
    public GameObject piano;
    // Start is called before the first frame update
    void Start()
    {
        // Finds the controller by its exact GameObject name. GameObject.Find only returns active
        // objects, so if the object is inactive or renamed this gives a null reference and the
        // next line throws.
        dialCodeController = GameObject.Find("Fire Dial Code Controller").GetComponent<DialCodeController>();
        // Steam starts hidden, and Load re-enables it only for a completed puzzle.
        dialCodeController.steam.SetActive(false);
    }

    public void Save()
    {
        // Keys are deleted first so that a flag that is false now leaves its key absent. GetInt
        // reads an absent key as 0, so a 1 from an earlier save does not survive.
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_BUTTON_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_1");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_2");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_3");
        PlayerPrefs.DeleteKey("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_4");

        //tests the fire button complete
        try
        {
            // Only a true flag is written, and a missing button lands in the catch, which skips
            // just this flag.
            if (firebutton.isComeplete)
            {
                PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_BUTTON_COMPLETE", 1);
            }
        }
        catch
        {
            print("Error Saving Fire Dial 1");
        }

        //saves dial controller complete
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
        //saves individual dial controler values
        int x = 0;
        // The four positions share one try block. If reading value2 fails, values 2 to 4 stay
        // deleted, and Load later treats them as position 1.
        try
        {
            x = dialCodeController.value1.position;
            PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_1", x);
            x = dialCodeController.value2.position;
            PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_2", x);
            x = dialCodeController.value3.position;
            PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_3", x);
            x = dialCodeController.value4.position;
            PlayerPrefs.SetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_4", x);
        }
        catch
        {
            print("Error Saving Fire Dial 3");
        }
    }

    public void Load()
    {
        // Nothing is restored unless the global saved-game flag is 1, so a fresh game keeps the
        // scene defaults.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            int x = 0;
            x = PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_1");
            // A missing key reads as 0 and is mapped to position 1, the case that applies no
            // rotation.
            if (x == 0) { x = 1; }
            // A stored value outside 1 to 7 still becomes the position, but it matches no case
            // below, so the dial is not rotated.
            dialCodeController.value1.position = x;
            switch (x)
            {
                case 1:
                    // iTween.RotateBy takes its amount in full turns and adds it to the current
                    // rotation. Case x therefore turns the dial by (x - 1)/7 of a turn from
                    // wherever it starts. For example, position 4 gives 3/7 = .428571, about 154
                    // degrees.
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", 0d, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 2:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .142857F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 3:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .285714F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 4:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .428571F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 5:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .571428F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 6:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .714285F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 7:
                    iTween.RotateBy(dialCodeController.value1.gameObject, iTween.Hash("z", .857142F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;

            }
            //value 2
            x = 0;
            // Same restore as value 1: a missing key becomes 1, then the dial turns by (x - 1)/7.
            x = PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_2");
            if (x == 0) { x = 1; }
            dialCodeController.value2.position = x;
            switch (x)
            {
                case 1:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", 0d, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 2:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .142857F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 3:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .285714F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 4:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .428571F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 5:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .571428F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 6:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .714285F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 7:
                    iTween.RotateBy(dialCodeController.value2.gameObject, iTween.Hash("z", .857142F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;

            }
            //value 3
            x = 0;
            // Third dial, restored the same way, with position and rotation set together.
            x = PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_3");
            if (x == 0) { x = 1; }
            dialCodeController.value3.position = x;
            switch (x)
            {
                case 1:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", 0d, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 2:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .142857F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 3:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .285714F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 4:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .428571F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 5:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .571428F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 6:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .714285F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 7:
                    iTween.RotateBy(dialCodeController.value3.gameObject, iTween.Hash("z", .857142F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;

            }
            //value 4
            x = 0;
            // Fourth dial, restored the same way. Positions are restored before the completion
            // flags, so a completed puzzle still shows its saved dial angles.
            x = PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_VALUE_4");
            if (x == 0) { x = 1; }
            dialCodeController.value4.position = x;
            switch (x)
            {
                case 1:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", 0d, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 2:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .142857F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 3:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .285714F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 4:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .428571F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 5:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .571428F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 6:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .714285F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;
                case 7:
                    iTween.RotateBy(dialCodeController.value4.gameObject, iTween.Hash("z", .857142F, "looptype", iTween.LoopType.none, "time", .2F));
                    break;

            }


            //Load dial controller complete
            if (PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_CONTROLLER_COMPLETE")==1)
            {
                dialCodeController.isComplete = true;
                // Turns back on the steam that Start hid.
                dialCodeController.steam.SetActive(true);
                dialCodeController.pointLight.gameObject.GetComponent<LightFlicker>().enabled = false;
                // After Destroy, the fireCollider field refers to a destroyed object, which Unity
                // compares as equal to null.
                Destroy(dialCodeController.fireCollider);
                dialCodeController.rend.material = dialCodeController.offMat;
                dialCodeController.killParticles = true;
            }
            //load fire button complete
            if (PlayerPrefs.GetInt("INITIATE_DIAL_FIRE_BUTTON_COMPLETE")==1)
            {
                firebutton.isComeplete = true;
                firebutton.rend.material = firebutton.on;
                // Removing the BoxCollider leaves the completed button without that collider.
                Destroy(firebutton.gameObject.GetComponent<BoxCollider>());
                // MoveBy is relative, and a time of 0 makes it instant, so the piano shifts one
                // unit along x from its current spot each time this branch runs.
                iTween.MoveBy(piano, iTween.Hash("x", 1f, "loopType", iTween.LoopType.none, "time", 0f));
            }
        }
    }
}
