/*
 * Counts down a TV timer and, when it expires, destroys the ten objects named Screen 1 to Screen
 * 10 and records completion in PlayerPrefs; on a saved game, Load restores the started and
 * finished states from PlayerPrefs.
 */
using UnityEngine;

public class I2TVTimerRemover : MonoBehaviour
{
	/// <summary>
	/// Seconds before the screens are removed; the countdown runs only while started is true.
	/// </summary>
	public float timer = 605f;
	public bool started = false;

	void Start()
	{
		if (PlayerPrefs.GetInt ("INITIATE_HAS_SAVED_GAME") == 1) {
			Load ();
		}
	}

	void FixedUpdate()
	{
		if (started == true) {
			if (timer <= 0) {
				try {
					Destroy(GameObject.Find("Screen 1"));
					Destroy(GameObject.Find("Screen 2"));
					Destroy(GameObject.Find("Screen 3"));
					Destroy(GameObject.Find("Screen 4"));
					Destroy(GameObject.Find("Screen 5"));
					Destroy(GameObject.Find("Screen 6"));
					Destroy(GameObject.Find("Screen 7"));
					Destroy(GameObject.Find("Screen 8"));
					Destroy(GameObject.Find("Screen 9"));
					Destroy(GameObject.Find("Screen 10"));
					}
				catch{
					print("no tv's found");
				}
				started = false;
				// The saved flag lets Load remove the screens at once on later runs.
				PlayerPrefs.SetInt ("INITIATE_TV_TIMER_FINISHED", 1);
			} else {
				timer = timer - Time.fixedDeltaTime;
			}
		}
	}

	public void Load(){
		if(PlayerPrefs.GetInt ("INITIATE_TV_TIMER_STARTED") == 1){
			started = true;
		}
		if(PlayerPrefs.GetInt ("INITIATE_TV_TIMER_FINISHED") == 1){
			try {
				Destroy(GameObject.Find("Screen 1"));
				Destroy(GameObject.Find("Screen 2"));
				Destroy(GameObject.Find("Screen 3"));
				Destroy(GameObject.Find("Screen 4"));
				Destroy(GameObject.Find("Screen 5"));
				Destroy(GameObject.Find("Screen 6"));
				Destroy(GameObject.Find("Screen 7"));
				Destroy(GameObject.Find("Screen 8"));
				Destroy(GameObject.Find("Screen 9"));
				Destroy(GameObject.Find("Screen 10"));
			}
			catch{
				print("no tv's found");
			}
			try{
				// On a finished save, the remover itself and the TV Sound object are also
				// destroyed, since nothing is left to count down.
				Destroy(this.gameObject);
			}
			catch{
				print("cant destroy tv timer remover");
			}
			try{
				Destroy(GameObject.Find("TV Sound"));
			}
			catch{
				print("cant find tv noise audio source");
			}
		}
	}
}
