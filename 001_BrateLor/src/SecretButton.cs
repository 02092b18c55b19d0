using UnityEngine;

public class SecretButton : MonoBehaviour
{
	public bool notDone = true;						//is this complete
	
	private int count = 0;							//count for key
	public AudioSource sound;						//get reference for audio source, when achievement is unlocked
	// Use this for initialization
	void Start ()
	{
		PlayerPrefs.DeleteKey("INITIATE_SECRET_BUTTON");	//delete key for saved games, default to locked
	}
	
	public void ButtonClicked()						//when button is clicked
	{
		if(notDone == true)							//if not done
		{
			if(count >= 9)							//if count is 9
			{
				PlayerPrefs.SetInt("INITIATE_SECRET_BUTTON", 1);	//set secret button to 1
				
				if(sound != null)					//if audio source is not null
				{
					sound.Play();					//play audio source
				}
				
				notDone = false;					//not done is not true
			}
			else									//count is not 9
			{
				count++;							//increas count
			}
		}
	}
}
