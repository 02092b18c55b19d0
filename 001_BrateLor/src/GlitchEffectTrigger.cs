/*
 * On player entry, sets the glitch strength and starts GlitchTimer's second channel with no delay
 * and a burst lasting time seconds.
 */
using UnityEngine;

public class GlitchEffectTrigger : MonoBehaviour {
	
	public GlitchTimer glitchTime;
	public float time = 10;
	public float glitchAmount = .2f;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.name == "Player") {
			print("HIT");
			glitchTime.glitch.Glitch = glitchAmount;
			glitchTime.internalStartTime2 = 0;
			glitchTime.onTimer2 = time;
			glitchTime.started2 = true;
		}
	}
}
