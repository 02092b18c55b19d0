/*
 * Prints a smoothed frame time and frame rate every frame, using a moving average that gives the
 * newest frame a weight of 0.1.
 */
using UnityEngine;

public class ShowFPS : MonoBehaviour {

	float deltaTime = 0.0f;

	void Update () {
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);		
		print(text); 
	}

}
