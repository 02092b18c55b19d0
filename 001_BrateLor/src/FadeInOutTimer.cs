/*
 * Fades in at start and starts the fade-out after time seconds, then loads levelToLoadName
 * changeTime seconds later; with the defaults that is about 4 seconds.
 */
using UnityEngine;

public class FadeInOutTimer : MonoBehaviour {

	public I2FadeInOut fio;
	public bool endStart;
	public float time = 3;
	public float changeTime = 1;
	public string levelToLoadName = string.Empty;
	// Use this for initialization
	void Start () {
		fio.fadeIn = true;
	}
	
	void FixedUpdate () {
		if(time <= 0) {
			fio.fadeOut = true;
			endStart = true;
		}
		else {
			time -= Time.fixedDeltaTime;
		}
		if(endStart) {
			if(changeTime <= 0) {
				UnityEngine.SceneManagement.SceneManager.LoadScene(levelToLoadName);
			}
			else {
				changeTime -= Time.fixedDeltaTime;
			}
		}
	}
}
