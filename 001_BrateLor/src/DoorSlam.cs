/*
 * Runs a door-slam scare. SlamDoor swaps both lamps to their off models, plays the slam animation,
 * music and sound, and starts a countdown that FixedUpdate runs down in fixed steps. Below 12
 * seconds the camera shake starts once, and at zero the door is unlocked through doc and plays its
 * opening animation and sound.
 */
using UnityEngine;

public class DoorSlam : MonoBehaviour {

	public GameObject lamp1On;
	public GameObject lamp1Off;
	public GameObject lamp2On;
	public GameObject lamp2Off;
	public DoorOpenClose doc;
	public AudioSource sound;
	public bool timerStart;
	public float timer = 60;	
	public bool shake;

	void Start () {
		// The off models stay hidden until SlamDoor swaps them in.
		lamp1Off.SetActive(false);
		lamp2Off.SetActive(false);
	}
	
	void FixedUpdate () {
		if(timerStart) {
			if(timer <= 0) {
				doc.enabled = true;
				doc.isLocked = false;
				doc.source.clip = doc.openSound;
				doc.source.Play();
				doc.anim.SetBool("Slam",false);
				doc.anim.SetBool("Open",true);
				// Clearing timerStart stops the countdown, so the door opens only once.
				timerStart = false;	
			}
			else if(timer < 12) {
				if(!shake) {
					try {
						GameObject.Find("FPSCamera").GetComponent<I2CameraShakeController>().hasStarted = true;
					}
					catch {
						
					}
					shake = true;					
				}
				timer -= Time.fixedDeltaTime;
			}
			else {
				timer -= Time.fixedDeltaTime;
			}
		}
	}
	
	public void SlamDoor () {
		lamp1Off.SetActive(true);
		lamp1On.SetActive(false);
		lamp2Off.SetActive(true);
		lamp2On.SetActive(false);		
		doc.anim.SetBool("Slam",true);
		GameObject.Find("Music 3").GetComponent<AudioSource>().Play();
		sound.Play();
		timerStart = true;		
	}
}
