using UnityEngine;

public class SaveTimer : MonoBehaviour
{
	public bool started = false;						//is timer going
	
	public GameObject savingCircle;						//get reference to saving circle
	
	public float timer = 5f;							//set timer to five seconds

	// Use this for initialization
	void Start ()
	{
		savingCircle.SetActive(false);					//disable saving icon
	}
	
	void FixedUpdate()									//fixed update since using timer
	{
		if(started == true)								//has timer started
		{
			if(timer <= 0f)								//if timer is done
			{
				savingCircle.SetActive(false);			//hide saving icon
				timer = 5f;								//reset timer
				started = false;						//set started to false
			}
			else										//otherwise, still going
			{
				savingCircle.SetActive(true);			//show saving icon
				timer -= Time.fixedDeltaTime;			//keep counting
			}
		}
	}
	
	public void ShowSavingIcon()						//show save icon function
	{
		started = true;									//set to true
	}
}
