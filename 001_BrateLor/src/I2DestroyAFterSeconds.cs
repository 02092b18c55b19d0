/*
 * Counts timer down by the fixed step, then destroys its own GameObject.
 */
using UnityEngine;

public class I2DestroyAFterSeconds : MonoBehaviour {

	public float timer = 2f;
	
	void Start () {
	
	}
	
	void FixedUpdate () {
		if(timer <= 0)
		{
			Destroy(this.gameObject);
		}
		else
			timer -= Time.fixedDeltaTime;
	}
}
