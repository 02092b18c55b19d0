/*
 * Once timerStarted is set, waits timer seconds (4 by default) of physics time, then sets demoFade
 * and a fadeAmount of 0.1 on the Fade Panel's FadeInOut, and stops.
 */
using UnityEngine;

public class DelayTimer : MonoBehaviour {
    public bool timerStarted;
    public float timer = 4f;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        if (timerStarted)
        {
            if (timer <= 0f)
            {
                GameObject.Find("Fade Panel").GetComponent<FadeInOut>().demoFade = true;
                GameObject.Find("Fade Panel").GetComponent<FadeInOut>().fadeAmount = 0.1f;
                timerStarted = false;
            }
            else
            {
                timer -= Time.fixedDeltaTime;
            }
        }
	}
}
