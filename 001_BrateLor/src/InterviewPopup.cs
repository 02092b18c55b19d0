/*
 * Lowers the attached Image's alpha toward zero once a 0.3 s delay has passed, for as long as
 * fadeIn is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class InterviewPopup : MonoBehaviour {

	public Image backImage;

	public bool fadeIn;
	public bool fadeOut;

	public float timer = 0.3f;
	public float fadeInAmount = 3;
	public float fadeOutAmount = 3;

	// Use this for initialization
	void Start () {
		backImage = gameObject.GetComponent<Image> ();
		fadeIn = true;
	}


	void FixedUpdate () {
		if (fadeIn) {
			if (timer <= 0) {

				Color temp = backImage.color;
				// With fadeInAmount 3, alpha drops by 0.3 each fixed step, so from 1 it passes 0
				// on the fourth step and the fade stops. The timer is not reset, so a later fade
				// starts at once.
				temp.a = temp.a - (0.1f * fadeInAmount);
				backImage.color = temp;

				if(temp.a <= 0){
					fadeIn = false;
				}

			} else {
				timer -= Time.fixedDeltaTime;
			}
		}
	}
}
