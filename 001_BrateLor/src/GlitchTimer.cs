/*
 * Runs two independent glitch channels in fixed steps. Once started, each channel counts down its
 * delay, enables its filter for its on time, then disables it and reloads the delay. It stops
 * after one burst unless repeat is set. The second channel also plays glitchSound during its
 * burst.
 */
using UnityEngine;

public class GlitchTimer : MonoBehaviour {
	
	public AudioSource glitchSound;
	public CameraFilterPack_FX_Glitch1 glitch;
	public CameraFilterPack_Real_VHS glitch2;
	public float internalStartTime, startTime = 500, onTimer = 1.5f;
	public bool started;	
	
	public float internalStartTime2, startTime2 = 300, onTimer2 = .2f;
	public bool started2;
	
	public int count;
	public bool repeat;
	// Use this for initialization
	void Start () {
		internalStartTime = startTime;
		internalStartTime2 = startTime2;
	}
	
	void FixedUpdate () {
		
		if(started == true) {
			if(internalStartTime <= 0) {
				if(onTimer <= 0) {
					glitch2.enabled = false;					
					internalStartTime = startTime;
					// After each burst the on time is reset to 0.1 s, so repeated bursts of this
					// channel last 0.1 s rather than the 1.5 s default.
					onTimer = .1f;
					if(repeat == false) 
						started = false;
				}
				else {
					
					glitch2.enabled = true;
					
					onTimer -= Time.fixedDeltaTime;
				}	
			}
			else {
				
				internalStartTime -= Time.fixedDeltaTime;
			}
		}
		
		if(started2 == true) {
			if(internalStartTime2 <= 0) {
				if(onTimer2 <= 0) {
					if(glitchSound != null)
						glitchSound.Stop();
					glitch.enabled = false;					
					internalStartTime2 = startTime2;
					// Likewise, later second-channel bursts last 0.2 s, whatever duration
					// GlitchEffectTrigger had set.
					onTimer2 = .2f;
					if(repeat == false) 
						started2 = false;
					
				}
				else {
					if(glitchSound != null) {
						if(!glitchSound.isPlaying)
							glitchSound.Play();
					}
					glitch.enabled = true;
					
					onTimer2 -= Time.fixedDeltaTime;
				}	
			}
			else {
				
				internalStartTime2 -= Time.fixedDeltaTime;
			}
		}
	}
}
