/*
 * Controls a light puzzle of six levers and twelve bulbs. Each FlipSwitchLever calls
 * DoChangeOfColor with its lever number, which calls ChangeColor on a fixed group of bulbs. The
 * lever then calls TestComplete, which solves the puzzle once all twelve bulbs report isOn.
 * Solving, or the forced Done path, sets isComplete, marks every bulb on, destroys the six levers'
 * colliders, lights the main bulb, unlocks ls and unlocks achievement 13. counter is kept by the
 * levers, which call Done after enough pulls.
 */
using UnityEngine;

public class FlipButtonController : MonoBehaviour
{

    public LockScript ls;
    /// <summary>
    /// Shared count of off-to-on lever pulls, raised by FlipSwitchLever; a pull that finds it above
    /// 24 calls Done instead.
    /// </summary>
    public int counter = 0;

    public bool isComplete = false;

    public FlipSwitchLever switch1;
    public FlipSwitchLever switch2;
    public FlipSwitchLever switch3;
    public FlipSwitchLever switch4;
    public FlipSwitchLever switch5;
    public FlipSwitchLever switch6;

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



    // Start is called before the first frame update
    void Start()
    {
        
    }

    

    

    public void TestComplete()
    {
        // All twelve bulbs must be on at once; with any one off, nothing changes and the levers
        // keep working.
        if (bulb1.isOn && bulb2.isOn && bulb3.isOn && bulb4.isOn && bulb5.isOn && bulb6.isOn && bulb7.isOn && bulb8.isOn && bulb9.isOn && bulb10.isOn && bulb11.isOn && bulb12.isOn)
        {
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

            // Unity mouse events need a collider, so removing these stops further hover prompts
            // and clicks on the levers.
            Destroy(switch1.gameObject.GetComponent<BoxCollider>());
            Destroy(switch2.gameObject.GetComponent<BoxCollider>());
            Destroy(switch3.gameObject.GetComponent<BoxCollider>());
            Destroy(switch4.gameObject.GetComponent<BoxCollider>());
            Destroy(switch5.gameObject.GetComponent<BoxCollider>());
            Destroy(switch6.gameObject.GetComponent<BoxCollider>());

            mainBulb.isOn = true;
            mainBulb.Done();
            ls.Unlock();

            // The sound and achievement lookups are by scene name and caught, so ls is already
            // unlocked even if Triumph or Unlocker is missing.
            try
            {
                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
            }
            catch
            {
                print("cant find triumph sound");
            }

            try
            {
                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(13);
            }
            catch
            {
                print("Cant find unlocked");
            }
        }
    }
    public void DoChangeOfColor(int _switch)
    {
        // After completion, lever pulls no longer change any bulb.
        if (!isComplete)
        {
            // Each case is the fixed group of bulbs one lever affects; lever 6 changes only bulbs
            // 1, 5 and 8, and numbers outside 1 to 6 change nothing.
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

                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Forced solve: unlike TestComplete, it does not check the bulbs first, also calls Done on
    /// each bulb and plays no triumph sound.
    /// </summary>
    public void Done()
    {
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

        Destroy(switch1.gameObject.GetComponent<BoxCollider>());
        Destroy(switch2.gameObject.GetComponent<BoxCollider>());
        Destroy(switch3.gameObject.GetComponent<BoxCollider>());
        Destroy(switch4.gameObject.GetComponent<BoxCollider>());
        Destroy(switch5.gameObject.GetComponent<BoxCollider>());
        Destroy(switch6.gameObject.GetComponent<BoxCollider>());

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

        ls.Unlock();

        try
        {
            GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(13);
        }
        catch
        {
            print("Cant find unlocked");
        }
    }
}
