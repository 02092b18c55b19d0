/*
 * Shows one of three interview popups, chosen by id, when the player enters this trigger. Start
 * finds the voice manager and fills any popup slot not set in the Inspector by its panel name. On
 * entry, ids 1 to 3 play the popup controller's sound, show the matching image, start that panel's
 * fade and set the matching flags on the controller and on GlobalVariables. They also play story
 * clip value through the voice manager.
 */
using UnityEngine;

public class I2InterviewPopupTrigger : MonoBehaviour 
{
	VoiceManager vm;
	public int value;
	public InterviewPopup ip1;
	public InterviewPopup ip2;
	public InterviewPopup ip3;
	public int id;

	// Use this for initialization
	void Start () 
	{
		// This lookup has no try, so a missing Voice Manager throws and ends Start, and the popup
		// slots stay as assigned.
		vm = GameObject.Find ("Voice Manager").GetComponent<VoiceManager> ();

		if (ip1 == null) 
		{
			try 
			{
				ip1 = GameObject.Find ("Interview Panel A").GetComponent<InterviewPopup> ();
			} 
			catch 
			{
				print ("Interview popup 1 not found on " + gameObject.name);
			}
		}

		if (ip2 == null) 
		{
			try 
			{
				ip2 = GameObject.Find ("Interview Panel B").GetComponent<InterviewPopup> ();
			} 
			catch 
			{
				print ("Interview popup 2 not found on " + gameObject.name);
			}
		}

		if (ip3 == null) 
		{
			try 
			{
				ip3 = GameObject.Find ("Interview Panel C").GetComponent<InterviewPopup> ();
			} 
			catch 
			{
				print ("Interview popup 3 not found on " + gameObject.name);
			}
		}
	}

	void OnTriggerEnter (Collider col) 
	{
		if (col.name == "Player") 
		{
			// An id of 0 only logs, and an id outside 0 to 3 matches no case. Either way the
			// object is still deactivated below, so the trigger is spent.
			if (id != 0) 
			{
				switch (id) 
				{
				case 1:
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().source.Play ();
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().image1.SetActive (true);
					ip1.fadeIn = true;
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().t1 = true;
					// The entry check used the name, but this branch also needs the Player tag. An
					// object named Player with another tag gets the popup without the voice clip.
					if(col.tag == "Player")
					{
						vm.PlayStoryClip (value);
					}
					GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().popup1 = true;
					break;

				case 2:
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().source.Play ();
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().image2.SetActive (true);
					ip2.fadeIn = true;
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().t2 = true;
					if(col.tag == "Player")
					{
						vm.PlayStoryClip (value);
					}
					GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().popup2 = true;
					break;

				case 3:
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().source.Play ();
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().image3.SetActive (true);
					ip3.fadeIn = true;
					GameObject.Find ("Popup Trigger Controller").GetComponent<PopupTriggerController> ().t3 = true;
					if(col.tag == "Player")
					{
						vm.PlayStoryClip (value);
					}
					GameObject.Find ("GlobalVariables").GetComponent<GlobalVariables> ().popup3 = true;
					break;
				}
			}
			else
			{
				print ("ID not set on " + gameObject.name);
			}

			gameObject.SetActive (false);
		}
	}
}
