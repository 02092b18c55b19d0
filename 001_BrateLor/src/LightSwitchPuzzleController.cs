using UnityEngine;
using UnityEngine.UI;

public class LightSwitchPuzzleController : MonoBehaviour {

    public CustceneCameraController cutsceneController;
    public bool puzzleComplete = false;
    public LightSwitchNotWorking lionLS;
    public LightSwitchNotWorking snakeLS;
    public LightSwitchNotWorking zebraLS;
    public LightSwitchNotWorking wolfLS;
    public LightSwitchNotWorking horseLS;
    public LightSwitchNotWorking fishLS;
    public RightCabinetDoor rcd;
    public LeftCabinetDoor lcd;

    private void Start()
    {
        cutsceneController = GameObject.Find("CutsceneCamerasController").GetComponent<CustceneCameraController>();
    }

    void Update () //checks each light switch to see if all the lights are on... to solve the puzzle. 
    {
        try
        {
            if (
            puzzleComplete != true &&
            lionLS.isOn == true &&
            snakeLS.isOn == true &&
            zebraLS.isOn == true &&
            wolfLS.isOn == true &&
            horseLS.isOn == true &&
            fishLS.isOn == true
            )
            {
                puzzleComplete = true;
                //Open cabinets
                lcd.isLocked = false;
                lcd.Open();
                lcd.source.Play();

                rcd.isLocked = false;
                rcd.Open();
                DoCutscene();
                //sound to let player know they have gotten it right.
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
        catch //Checks for errors on turning lights on
        { }
	}

    void DoCutscene() //plays the cutscene.
    {
        //plays cutscene
        cutsceneController.timer = 2.0f;
        cutsceneController.PlayCameraCutscene("Spy Room Camera");
    }
}
