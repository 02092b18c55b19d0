/*
 * Turns the camera toward the player while the player is within 8 units, and plays the move sound
 * only while the player's position changes between frames.
 */
using UnityEngine;

public class SecurityCamera : MonoBehaviour {

	public AudioSource moveSound;
	public GameObject player;
	public Vector3 oldPos;

	// Use this for initialization
	void Start () {
		player = GameObject.Find("Player");
	}
	
	// Update is called once per frame
	void Update () {
		// Any exception in the body, such as one from a missing player, is swallowed, so tracking
		// simply stops for that frame.
		try {
			if(Vector3.Distance(gameObject.transform.position,player.transform.position) < 8){
				gameObject.transform.LookAt(player.transform);
				if(oldPos != player.transform.position){
					if(!moveSound.isPlaying) moveSound.Play();
				} else {
					moveSound.Stop();
				}
				oldPos = player.transform.position;
			}
		} catch {

		}
	}
}
