/*
 * Saves which of three popup triggers have been used and restores that state. Save writes a
 * PlayerPrefs flag for each trigger no longer active in the hierarchy. Load reads the flags back,
 * sets t1 to t3 and destroys the matching trigger and image. Start hides all three images.
 */
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine;

public class PopupTriggerController : MonoBehaviour {

	public AudioSource source;
	public bool t1 = false;
	public bool t2 = false;
	public bool t3 = false;

	public GameObject trigger1;
	public GameObject trigger2;
	public GameObject trigger3;
	public GameObject image1;
	public GameObject image2;
	public GameObject image3;

	void Start(){
		image1.SetActive (false);
		image2.SetActive (false);
		image3.SetActive (false);
	}

	public void Save(){
		try{

			// Each check has its own try, so an unassigned or destroyed trigger does not block
			// saving the other two.
			if(trigger1.activeInHierarchy==false){
				PlayerPrefs.SetInt ("INITIATE_INTERVIEW_t1_DONE", 1);
			}
		}catch{
		}

		try{
			
			if(trigger2.activeInHierarchy==false){
				PlayerPrefs.SetInt ("INITIATE_INTERVIEW_t2_DONE", 1);
			}
		}catch{
		}

		try{

			if(trigger3.activeInHierarchy==false){
				PlayerPrefs.SetInt ("INITIATE_INTERVIEW_t3_DONE", 1);
			}
		}catch{
		}
	}


	public void Load(){
		
		// GetInt returns 0 for a missing key, so without a saved flag the trigger stays in place.
		if(PlayerPrefs.GetInt ("INITIATE_INTERVIEW_t1_DONE") == 1){
			t1 = true;
			try{

				Destroy (trigger1);
				Destroy (image1);
			}catch{
			}
		}

		if(PlayerPrefs.GetInt ("INITIATE_INTERVIEW_t2_DONE") == 1){
			t2 = true;
			try{

				Destroy (trigger2);
				Destroy (image2);
			}catch{
			}
		}

		if(PlayerPrefs.GetInt ("INITIATE_INTERVIEW_t3_DONE") == 1){
			t3 = true;
			try{

				Destroy (trigger3);
				Destroy (image3);
			}catch{
			}
		}

	}

}
