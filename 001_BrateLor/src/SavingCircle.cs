/*
 * Fills the attached Image at 0.5 per second, so each cycle takes two seconds before the fill
 * resets to empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class SavingCircle : MonoBehaviour {

	public Image circle;

	// Use this for initialization
	void Start () {
		circle = gameObject.GetComponent<Image>();
	}
	
	void FixedUpdate () {
		circle.fillAmount += 0.5f*Time.fixedDeltaTime;
		if(circle.fillAmount == 1){
			circle.fillAmount = 0;
		}
	}
}
