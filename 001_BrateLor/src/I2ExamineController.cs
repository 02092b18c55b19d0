/*
 * Shows a picked-up item close up and lets the player spin it with the mouse. ExamineItem freezes
 * the player, sends the main camera's image into a render texture, shows a backdrop and the
 * description, enables the matching preset object and raises the examine camera's depth so it
 * draws on top. While isExamining is set, FixedUpdate turns that object by mouse movement, and a
 * Fire2 press in Update calls StopExamineItem, which undoes each step and puts the object back to
 * its stored angles. StopExamineItem relies on ExamineItem having run first, since it uses
 * activeGameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class I2ExamineController : MonoBehaviour {
    public AudioSource sound;
    public AudioClip[] soundClips;
    public vp_FPController playerController;
    public vp_FPInput playerInput;
    public vp_SimpleCrosshair playerCrossHair;
    public I2InventoryController ic;
    public bool isExamining;
    public Camera mainCam;
    public Camera examineCam;
    public RenderTexture rt;
    public GameObject[] examineObjectsList;
    public GameObject activeGameObject;
    public GameObject backIamge;
    public Text textUI;
    /// <summary>
    /// Euler angles of the examined object, captured when examination starts and written back when
    /// it ends.
    /// </summary>
    public float oldX, oldY, oldZ;
    public float rotateSpeed = 8.0f;
    public string examiningObjectName = string.Empty;

    void Start() {
        if(mainCam == null)
        {
            // GameObject.Find returns null when no object has that name, so GetComponent then
            // throws; the catch turns a missing object into a skipped step or a log line.
            try
            {
                mainCam = GameObject.Find("FPSCamera").GetComponent<Camera>();
            }
            catch
            {

            }
        }

        examineCam = GameObject.Find("ExamineCam").GetComponent<Camera>();
        
        try {
            ic = GameObject.Find("InventoryController").GetComponent<I2InventoryController>();
        } catch {
            print("cant find invent controller on "+this.gameObject.name);
        }

        if(playerController == null)
        {
            try {
                playerController = GameObject.Find("Player").GetComponent<vp_FPController>();
            } catch {
                print("no player controller found on " + this.gameObject.name);
            }
        }

        if (playerInput == null) {
            try {
                playerInput = GameObject.Find("Player").GetComponent<vp_FPInput>();
            } catch {
                print("no player input found on " + this.gameObject.name);
            }
        }

        if (playerCrossHair == null) {
            try {
                playerCrossHair = GameObject.Find("Player").GetComponent<vp_SimpleCrosshair>();
            } catch {
                print("no player input found on " + this.gameObject.name);
            }
        }

        if(rt == null)
        {
            print("no render texture set");
        }

        if(textUI == null)
        {
            try
            {
                textUI = GameObject.Find("Examine Item Text").GetComponent<Text>();
                textUI.enabled = false;
            }
            catch
            {
                print("no canvas text found for item descriptions on "+this.gameObject.name);
            }
        }
        else
        {
            textUI.enabled = false;
        }


        // Every examine object starts hidden, and ExamineItem shows only the one asked for. An
        // unset list throws inside the loop and is only logged.
        try {
            foreach(GameObject obj in examineObjectsList) {
                obj.SetActive(false);
            }
        } catch {
            print("error setting examine objects to off");
        }


        isExamining = false;
    }

    void Update()
    {
        if(isExamining && Input.GetButtonDown("Fire2"))
        {
            StopExamineItem();
        }


        // inventory controller
        if (ic.inInventory && Input.GetButtonDown("Fire2"))
        {
            ic.InventoryPopupClose();
        }
    }

    void FixedUpdate()
    {
        if (isExamining)
        {
            // Axis values are scaled by rotateSpeed, so with the default 8 a mouse delta of 0.5
            // turns the object 4 degrees on that axis in this step.
            float rotX = Input.GetAxis("Mouse X") * rotateSpeed;
            float rotY = Input.GetAxis("Mouse Y") * rotateSpeed;

            if (rotX != 0 || rotY != 0)
            {
                if(examiningObjectName == "Examine Vase C")
                {
                    if (!sound.isPlaying)
                    {
                        // The integer overload excludes the upper bound, so this picks clip 0 or 1
                        // only.
                        int i = UnityEngine.Random.Range(0, 2);

                        sound.clip = soundClips[i];
                        sound.Play();
                    }
                }
            }

            // Mouse Y drives rotation about X and Mouse X about Y, so vertical mouse motion tilts
            // the object and horizontal motion spins it.
            activeGameObject.transform.Rotate(new Vector3(rotY, rotX, 0));
        }
    }


    // function to show player the item they picked up up close
    // this function sets up our camera and shows the objects
    public void ExamineItem(string name, string text)
    {
        // Kept so FixedUpdate can play its clips for one named object only.
        examiningObjectName = name;

        // freeze the player and turn off our crosshair
        playerController.SetState("Freeze", true);
        playerInput.enabled = false;
        playerCrossHair.Hide = true;

        // A camera with a target texture no longer draws to the screen, so only the examine
        // camera's view is visible.
        mainCam.targetTexture = rt;

        backIamge.SetActive(true);

        isExamining = true;

        textUI.enabled = true;
        textUI.text = text;

        // find it in our list
        foreach(GameObject obj in examineObjectsList)
        {
            // Matching uses the exact GameObject name; if several entries share it, the last one
            // becomes activeGameObject.
            if(obj.name == name)
            {
                // turn it on
                obj.SetActive(true);

                // store it's current rotation
                oldX = obj.transform.rotation.eulerAngles.x;
                oldY = obj.transform.rotation.eulerAngles.y;
                oldZ = obj.transform.rotation.eulerAngles.z;

                // store it
                activeGameObject = obj;
            }
        }

        // Higher depth renders later, so the examine camera draws over the others; StopExamineItem
        // drops it back to -1.
        examineCam.depth = 2;
    }


    public void StopExamineItem()
    {
        examiningObjectName = string.Empty;

        if (sound.isPlaying)
        {
            sound.Stop();
        }

        // restore our players movement
        playerController.SetState("Freeze", false);
        playerInput.enabled = true;
        playerCrossHair.Hide = false;

        mainCam.targetTexture = null;

        isExamining = false;

        textUI.enabled = false;

        backIamge.SetActive(false);

        // reset the object
        examineCam.depth = -1;
        // Angles are restored before the object is hidden, so the next examination starts from the
        // same pose.
        activeGameObject.transform.eulerAngles = new Vector3(oldX, oldY, oldZ);
        activeGameObject.SetActive(false);
    }

}
