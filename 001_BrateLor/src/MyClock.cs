/*
 * Loops a clock clip. While the player is within 5 units, it gives the clip a new random pitch
 * between 0.95 and 1.05 about once a second. Farther away, the timer pauses.
 */
using UnityEngine;

public class MyClock : MonoBehaviour {
	public AudioSource source;
	public AudioClip clip;
	public GameObject player;

	public float timer = 1;

	void Start () {
		player = GameObject.FindGameObjectWithTag ("Player");
		source = gameObject.GetComponent<AudioSource> ();
		source.clip = clip;
		source.loop = true;
		source.Play ();
	}

	void FixedUpdate () {
		if (Vector3.Distance (gameObject.transform.position, player.transform.position) < 5f) {
			if (timer <= 0) {
				source.pitch = Random.Range (0.95f, 1.05f);
				timer = 1f;
			} else {
				timer -= Time.fixedDeltaTime;
			}
		}
	}
}
