/*
 * Keeps the door open until an object named Player enters the trigger, which then closes it with a
 * sound and deactivates itself so it fires once.
 */
using UnityEngine;

public class LockPuzzleRoomDoor : MonoBehaviour 
{
	public GameObject deathTrigger;
	public DoorOpenClose doc;
	public Animator doorAnim;
	public AudioSource sound;
	
	void Awake ()
	{
		doorAnim.SetBool("DoorOpen",true);
	}
	void Start () 
	{
		doorAnim.SetBool("DoorOpen",true);
	}

	void OnTriggerEnter (Collider col)
	{
		if(col.name == "Player")
		{
			sound.Play();
			doorAnim.SetBool("DoorOpen",false);
			gameObject.SetActive(false);
		}
	}
}
