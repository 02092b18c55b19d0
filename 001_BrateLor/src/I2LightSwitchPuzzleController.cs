/*
 * Checks six LightSwitchNotWorking switches every frame. The first time all six report isOn, it
 * unlocks and opens the left and right cabinet doors, runs a camera cutscene with a two-second
 * timer and plays a sound found by name. puzzleComplete latches, so this reward runs only once.
 */
using UnityEngine;

public class I2LightSwitchPuzzleController : MonoBehaviour
{
    public CustceneCameraController cutsceneController;
    public bool puzzleComplete;
    public LightSwitchNotWorking lionLS;
    public LightSwitchNotWorking snakeLS;
    public LightSwitchNotWorking zebraLS;
    public LightSwitchNotWorking wolfLS;
    public LightSwitchNotWorking horseLS;
    public LightSwitchNotWorking fishLS;

    public RightCabinetDoor rcd;
    public LeftCabinetDoor lcd;

    // Use this for initialization
    void Start()
    {
        cutsceneController = GameObject.Find("CutsceneCamerasController").GetComponent<CustceneCameraController>();

    }

    // Update is called once per frame
    void Update()
    {
        // Any exception inside, such as from an unassigned switch or door, is swallowed silently,
        // and the check simply repeats next frame.
        try
        {
            if (puzzleComplete == false && lionLS.isOn == true && snakeLS.isOn == true && zebraLS.isOn == true && wolfLS.isOn == true && horseLS.isOn == true && fishLS.isOn == true)
            {

                puzzleComplete = true;

                
                // isLocked is cleared before Open is called on each door; only the left door's
                // source is played here.
                lcd.isLocked = false;

                lcd.Open();

                lcd.source.Play();

                rcd.isLocked = false;

                rcd.Open();

                DoCutscene();

                try
                {
                    GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
                }
                catch
                {
                    print("cant find triumph sound");
                }
            }
        }
        catch
        {

        }

    }

    /// <summary>
    /// The cutscene timer is set before PlayCameraCutscene is called with the camera name.
    /// </summary>
    void DoCutscene()
    {
        //set timer
        cutsceneController.timer = 2.0f;
        //play cutscene
        cutsceneController.PlayCameraCutscene("Spy Room Camera");


    }
}
