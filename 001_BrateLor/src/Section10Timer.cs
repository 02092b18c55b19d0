using UnityEngine;

public class Section10Timer : MonoBehaviour
{
	public bool part1 = false;						//is part 1 done
	public bool part2 = false;						//is part 2 done
	public bool part3 = false;						//is part 3 done
	public DoorOpenClose doc;						//get door open/close script reference
	
	public float timer1 = 70f;						//time to auto open door
	public float timer2;							//time to play sound, replace by below
	public float timer3 = 70f;						//reset timer, hide game object
	
	public AudioSource sound1;						//get reference to first along the hallway sound
	public GameObject g;							//get reference to object to show monster
	// Use this for initialization
	void Start ()
	{
		timer2 = Random.Range(10,25);				//this one will repeat a few times
		g.SetActive(false);							//make sure it's hidden
	}
	
	// Update is called once per frame
	void FixedUpdate ()							//can't use update, need to use fixed update
	{
		if(part1 == false)							//if part one hasn't run
		{
			if(timer1 <= 0f)						//if timer is zero
			{
				doc.shakeTimer = 7f;				//shake door
				doc.crazyShake = true;				//start crazy shake
				part1 = true;						//is done
			}
			else									//timer is not 0
			{
				timer1 -= Time.fixedDeltaTime;		//keep ticking timer
			}
		}
		
		if(part2 == false)							//if part two hasn't run
		{
			if(timer2 <= 0f)						//if timer is zero
			{
				sound1.Play();						//play sound
				timer2 = Random.Range(10,25);		//recalulate timer
			}
			else									//timer is not 0
			{
				timer2 -= Time.fixedDeltaTime;		//keep ticking timer
			}
		}
		
		if (part3 == false)							//if part three hasn't run
		{
			if(timer3 <= 0f)						//if timer is zero
			{
				g.SetActive(true);					//show monster
				part3 = true;						//is done
			}
			else									//timer is not 0
			{
				timer3 -= Time.fixedDeltaTime;		//keep ticking timer
			}
		}
	}
}
