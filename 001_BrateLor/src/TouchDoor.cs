using UnityEngine;

public class TouchDoor : MonoBehaviour
{
	public DoorOpenClose doc;								//get reference to the door that is going to be touched
	
	public bool doorUsable = true;							//is door usable
	
	// Use this for initialization
	void Start ()
	{
	}
	
	void OnTriggerEnter(Collider col)						//when the player enters the trigger
	{
		if(doorUsable == true && doc != null)				//check door usable and door is not null
		{
			if(col.name == "Player" || col.tag == "Player")	//so the door knowsw it can be touched
			{
				doc.touched = true;							//set touched to true
			}
		}
	}
	
	void OnTriggerExit(Collider col)						//when the player exits the trigger
	{
		if(doorUsable == true && doc != null)				//check door usable and door is not null
		{
			if(col.name == "Player" || col.tag == "Player")	//make sure it's the player
			{
				doc.touched = false;						//set touched to false
			}
		}
	}
}
