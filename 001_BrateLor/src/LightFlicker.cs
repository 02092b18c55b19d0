/*
 * Varies the attached Light's intensity every frame below the intensity it had on Awake.
 */
using UnityEngine;

public class LightFlicker : MonoBehaviour
{
	public bool flicker = true;
	public float flickerIntensity = 0.5f;

	private float baseIntensity;
	private Light lightComp;

	void Awake ()
	{
		lightComp = gameObject.GetComponent<Light>();
		baseIntensity = lightComp.intensity;
	}

	void Update ()
	{
		if (flicker) {
			// Mathf.Lerp clamps noise to 0..1, so base 1 and flickerIntensity 0.5 keep intensity
			// within 0.5 to 1.
			float noise = Mathf.PerlinNoise (Random.Range (0, 1000f), Time.time);
			lightComp.intensity = Mathf.Lerp (baseIntensity - flickerIntensity, baseIntensity, noise);
		}
	}
}
