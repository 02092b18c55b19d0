/*
 * The player entering sets the flashlight Animator's Flicker bool, then deactivates this zone so
 * it fires once.
 */
using UnityEngine;
using UnityEngine.UI;

public class FlashlightFlicker : MonoBehaviour
{
	public Animator flashlight;

	// Use this for initialization
	void Start()
	{
		
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.name == "Player")
		{
			flashlight.SetBool("Flicker", true);
			gameObject.SetActive(false);
		}
	}
}
