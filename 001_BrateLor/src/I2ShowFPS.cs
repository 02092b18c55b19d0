/*
 * Logs a smoothed frame time and frame rate every frame; each frame moves the average 10% toward
 * the latest delta.
 */
using UnityEngine;

public class I2ShowFPS : MonoBehaviour
{
	private float deltaTime = 0.0f;



	void Update()
	{
		deltaTime += (Time.deltaTime - deltaTime) * 0.1f; // gets rid of flickering
		float msec = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
		print(text);
	}

} // showFPS.cs
