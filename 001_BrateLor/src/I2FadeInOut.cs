/*
 * Fades a full-screen image on this object by stepping its alpha once per physics step. Start
 * begins a fade-in, while fadeOut and fadeToWhite, set from outside or through FadeToWhite, raise
 * the alpha again.
 */
using UnityEngine;
using UnityEngine.UI;

public class I2FadeInOut : MonoBehaviour {
    public Image blackImage;
    public bool fadeIn;
    public bool fadeOut;
    public bool demoFade;
    public bool fadeToWhite;
    public bool endFade;
    public float fadeAmount = 1.0f;
    public float demoFadetimer = 3.0f;
    public bool doOnce = true;
    public float endFadetimer = 35.0f;
    public float endSirenTime = 15.0f;


	// Use this for initialization
	void Start () {
        blackImage = this.gameObject.GetComponent<Image>();

        fadeIn = true;
    }

    void FixedUpdate()
    {
        if (fadeIn)
        {
            blackImage.enabled = true;
            Color c = blackImage.color;
            // With fadeAmount 1 each step removes 0.1, so an opaque image clears in ten steps and
            // is then disabled.
            c.a -= 0.1f * fadeAmount;
            blackImage.color = c;

            if(c.a <= 0.0f)
            {
                fadeIn = false;
                blackImage.enabled = false;
            }
        }

        if (fadeOut)
        {
            blackImage.enabled = true;
            Color c = blackImage.color;
            c.a += 0.1f * fadeAmount;
            blackImage.color = c;

            if(c.a >= 1.0f)
            {
                fadeOut = false;
            }
        }

        if (fadeToWhite)
        {
            blackImage.enabled = true;
            Color c = blackImage.color;
            // This is a fifth of the fade-out rate: 0.02 per step, or fifty steps from clear to
            // opaque at fadeAmount 1.
            c.a += 0.02f * fadeAmount;
            blackImage.color = c;

            if(c.a >= 1.0f)
            {
                fadeToWhite = false;
                blackImage.enabled = false;
            }
        }
    }

    public void FadeToWhite()
    {
        fadeToWhite = true;
    }
}
