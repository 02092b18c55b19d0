/*
 * Shows a subtitle for a set time. ShowSubtitle stores the text and duration, then FixedUpdate
 * counts down by the fixed timestep and hides the text once time reaches zero.
 */
using UnityEngine; using UnityEngine.UI;

public class Subtitles : MonoBehaviour {

    public bool showSubtitles;
    public Text text;
    public float subtitleTime = 2;
    public string currentText = string.Empty;

	// Use this for initialization
	void Start ()
    {
        text.enabled = false;	
	}
	
	void FixedUpdate ()
    {
   
        if (showSubtitles)
        {
            // A call with zero or negative time hides the text on the next tick without ever
            // showing it.
            if (subtitleTime <= 0)
            {
                text.enabled = false;
               showSubtitles = false;

            }
            else
            {
                text.enabled = true;
                subtitleTime = subtitleTime - Time.fixedDeltaTime;
            }
        }

    }

    /// <summary>
    /// A call while a subtitle is showing replaces its text and restarts the countdown.
    /// </summary>
    public void ShowSubtitle(float _time, string _text)
    {

            currentText = _text;
            text.text = currentText;
            subtitleTime = _time;
            showSubtitles = true;
    }
}
