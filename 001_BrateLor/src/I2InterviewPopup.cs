/*
 * Fades its Image to transparent after a delay. Once timer counts down to zero in fixed steps,
 * each step lowers alpha by 0.1 × fadeInAmount; with 3, alpha goes 1, 0.7, 0.4, 0.1, -0.2, and the
 * fade stops.
 */
using UnityEngine;
using UnityEngine.UI;

public class I2InterviewPopup : MonoBehaviour
{
	public Image backImage;
	public bool fadeIn;
	public bool fadeOut;
	public float timer = 0.3f;
	public float fadeInAmount = 3;
	public float fadeOutAmount = 3;

	// Use this for initialization
	void Start ()
	{
		backImage = gameObject.GetComponent<UnityEngine.UI.Image> ();
		fadeIn = true;
	}

	void FixedUpdate()
	{
		if (fadeIn) 
		{
			if (timer <= 0) 
			{
				Color c = backImage.color;
				c.a -= 0.1f * fadeInAmount;
				backImage.color = c;

				if (c.a <= 0) 
				{
					fadeIn = false;
				}
			} 
			else 
			{
				timer -= Time.fixedDeltaTime;
			}
		}
	}
}
