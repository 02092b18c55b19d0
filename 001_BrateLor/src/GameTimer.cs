/*
 * Adds up elapsed fixed-step seconds. TestGameFinishTime is true while the total is at most 7200
 * seconds, which is two hours.
 */
using UnityEngine;

public class GameTimer : MonoBehaviour {
	
	public float timer;	
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		timer += Time.fixedDeltaTime;
	}
	
	public float GetGameTime () {
		return timer;
	}
	
	public bool TestGameFinishTime () {
		if(timer <= 7200)
			return true;
		else 
			return false;
	}
	
	
}
