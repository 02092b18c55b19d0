/*
 * Destroys its own GameObject once timer seconds (2 by default) of physics time have passed.
 */
using UnityEngine;

public class DestroyAFterSeconds : MonoBehaviour {
    public float timer = 2f;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        if(timer <= 0f)
        {
            Destroy(this.gameObject);
        }
        else
        {
            timer -= Time.fixedDeltaTime;
        }
	}
}
