/*
 * Entering the zone plays the optional sound, advances and saves the section, fades out and sets
 * started; FixedUpdate then waits timer seconds, moves the player to teleportPoint, fades in and
 * destroys this trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class FallTrigger : MonoBehaviour {
	public AudioSource teleportSound;
	public Globals globals;
	public I2FadeInOut fader;
	public Transform teleportPoint;
	public GameObject player;

	public bool started = false;
	public float timer = 3f;
	public bool doneOnce = false;
	// Use this for initialization
	void Start () {
		
	}
	
	void FixedUpdate () {
		if (started)
		{
			if (timer <= 0f)
			{
				if (!doneOnce)
				{
					player.transform.position = teleportPoint.position;
					doneOnce = true;
				}
				fader.fadeIn = true;
				Destroy(this.gameObject);
			}
			else
			{
				// Counts in fixed steps: at 0.02 s each, the default 3 lasts 150 steps.
				timer -= Time.fixedDeltaTime;
			}
		}
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.name == "Player")
		{
			if (teleportSound != null)
			{
				teleportSound.Play();
			}
			globals.sectionNumber += 1;
			globals.SaveSection();
			fader.fadeOut = true;
			started = true;
		}
	}
}
