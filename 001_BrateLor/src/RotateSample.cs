/*
 * Spins the object four full turns every 2 seconds in a loop. After stopTimer seconds (20 by
 * default) it stops the audio and issues a zero rotation on every fixed step.
 */
using UnityEngine;

public class RotateSample : MonoBehaviour {

	public float time;
	public bool clockwise = true;

	public float stopTimer = 20;

	// Use this for initialization
	void Start () {
		iTween.RotateBy (this.gameObject, iTween.Hash ("z", 4f, "easetype", "linear", "looptype", iTween.LoopType.loop, "time", 2f));
	}
	
	void FixedUpdate () {
		if (stopTimer <= 0) {

			this.gameObject.GetComponent<AudioSource> ().Stop ();
			iTween.RotateBy (this.gameObject, iTween.Hash ("z", 0f, "easetype", "linear", "looptype", iTween.LoopType.loop, "time", 0.0f));
		} 
		else{
			stopTimer -= Time.fixedDeltaTime;
		}

	}
}
