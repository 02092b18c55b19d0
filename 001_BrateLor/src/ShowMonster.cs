using UnityEngine;

public class ShowMonster : MonoBehaviour
{			
	public GameObject monsterStartLocation;						//reference top monster start location
	public GameObject monsterEndLocation;						//reference top monster end location
	public GameObject monster;									//get reference to monster group; 8, to make hide/show easy
	public Animator monsterAnim;								//get reference to monster's animator	

	public AudioSource jumpScare;								//get reference to jumpscare sound, play once
	
	public GameObject ceilingLightOn;							//reference to overhead light on
	public GameObject ceilingLightOff;							//reference to overhead light off
	
	public GameObject hallLampOn;								//reference to hallway lamp on
	public GameObject hallLampOff;								//reference to hallway lamp off
	
	public ShowMonsterTimer smt;								//reference to script with roar sound
	
	public float monsterMoveTime = 1f;							//how long to move monster
	
	// Use this for initialization
	void Start ()
	{
		monster.SetActive(false);								//make sure monster is disabled
		ceilingLightOn.SetActive(false);						//make sure on light is disabled
		ceilingLightOff.SetActive(true);						//make sure off light is enabled
		hallLampOn.SetActive(false);							//make sure on light is disabled
		hallLampOff.SetActive(true);							//make sure off light is enabled
	}
	
	void OnTriggerEnter (Collider col)							//when the player eneters the box trigger
	{
		if(col.name == "Player")								//make sure the player triggered it
		{
			smt.started = true;									//enable timer script to hide monster and warp player
			monster.SetActive(true);							//enable monster
			monsterAnim.SetInteger("moving", 8);				//perform roar animation
			jumpScare.Play();									//play sound to coincide with animation/roar
			ceilingLightOn.SetActive(true);						//enable on light
			ceilingLightOff.SetActive(false);					//disable off light
			gameObject.SetActive(false);						//disable trigger; hides trigger
		}
	}
}
