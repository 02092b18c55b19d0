using UnityEngine;

public class ShowMonsterTimer : MonoBehaviour
{
	public AudioSource roar;												//get reference to roar sound
	public GameObject monster;												//get reference to monster, the group of mesh, rig, etc..., to hide / show
	public Animator monsterAnim;											//get monster animator, to stop animation if playing
	
	public GameObject ceilingLightOn;										//reference to overhead light on
	public GameObject ceilingLightOff;										//reference to overhead light off
	
	public GameObject hallLampOn;											//reference to hallway lamp on
	public GameObject hallLampOff;											//reference to hallway lamp off
	
	public GameObject roomALightOn;											//reference to room a overhead light on
	public GameObject roomALightOff;										//reference to room a overhead light off

	public bool started = false;											//has timer started
	public bool afterStarted = false;										//has interval timer for light start
	public DoorOpenClose doc;												//reference to the door script

	public float timer = 1f;												//timer to make monster dissapear
	public float afterTimer = 3f;											//timer to show overhead lights
	
	// Use this for initialization
	void Start ()
	{
		roomALightOn.SetActive(false);										//disable room a overhead light on
		roomALightOff.SetActive(true);										//enable room a overhead light off
	}
	
	void FixedUpdate()														//fixed update for timer
	{
		if(started == true)													//is timer started
		{
			if(timer <= 0f)													//if the timer is zero
			{
				monster.SetActive(false);									//disable monster
				ceilingLightOn.SetActive(false);							//disable overhead on light
				ceilingLightOff.SetActive(true);							//enable overhead off light
				hallLampOn.SetActive(false);								//disable hallway lamp on
				hallLampOff.SetActive(true);								//enable hallway lamp off
				
				afterStarted = true;										//start the after timer
				started = false;											//set to not started
			}
			else															//otherwise
			{
				if(!roar.isPlaying)											//check if sound is playing
				{
					roar.Play();											//play sound
				}
				timer -= Time.fixedDeltaTime;								//tick the timer
			}
		}
		
		if(afterStarted == true)											//if the timer has started
		{
			if(afterTimer <= 0f)											//if the timer is zero
			{
				ceilingLightOn.SetActive(false);							//disable overhead on light
				ceilingLightOff.SetActive(true);							//enable overhead off light
				hallLampOn.SetActive(true);									//enable hallway lamp on
				hallLampOff.SetActive(false);								//disable hallway lamp off
				
				roomALightOff.SetActive(false);								//disable room a overhead light off
				roomALightOn.SetActive(true);								//enable room a overhead light on
				
				doc.isLocked = false;										//unlock door
				doc.source.clip = doc.openSound;							//set audio source for door opening
				
				if(!doc.source.isPlaying)									//if sound isn't playing
				{
					doc.source.Play();										//play sound
					doc.gameObject.GetComponent<Animator>().SetBool("DoorOpen", true);	//set door open to true, play anim
				}																

				doc.enabled = false;									//disable the door script, so you can no longer do anything with it
				afterStarted = false;									//is no longer started
			}
			else														//otherwise
			{
				afterTimer -= Time.fixedDeltaTime;						//tick the timer
			}
		}		
	}
}
