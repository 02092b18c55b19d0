/*
 * Saves and restores the light flip puzzle's completion flag and counter through PlayerPrefs.
 * Start finds the controller if none is assigned, then reapplies the colour change for every
 * switch that is on. Load, when a saved game exists, reruns Done and unlocks ls for a completed
 * puzzle and restores the counter.
 */
using UnityEngine;

public class I2SaveLightFlipPuzzleController : MonoBehaviour {

    public FlipButtonController fbc;

	void Start () {
       
        if (fbc == null)
        {
            try
            {
                fbc = GameObject.Find("Light Flip Puzzle Controller").GetComponent<FlipButtonController>();
            }
            catch
            {
                print("error getting light flip puzzle controller in " + this.gameObject.name);
            }
        }

        // Switches are numbered 1 to 6, and each number passed to DoChangeOfColor matches the
        // switch field it is tested against.
        if (fbc.switch1.isOn) { fbc.DoChangeOfColor(1); }
        if (fbc.switch2.isOn) { fbc.DoChangeOfColor(2); }
        if (fbc.switch3.isOn) { fbc.DoChangeOfColor(3); }
        if (fbc.switch4.isOn) { fbc.DoChangeOfColor(4); }
        if (fbc.switch5.isOn) { fbc.DoChangeOfColor(5); }
        if (fbc.switch6.isOn) { fbc.DoChangeOfColor(6); }
	}

    public void Save()
    {
        PlayerPrefs.DeleteKey("INITIATE_FLIP_BUTTON_COMPLETE");
        PlayerPrefs.DeleteKey("INITIATE_FLIP_BUTTON_COUNTER");

        try
        {
            if (fbc.isComplete)
            {
                PlayerPrefs.SetInt("INITIATE_FLIP_BUTTON_COMPLETE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_FLIP_BUTTON_COMPLETE", 0);
            }
        }
        catch
        {
            print("Error Saving Light Flip Puzzle Controller");
        }


        // Unlike the completion flag, the counter is written outside any try, so an exception here
        // propagates to the caller of Save.
        int FBC = fbc.counter;
        PlayerPrefs.SetInt("INITIATE_FLIP_BUTTON_COUNTER", FBC);

    }

    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            if (PlayerPrefs.GetInt("INITIATE_FLIP_BUTTON_COMPLETE") == 1)
            {
                fbc.isComplete = true;
                fbc.Done();
                fbc.ls.Unlock();
            }
            else
            {
                fbc.isComplete = false;
            }


            int fB = PlayerPrefs.GetInt("INITIATE_FLIP_BUTTON_COUNTER");

            fbc.counter = fB;
        }
    }


}
