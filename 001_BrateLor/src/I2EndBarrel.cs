/*
 * After timer seconds, plays the explosion sound and spawns the explosion prefab at the deck and
 * node positions once. After timer2 more seconds it sets shouldShow on the object named Camera
 * Greenlight. With the defaults that is 9 s and then 10 s.
 */
using UnityEngine;

public class I2EndBarrel : MonoBehaviour {

	public float timer = 9f;
	public float timer2 = 1f;
	
	public GameObject explosion;
	public GameObject explosionNode;
	public GameObject explosionDeck;
	public bool doneOnce;
	
	public AudioSource explosionSound;
	
	void Start ()
	{
	
	}
	
	void FixedUpdate ()
	{
		if(timer <= 0)
		{
			// doneOnce keeps the explosions from spawning again on later steps, since timer stays
			// at or below zero.
			if(doneOnce == false)
			{
				explosionSound.Play();
				Instantiate(explosion, explosionDeck.transform.position, Quaternion.identity);
				Instantiate(explosion, explosionNode.transform.position, Quaternion.identity);
				doneOnce = true;
			}
			if(timer2 <= 0)
			{
				// Runs again on every fixed step from then on.
				GameObject.Find("Camera Greenlight").GetComponent<ShowGreenlight>().shouldShow = true;
			}
			else
				timer2 -= Time.fixedDeltaTime;
		}
		else
			timer -= Time.fixedDeltaTime;
	
	}
}
