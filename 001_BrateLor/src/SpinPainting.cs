/*
 * Spins the object about z for stopTimer seconds after Spin is called, playing its AudioSource
 * meanwhile; FixedUpdate starts the looping rotation once and counts the timer down.
 */
using UnityEngine;

public class SpinPainting : MonoBehaviour
{
	public bool soundPlayed = false;
	public bool spinStarted = false;
	public float time = 1f;
	public bool clockwise = true;
	public float stopTimer = 6f;

	// Use this for initialization
	void Start ()
	{

	}
	
	void FixedUpdate()
	{
		if(spinStarted == true)
		{
			if(soundPlayed == false)
			{
				gameObject.GetComponent<AudioSource>().Play();
				soundPlayed = true;
				// A z of 1.0 is one full turn per time seconds, looped.
				iTween.RotateBy(gameObject, iTween.Hash("z", 1.0f, "easetype", "linear", "looptype", iTween.LoopType.loop, "time", time));	//spin check rotation forever
			}

			// stopTimer and soundPlayed are not reset, so a second Spin call stops on the next
			// tick without spinning again.
			if(stopTimer <= 0)
			{
				spinStarted = false;
				gameObject.GetComponent<AudioSource>().Stop();
				iTween.RotateBy(gameObject, iTween.Hash("z", 0.0f, "easetype", "linear", "looptype", iTween.LoopType.loop, "time", 0f));	//stop the spin
			}
			else
			{
				stopTimer -= Time.fixedDeltaTime;
			}
		}
	}
	
	public void Spin ()
	{
		spinStarted = true;
	}
}
