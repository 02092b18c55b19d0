/*
 * Lowers an image's alpha by 0.01 per fixed step from a random start, then resets it to fully
 * opaque once it is below -0.4.
 */
using UnityEngine;
using UnityEngine.UI;

public class FootStepImage : MonoBehaviour
{
	public Image image;
	public Color c;

	// Use this for initialization
	void Start()
	{
		image = gameObject.GetComponent<Image>();
		c = new Color(1f, 1f, 1f, Random.Range(0f, 1f));
		image.color = c;
	}

	void FixedUpdate()
	{
		float fadeChange = image.color.a - 0.01f;
		if (image.color.a < -0.4)
		{
			fadeChange = 1f;
			c = new Color(1f, 1f, 1f, 0f);
		}

		c = new Color(1f, 1f, 1f, fadeChange);
		image.color = c;
	}
}
