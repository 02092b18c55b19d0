/*
 * Keeps this object's camera, audio listener, sound and canvas off until shouldShow is set. It
 * then switches them on once, plays the sound and destroys the objects named PauseMenuManager and
 * Player. While shown, the Cancel button quits the application.
 */
using UnityEngine;

public class I2ShowGreenlight : MonoBehaviour
{
	public bool shouldShow = false;
	public AudioListener list;
	public AudioSource source;
	public bool doOnce = false;
	private Camera cam;
	public GameObject canvas;





	void Start()
	{
		list = this.gameObject.GetComponent<AudioListener>();
		list.enabled = false;
		source = this.gameObject.GetComponent<AudioSource> ();
		source.Stop();
		cam = this.gameObject.GetComponent<Camera>();
		cam.enabled = false;
		canvas.SetActive(false);
	}



	void Update()
	{
		if(shouldShow == true)
		{
			if(doOnce == false)
			{
				source = this.gameObject.GetComponent<AudioSource>();
				source.Play();
				doOnce = true;
				cam.enabled = true;
				canvas.SetActive(true);
				list.enabled = true;
				Destroy(GameObject.Find("PauseMenuManager"));
				Destroy(GameObject.Find("Player"));
			}

			if (Input.GetButton("Cancel"))
				Application.Quit();
		}
	}
}
