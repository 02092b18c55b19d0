/*
 * After timer seconds, the attached Light dims by 0.5 intensity per second; from 1.0 with the
 * default 2 s, it reaches zero about 4 s in.
 */
using UnityEngine;

public class I2FadeOutLight : MonoBehaviour {

    public float timer = 2.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        if (timer <= 0)
        {
            this.gameObject.GetComponent<Light>().intensity -= 0.5f * Time.fixedDeltaTime;
        }
        else
        {
            timer -= Time.fixedDeltaTime;
        }
    }
}
