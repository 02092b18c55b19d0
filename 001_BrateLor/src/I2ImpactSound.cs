using UnityEngine;

public class I2ImpactSound : MonoBehaviour
{
	public AudioClip impactSound;
	public AudioSource source;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	void OnCollisionEnter (Collision info)
	{
		// Get the collision's strength
		if (info.relativeVelocity.magnitude > 3)
		{
			source.pitch = Random.Range (0.96f, 1.04f);
			source.PlayOneShot (impactSound, 0.8f);
		}
	}
}
