/*
 * Turns the room light switch off at random intervals while the room stays closed. Once
 * shouldBegin is set, FixedUpdate counts down a random 60 to 120 second timer, but only while the
 * switch is on and GlobalVariables.RoomAOpen is false. At zero it calls TurnOffLights and rolls a
 * new delay, and once the room opens it destroys its own GameObject.
 */
using System;
using UnityEngine;

public class I2LightSwitchTimer : MonoBehaviour
{

    public LightSwitchOnOff ls;

    public GlobalVariables gv;

    public bool shouldBegin;

    public float timer;
    public float timerBottomEnd = 60;
    public float timerHighEnd = 120;

    void Start()
    {

        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();

        if (ls == null)
        {

                try
                {
                    ls = GameObject.Find("Room A light Switch").GetComponent<LightSwitchOnOff>();

                }
                catch
                {
                    print("cant find the light switch to mess with people");
                }
        }

        timer = UnityEngine.Random.Range(timerBottomEnd, timerHighEnd);
    }

   void FixedUpdate()
    {


        //begin the timer to turn off the light
        if (shouldBegin == true)
        {

            if (ls.isOn == true)
            {
                if (gv.RoomAOpen == false)
                {
                    //start
                    if (timer <= 0)
                    {

                        //turn off light
                        ls.TurnOffLights();

                        //reset variable
                        timer = UnityEngine.Random.Range(timerBottomEnd, timerHighEnd);




                    }
                    else
                    {
                        // Counting pauses while the light is off, so only lit time counts toward
                        // the delay. For example, with 0.01 s left and a 0.02 s step, the timer
                        // drops to -0.01 and the switch fires on the following step.
                        timer -= Time.fixedDeltaTime;
                    }
                }
                else
                {
                    Destroy(gameObject);
                }
            }




        }


    }


}
