using UnityEngine;

public class LightSwitchTimer : MonoBehaviour {

    public LightSwitchOnOff ls;
    public GlobalVariables gv;
    public bool shouldBegin;
    public float timer = 0.0f;
    public float timerBottomEnd = 60.0f; //timer range which randomly generates the length before the light turns off
    public float timerHighEnd = 120.0f; //timer range which randomly generates the length before the light turns off

    void Start () 
    {
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        if (ls == null)
        {
            try //find the light switch to... play around with
            {
                ls = GameObject.Find("Room A light Switch").GetComponent<LightSwitchOnOff>();
            }
            catch
            {
                print("cant find the light switch to mess with people");
            }
        }
        timer = Random.Range(timerBottomEnd, timerHighEnd); //generates the timer range.
	}

    void FixedUpdate()
    {
        if(shouldBegin == true && ls.isOn == true)
        {
            if(gv.RoomAOpen == false)//if room is closed
            {
               if(timer <= 0) //if the timer is empty the light terms off and the timer is refilled
               {
                   ls.TurnOffLights();
                   timer = Random.Range(timerBottomEnd, timerHighEnd);
               }
               else
               {
                    timer -= Time.fixedDeltaTime;//timer counts down
               }
            }
            else
            {
                Destroy(gameObject);//if the room is open the timer object is destroyed
            }
        }
    }
}
