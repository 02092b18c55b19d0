/*
 * StartTimer turns the hand one full linear rotation over ten seconds with iTween. FixedUpdate
 * counts the same ten seconds down and clears timerStarted at zero.
 */
using UnityEngine;

public class ClockHand : MonoBehaviour{

	public bool timerStarted;
	public float timer = 10;
	public GameObject hand;

	public Transform originalPos;

	void Start()
	{
		originalPos = this.gameObject.transform;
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
				timer-= Time.fixedDeltaTime;
			}
		}
	}


	public void StartTimer()
	{
		this.gameObject.transform.position = originalPos.position;
		timer = 10;
		timerStarted = true;
		iTween.RotateBy(hand , iTween.Hash("z", 1f, "time", 10f , "easetype" , "linear"));
	}
}
