/*
 * Keeps an end screen's camera, canvas, audio and listener off until shouldShow becomes true. It
 * then switches them on once, destroys the Player and PauseMenuManager objects, and lets Cancel
 * quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShowGreenlight : MonoBehaviour {

	public bool shouldShow;
	public AudioListener list;
	public AudioSource source;

	public bool doOnce;

	private Camera cam;
	public GameObject canvas;

	// Use this for initialization
	void Start () {
		list = gameObject.GetComponent<AudioListener>();
		list.enabled = false;
		source = gameObject.GetComponent<AudioSource>();
		source.Stop();
		cam = gameObject.GetComponent<Camera>();
		cam.enabled = false;
		canvas.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		if(shouldShow){
			// doOnce limits the switch-over to a single frame, so the sound is not restarted and
			// the objects are not looked up again every frame.
			if(doOnce == false){
				source = gameObject.GetComponent<AudioSource>();
				source.Play();
				doOnce = true;
				cam.enabled = true;
				canvas.SetActive(true);
				list.enabled = true;
				Destroy(GameObject.Find("PauseMenuManager"));
				Destroy(GameObject.Find("Player"));
			}
			if(Input.GetButton("Cancel")){
				Application.Quit();
			}
		}
	}
}
