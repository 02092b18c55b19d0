/*
 * Drives the lever-and-lamp puzzle. Each lever number passed to DoChangeOfColor toggles its own
 * hard-coded set of the twelve lamps through ChangeColor, until Done is called. Start puts the
 * main lamp and the exit button into their unsolved look, with the exit button's script off. Done
 * sets isComplete, which from then on makes DoChangeOfColor ignore every lever. It also lights all
 * lamps, removes the levers' colliders, enables the exit button's script, plays the sound and
 * requests an achievement.
 */
using UnityEngine;
using UnityEngine.UI;

public class I2FlipButtonController : MonoBehaviour
{
    public AchievementUnlocker unlocker;
    public int counter;

    public GameObject bulbOn;
    public GameObject bulbOff;
    public GameObject buttonOn;
    public GameObject buttonOff;
    public ButtonLeftArea buttonOffScript;

    /// <summary>
    /// Set only by Done; once true, DoChangeOfColor returns without touching any lamp.
    /// </summary>
    public bool isComplete = false;


    /// <summary>
    /// The six levers are referenced only in Done, to remove each lever's BoxCollider.
    /// </summary>
    public I2FlipSwitchLever switch1;
    public I2FlipSwitchLever switch2;
    public I2FlipSwitchLever switch3;
    public I2FlipSwitchLever switch4;
    public I2FlipSwitchLever switch5;
    public I2FlipSwitchLever switch6;

    public LightFlipBulb mainBulb;

    public LightFlipBulb bulb1;
    public LightFlipBulb bulb2;
    public LightFlipBulb bulb3;
    public LightFlipBulb bulb4;
    public LightFlipBulb bulb5;
    public LightFlipBulb bulb6;
    public LightFlipBulb bulb7;
    public LightFlipBulb bulb8;
    public LightFlipBulb bulb9;
    public LightFlipBulb bulb10;
    public LightFlipBulb bulb11;
    public LightFlipBulb bulb12;
    public AudioSource completeSound;

    private void Start()
    {
        bulbOff.SetActive(true);
        bulbOn.SetActive(false);
        buttonOff.SetActive(true);
        buttonOn.SetActive(false);
        // Keeps the exit button inert until Done turns this script back on; buttonOff stays the
        // visible button in both states.
        buttonOffScript.enabled = false;

    }

    /// <summary>
    /// _switch is the lever number, 1 to 6; any other value matches no case and changes nothing.
    /// Each case lists its own lamps, so changing which lamps a lever affects means editing that
    /// case alone.
    /// </summary>
    public void DoChangeOfColor(int _switch)
    {
        if (!isComplete)
        {

            switch (_switch)
            {
                case 1:
                    bulb1.ChangeColor();
                    bulb2.ChangeColor();
                    bulb5.ChangeColor();
                    bulb7.ChangeColor();
                    bulb8.ChangeColor();
                    bulb9.ChangeColor();
                    bulb12.ChangeColor();
                    break;
                case 2:
                    bulb3.ChangeColor();
                    bulb4.ChangeColor();
                    bulb6.ChangeColor();
                    bulb10.ChangeColor();
                    bulb11.ChangeColor();
                    break;
                case 3:
                    bulb3.ChangeColor();
                    bulb3.ChangeColor();
                    bulb4.ChangeColor();
                    bulb6.ChangeColor();
                    bulb8.ChangeColor();
                    bulb10.ChangeColor();
                    bulb11.ChangeColor();
                    break;
                case 4:
                    bulb1.ChangeColor();
                    bulb4.ChangeColor();
                    bulb5.ChangeColor();
                    bulb6.ChangeColor();
                    bulb7.ChangeColor();
                    bulb8.ChangeColor();
                    bulb9.ChangeColor();
                    bulb12.ChangeColor();
                    break;
                case 5:
                    bulb3.ChangeColor();
                    bulb3.ChangeColor();
                    bulb4.ChangeColor();
                    bulb6.ChangeColor();
                    bulb8.ChangeColor();
                    bulb10.ChangeColor();
                    bulb11.ChangeColor();
                    break;
                case 6:
                    bulb1.ChangeColor();
                    bulb5.ChangeColor();
                    bulb8.ChangeColor();
                    break;
            }
        }
    }

    public void Done()
    {

        bulbOff.SetActive(false);
        bulbOn.SetActive(true);
        buttonOff.SetActive(true);
        buttonOn.SetActive(false);
        buttonOffScript.enabled = true;
        bulb1.isOn = true;
        bulb2.isOn = true;
        bulb3.isOn = true;
        bulb4.isOn = true;
        bulb5.isOn = true;
        bulb6.isOn = true;
        bulb7.isOn = true;
        bulb8.isOn = true;
        bulb9.isOn = true;
        bulb10.isOn = true;
        bulb11.isOn = true;
        bulb12.isOn = true;
        // Removing each lever's BoxCollider is what stops further clicks from reaching it; the
        // lever objects themselves stay in the scene.
        Destroy(switch1.gameObject.GetComponent<BoxCollider>());
        Destroy(switch2.gameObject.GetComponent<BoxCollider>());
        Destroy(switch3.gameObject.GetComponent<BoxCollider>());
        Destroy(switch4.gameObject.GetComponent<BoxCollider>());
        Destroy(switch5.gameObject.GetComponent<BoxCollider>());
        Destroy(switch6.gameObject.GetComponent<BoxCollider>());
        completeSound.Play();
        // Set before the lamps' own Done calls below, so any lever call that arrives after this
        // point is ignored.
        isComplete = true;
        bulb1.isOn = true;
        bulb2.isOn = true;
        bulb3.isOn = true;
        bulb4.isOn = true;
        bulb5.isOn = true;
        bulb6.isOn = true;
        bulb7.isOn = true;
        bulb8.isOn = true;
        bulb9.isOn = true;
        bulb10.isOn = true;
        bulb11.isOn = true;
        bulb12.isOn = true;
        // mainBulb gets isOn before its Done call, as each numbered lamp already has above.
        mainBulb.isOn = true;
        mainBulb.Done();
        bulb1.Done();
        bulb2.Done();
        bulb3.Done();
        bulb4.Done();
        bulb5.Done();
        bulb6.Done();
        bulb7.Done();
        bulb8.Done();
        bulb9.Done();
        bulb10.Done();
        bulb11.Done();
        bulb12.Done();

        // The bare catch swallows any exception from the unlock, including one from an unassigned
        // unlocker, so the puzzle still counts as finished and the steps above are not undone.
        try
        {
            unlocker.UnlockAchivementValue(57);
        }
        catch
        {
            print("cant find achievement unlocker");
        }

    }

}
