/*
 * Paired triggers switch rain as the player walks between them: entering one turns the other on
 * and itself off, and sets the camera's rain by rainOff.
 */
using UnityEngine;

public class InsideOutsideRainTrigger : MonoBehaviour
{
	public bool rainOff = false;
	public RainController rc;
	public GameObject triggerToTurnOffOn;
	// Use this for initialization
	void Start ()
	{
		rc = Camera.main.GetComponent<RainController>();
		// A trigger with rainOff true starts hidden and waits for its partner to enable it.
		if(rainOff == false)
		{
			gameObject.SetActive(true);
		}
		else
		{
			gameObject.SetActive(false);
		}
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if(rainOff == true && col.name == "Player")
		{
			rc.ToggleRain(true);
			triggerToTurnOffOn.SetActive(true);
			gameObject.SetActive(false);
			rc.enabled = true;
		}
		
		if(rainOff == false && col.name == "Player")
		{
			rc.enabled = false;
			rc.ToggleRain(false);
			triggerToTurnOffOn.SetActive(true);
			gameObject.SetActive(false);
		}
	}
}
