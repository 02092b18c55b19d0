using UnityEngine;

public class PlayCupboardAnimation : MonoBehaviour 
{
	public Animator anim;										//get reference to animation

	// Use this for initialization
	void Start () 
	{
		
	}
	
	void OnTriggerEnter(Collider col)							//when player hits box trigger
	{
		if(col.name == "Player")
		{
			anim.SetBool("Fall", true);							//play anim
			gameObject.SetActive(false);						//disable box trigger
		}
	}
}
