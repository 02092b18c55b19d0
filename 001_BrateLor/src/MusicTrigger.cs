using UnityEngine;

public class MusicTrigger : MonoBehaviour 
{
	public int musicChoice = 1;									//which music to play

	// Use this for initialization
	void Start () 
	{
		
	}
	
	void OnTriggerEnter(Collider col)							//if player hits this trigger
	{
		if(col.name == "Player")
		{
			if(!GameObject.Find("Music " + musicChoice).GetComponent<AudioSource>().isPlaying)	//if the music isn't playing
			{
				GameObject.Find("Music " + musicChoice).GetComponent<AudioSource>().Play();		//play the music
			}
																	
			gameObject.SetActive(false);			//disable trigger
		}
	}
}
