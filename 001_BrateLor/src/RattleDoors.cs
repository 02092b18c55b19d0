using UnityEngine;

public class RattleDoors : MonoBehaviour
{
	public DoorOpenClose[] doors;												//get reference to doors
	public float time = 4f;														//shake time
	
	// Use this for initialization
	void Start ()
	{
	}
	
	void OnTriggerEnter(Collider col)											//when p[layet enters box trigger
	{
		if(col.name == "Player")												//check it's the player
		{
			foreach(DoorOpenClose doc in doors)									//check for each of the doors
			{
				doc.shakeTimer = time;											//shake for the shake time
				doc.crazyShake = true;											//start crazy shake
			}
			
			gameObject.SetActive(false);										//hide box trigger
		}
	}
}
