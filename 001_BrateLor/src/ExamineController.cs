/*
 * Switches the player between normal play and a close-up inspection of one object. ExamineItem
 * receives an object name and description from ExamineItem components. It freezes the player,
 * sends the main camera's output into a render texture and shows the description and backdrop. It
 * also activates the matching entry of examineObjectsList under the examine camera, raised to
 * depth 2. While isExamining is set, FixedUpdate spins that object with the mouse, and a Fire2
 * press in Update calls StopExamineItem, which undoes each step and restores the object's saved
 * rotation.
 */
using UnityEngine;
using UnityEngine.UI;

public class ExamineController : MonoBehaviour
{
    public AudioSource sound;
    public AudioClip[] soundClips;
    public vp_FPController playerController;
    public vp_FPInput playerInput;
    public vp_SimpleCrosshair playerCrossHair;

    public InventoryController ic;

    public bool isExamining = false;

    public Camera mainCam;
    public Camera examineCam;
    public RenderTexture rt;
    public GameObject[] examineObjectsList;
    public GameObject activeGameObject;
    public GameObject backIamge;

    public Text textUI;

    public string examiningObjectName = string.Empty;

    /// <summary>
    /// World-space Euler angles of the active object, captured when an inspection starts and put
    /// back by StopExamineItem so each inspection begins from the same pose.
    /// </summary>
    public float oldX;
    public float oldY;
    public float oldZ;
    public float rotateSpeed = 8f;
    // Start is called before the first frame update
    void Start()
    {

        if(mainCam == null)
        {
            // GameObject.Find returns null for a missing object, so GetComponent throws; the catch
            // leaves the field unset instead of stopping Start.
            try
            {
                mainCam = GameObject.Find("FPSCamera").GetComponent<Camera>();
            }
            catch
            {

            }
        }

        // Requires a scene object named ExamineCam with a Camera; this lookup has no catch around
        // it.
        examineCam = GameObject.Find("ExamineCam").GetComponent<Camera>();

        try
        {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch
        {
            print("cant find invent controller on " + gameObject.name);
        }

        if (playerController == null)
        {
            try
            {
                playerController = GameObject.Find("Player").GetComponent<vp_FPController>();
            }
            catch
            {
                print("no player controller found on " + gameObject.name);
            }
        }

        if(playerInput == null)
        {
            try
            {
                playerInput = GameObject.Find("Player").GetComponent<vp_FPInput>();
            }
            catch
            {
                print("no player input found on " + gameObject.name);
            }
        }

        if(playerCrossHair == null)
        {
            try
            {
                playerCrossHair = GameObject.Find("Player").GetComponent<vp_SimpleCrosshair>();
            }
            catch
            {
                print("no player input found on " + gameObject.name);
            }
        }

        if(rt == null)
        {
            print("no render texture set");
        }

        if (textUI == null)
        {
            try
            {
                textUI = GameObject.Find("Examine Item Text").GetComponent<Text>();
                textUI.enabled = false;
            }
            catch
            {
                print("no canvas text found for item descriptions on " + gameObject.name);
            }
        }
        else
        {
            textUI.enabled = false;
        }

        try
        {
            // Every examine object starts inactive; ExamineItem activates only the one whose name
            // matches.
            foreach (GameObject item in examineObjectsList)
            {
                item.SetActive(false);
            }
        }
        catch
        {
            print("error setting examine objects to off");
        }

        backIamge.SetActive(false);
        isExamining = false;


    }

    // Update is called once per frame
    void Update() 
    {
        // Both checks read the same Fire2 press, so one press can end an inspection and close the
        // inventory popup in the same frame.
        if (isExamining && Input.GetButtonDown("Fire2"))
        {
            StopExamineItem();
        }
        if(ic.inInventory && Input.GetButtonDown("Fire2"))
        {
            ic.InventoryPopupClose();
        }
    }

    private void FixedUpdate()
    {
        if (isExamining)
        {
            // Mouse deltas become degrees of rotation for this physics step; with rotateSpeed 8, a
            // Mouse X reading of 0.5 turns the object 4 degrees about its local Y axis, while
            // Mouse Y drives the X axis.
            float x = Input.GetAxis("Mouse X") * rotateSpeed;
            float y = Input.GetAxis("Mouse Y") * rotateSpeed;


            if(x != 0 ||  y != 0)
            {
                if (examiningObjectName == "Examine Vase C")
                {
                    if (!sound.isPlaying)
                    {
                        // The int overload of Random.Range excludes its upper bound, so this picks
                        // clip 0 or 1, and only after the previous clip has finished.
                        int ran = UnityEngine.Random.Range(0, 2);

                        sound.clip = soundClips[ran];
                        sound.Play();
                    }
                }
            }

            activeGameObject.transform.Rotate(new Vector3(y, x, 0f));
        }
    }

    public void ExamineItem(string name, string text)
    {
        examiningObjectName = name;

        playerController.SetState("Freeze", true, false, false);
        playerInput.enabled = false;
        playerCrossHair.Hide = true;

        // With a target texture set, the main camera renders into rt rather than to the screen,
        // while the examine camera at depth 2 draws on top.
        mainCam.targetTexture = rt;
        backIamge.SetActive(true);

        isExamining = true;

        textUI.enabled = true;
        textUI.text = text;

        // Matching is by exact GameObject name; if several entries match, the last one becomes
        // activeGameObject.
        foreach(GameObject obj in examineObjectsList)
        {
            if(obj.name == name)
            {
                obj.SetActive(true);

                oldX = obj.transform.rotation.eulerAngles.x;
                oldY = obj.transform.rotation.eulerAngles.y;
                oldZ = obj.transform.rotation.eulerAngles.z;

                activeGameObject = obj;
            }
        }

        examineCam.depth = 2;
    }

    /// <summary>
    /// Expects activeGameObject to have been set by an earlier ExamineItem call, because it
    /// restores that object's rotation and hides it.
    /// </summary>
    public void StopExamineItem()
    {
        examiningObjectName = string.Empty;

        if (sound.isPlaying)
        {
            sound.Stop();
        }

        playerController.SetState("Freeze", false, false, false);
        playerInput.enabled = true;
        playerCrossHair.Hide = false;


        mainCam.targetTexture = null;

        isExamining = false;
        textUI.enabled = false;
        backIamge.SetActive(false);
        examineCam.depth = -1;

        activeGameObject.transform.eulerAngles = new Vector3(oldX, oldY, oldZ);
        activeGameObject.SetActive(false);
    }
}
