/*
 * Lets the Menu button skip the intro: it hides the logo and sets fadeOut. After that, every
 * Update sets the fader to fade out, lowers each audio source found at start and counts down timer
 * before loading the Loading scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SkipIntro : MonoBehaviour {

	public I2FadeInOut fader;
	public GameObject logo;

	private AudioSource[] source;

	public bool fadeOut;

	public float timer = 1.5f;

	// Use this for initialization
	void Start () {

		source = FindObjectsOfType (typeof(AudioSource)) as AudioSource[];

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButton("Menu")) {

			logo.SetActive(false);

			fadeOut = true;
		}



		if(fadeOut == true)
		{
			foreach(AudioSource i in source)
			{
				fader.fadeAmount = 0.4f;
				fader.fadeIn = false;
				fader.fadeOut = true;
				// Volume drops by one unit per second of frame time, and AudioSource keeps it from
				// going below zero.
				i.volume -= Time.deltaTime;
			}
		}



		if(fadeOut == true)
		{
			if(timer <= 0)
			{
				SceneManager.LoadScene("Loading");
			}else{
				timer -= Time.deltaTime;
			}
		}
	}
}
