using UnityEngine;

public class MonsterPathA : MonoBehaviour
{
	
	public AudioSource walkSound;							//audio for walk
	public AudioSource roarSound;							//audio for roar
	public GameObject monster;								//get reference to monster
	
	public bool startedMonsterMove = false;					//has started move
	public bool startedRoar = false;						//has started roar
	public bool startedMonsterMoveToEnd = false;			//has started the final move to end of movment
	
	public bool isPartA = false;							//for set up of scene, part of monster move
	public GameObject monsterWalkToPosition1;				//empty game object as reference point to move monster at or approx end of part A
	public bool isPartB = false;							//for set up of scene, part of monster move
	public bool isPartC = false;							//for set up of scene, part of monster move
	public GameObject monsterWalkToPosition2;				//empty game object as reference point to move monster at or approx end of part C
	public bool isPartD = false;							//for set up of scene, part of monster move
	
	public bool isDone = false;								//is monster in final position

	public bool doorOpen = false;							//this is to let timer know that door stuff is done
	public EndDoor ed;										//get reference to end door
	
	public float walkToPositionTimeA = 10;					//how long to get to end of part a
	public float walkToPositionTimeB = 5f;					//how long to get to end of part b
	public float walkToPositionTimeC = 10f;					//how long to get to end of part c, this is the last move and needs to sync with door opening
	public float walkToPositionTimeD = 0.6f;				//how long to get to end of part d
	
	public bool started = true;								//started yet?
	
	// Use this for initialization
	void Start ()
	{
		isPartC = true;																//start at part c
		monster.GetComponent<Animator>().SetInteger("moving", 2);
		roarSound.Play();															//play sound			
	}
	
	// Use this for fixedupdate for timers, etc..
	void FixedUpdate ()
	{
		if(started == true && isPartC == true)
		{
			
			if(walkToPositionTimeC <= 0f)
			{
				isDone = true;
			}
			else
			{
				if(startedMonsterMoveToEnd == false)
				{
					MoveToEnd();
					startedMonsterMoveToEnd = true;
				}
				
				walkToPositionTimeC -= Time.fixedDeltaTime;
			}

		}
	}
	
	public void DoRoar()
	{
		walkSound.Stop();															//stop footstep
		monster.GetComponent<Animator>().SetInteger("moving", 8);
	}
	
	public void MoveToEnd ()
	{
		monster.GetComponent<Animator>().SetInteger("moving", 2);
		walkSound.Play();															//play footstep
		//movement function, move monster to new location
		iTween.MoveTo(monster, iTween.Hash("position", monsterWalkToPosition2.transform.position, 
		"time", walkToPositionTimeC, "easetype", iTween.EaseType.easeInOutSine));
		//rotate monster, the hide and destroy gameobject
		iTween.RotateTo(monster, iTween.Hash("rotation", monsterWalkToPosition2.transform.rotation.eulerAngles, 
		"time", walkToPositionTimeC, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "Remove", "onCompleteTarget", this.gameObject));	//rotate monster, move to square
	
	}
	
	public void Remove()														//remove monster to prepare for animate door open
	{
		monster.SetActive(false);												//hide monster
	}
}
