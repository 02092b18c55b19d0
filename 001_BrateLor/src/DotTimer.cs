/*
 * Cycles three dot images every startTimer seconds, showing one dot, then two, then three, then
 * none, as counter steps from 1 to 4.
 */
using UnityEngine;
using UnityEngine.UI;

public class DotTimer : MonoBehaviour {

	public float timer;
	public float startTimer;	
	public Image dot1;
	public Image dot2;
	public Image dot3;
	public int counter = 1;
	
	void Start () {
		dot1.enabled = false;
		dot2.enabled = false;
		dot3.enabled = false;
		timer = startTimer;
	}
	
	
	void FixedUpdate () {
		if(timer <= 0) {
			// A counter outside 1–4 matches no case, so the dots stop changing while the timer
			// keeps resetting.
			switch(counter) {
				case 1:
					dot1.enabled = true;
					dot2.enabled = false;
					dot3.enabled = false;
					counter++;
					break;
				case 2:
					dot1.enabled = true;
					dot2.enabled = true;
					dot3.enabled = false;
					counter++;					
					break;
				case 3:
					dot1.enabled = true;
					dot2.enabled = true;
					dot3.enabled = true;
					counter++;					
					break;
				case 4:
					dot1.enabled = false;
					dot2.enabled = false;
					dot3.enabled = false;
					counter = 1;					
					break;
				default:
					break;	
			}			
			
			timer = startTimer;
		}
		else {
			timer -= Time.fixedDeltaTime;
		}
	}
}
