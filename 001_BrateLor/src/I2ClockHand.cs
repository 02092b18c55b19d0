/*
 * StartTimer spins the hand object a full turn about z over ten seconds using iTween. Meanwhile a
 * ten-second countdown runs in FixedUpdate and clears timerStarted when it reaches zero.
 */
using UnityEngine;

public class I2ClockHand : MonoBehaviour 
{
	public GameObject hand;
	public float timer = 10;
	public bool timerStarted;
	public Transform originalPos;

	void Start () 
	{
		originalPos = gameObject.transform;
	}

	void FixedUpdate()
	{
		if(timerStarted)
		{
			if(timer <= 0)
			{
				timerStarted = false;
			}
			else
			{
				timer -= Time.fixedDeltaTime;
			}

		}
	}

	public void StartTimer()
	{
		gameObject.transform.position = originalPos.position;
		timer = 10;
		timerStarted = true;
		iTween.RotateBy (hand, iTween.Hash ("z", 1f, "time", 10f, "easetype", "linear"));
	}
}
