using UnityEngine;

public class OpenDoorTimer : MonoBehaviour 
{
	public bool started = false;				//has timer started
	public EndDoor ed;							//get end door reference

	public float timer = 200f;					//timer defaults to 200 seconds

	// Use this for initialization
	void Start () 
	{
	}
	
	void FixedUpdate()							//fixed update since time based stuff
	{
		if(started)								//has timer started
		{
			if(timer <= 0f)						//if time is up
			{
				ed.roomHasPuzzle = false;		//set room has puzzle to false
			}
			else								//time is not up
			{
				timer -= Time.fixedDeltaTime;	//tick down the timer
			}
		}
	}
}
