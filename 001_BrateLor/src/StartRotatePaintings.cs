using UnityEngine;

public class StartRotatePaintings : MonoBehaviour
{
	public SpinPainting[] rs;			//get reference to rotate check
	
	// Use this for initialization
	void Start ()
	{
	}
	
	void OnTriggerEnter(Collider col)		//when the player enters the box trigger
	{
		if(col.name == "Player")			//check if the player enter the trigger
		{
			foreach(SpinPainting r in rs)	//loop through all the rotate scripts
			{
				r.enabled = true;			//enable all rotation
				r.Spin();
				r.GetComponent<AudioSource>().Play();
			}
			
			gameObject.SetActive(false);	//disable trigger
		}
	}
}
