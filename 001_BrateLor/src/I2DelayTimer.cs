/*
 * Once timerStarted is set, counts timer down by the fixed step, then makes the object named Fade
 * Panel fade at amount 0.1 and stops.
 */
using UnityEngine;

public class I2DelayTimer : MonoBehaviour {
	
	public bool timerStarted;
	public float timer = 4f;
	
	void Start () {
	
	}

	void FixedUpdate () {
		if(timerStarted)
		{
			if(timer <= 0)
			{
				GameObject.Find("Fade Panel").GetComponent<FadeInOut>().demoFade = true;
				GameObject.Find("Fade Panel").GetComponent<FadeInOut>().fadeAmount = 0.1f;
				timerStarted = false;
			}
			else
				timer -= Time.fixedDeltaTime;
		}
	}
}
