/*
 * Makes the object pulse endlessly by chaining two iTween scale tweens, each naming the other as
 * its oncomplete callback.
 */
using UnityEngine;

public class Breathe : MonoBehaviour {
	
	
	
	Vector3 v = new Vector3();
	
	public float time = 4.0f;
	
	// Use this for initialization
	void Start ()
	{
		
		// Both targets are offsets from this captured start scale, not from the current scale, so
		// the pulse never drifts. A scale of 1 goes 1 to 1.2, then to 0.8, then back to 1.2.
		v = gameObject.transform.localScale;
		
		ScaleUp();
	}
	
	
	void ScaleUp()
	{
		float x = v.x;
		float y = v.y;
		float z = v.z;
		
		
		Vector3 u = new Vector3 (x + 0.2f, y + 0.2f, z + 0.2f);
		
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", u, "time", time, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "ScaleDown", "onCompleteTarget", gameObject));
		
	}
	
	void ScaleDown()
	{
		float x = v.x;
		float y = v.y;
		float z = v.z;
		
		
		Vector3 u = new Vector3 (x-0.2f, y-0.2f, z-0.2f);
		
		// The downward tween covers 0.4 in the same time as the first 0.2 upward step, so it moves
		// twice as fast.
		iTween.ScaleTo (gameObject, iTween.Hash ("scale", u, "time", time, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "ScaleUp", "onCompleteTarget", gameObject));
		
	}
	
	
}
