/*
 * Drives the alpha of the Image on this object from FixedUpdate through independent flags. fadeIn
 * lowers the alpha, while fadeOut and fadeToWhite raise it at different rates, and each flag
 * clears itself at its limit. Start sets fadeIn, so the image fades out from its starting alpha.
 * demoFade and endFade are countdowns that play scene sounds found by object name, and endFade
 * starts fadeToWhite when it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class FadeInOut : MonoBehaviour
{
    public Image blackImage;

    public bool fadeIn = false;
    public bool fadeOut = false;
    public bool demoFade = false;
    public bool fadeToWhite = false;
    public bool endFade = false;

    public float fadeAmount = 1;
    public float demoFadetimer = 3f;

    public bool doOnce = true;

    public float endFadetimer = 35f;
    public float endSirenTime = 15;
    // Start is called before the first frame update
    void Start()
    {
        blackImage = gameObject.GetComponent<Image>();
        fadeIn = true;
    }

    private void FixedUpdate()
    {
        if (fadeIn)
        {
            Color col = blackImage.color;
            // With fadeAmount 1, each physics step removes 0.1 alpha, so a fully opaque image
            // clears in 10 steps; fadeToWhite's 0.02 takes 50 steps.
            col.a -= 0.1f * fadeAmount;
            blackImage.color = col;

            if(col.a <= 0)
            {
                fadeIn = false;
               
            }
        }

        if (fadeOut)
        {
            Color col = blackImage.color;
            col.a += 0.1f * fadeAmount;
            blackImage.color = col;

            if (col.a >= 1)
            {
                fadeOut = false;
            }
        }

        if (fadeToWhite)
        {
            Color col = blackImage.color;
            col.a += 0.02f * fadeAmount;
            blackImage.color = col;

            if (col.a >= 1)
            {
                fadeToWhite = false;
            }
        }

        // When the countdown reaches zero, this plays the explosion, shows the greenlight and
        // stops; the siren plays the first time the timer drops below 12.
        if(demoFade)
        {
            if(demoFadetimer <= 0)
            {
                GameObject.Find("Explosion Sound").GetComponent<AudioSource>().Play();
                GameObject.Find("Camera Greenlight").GetComponent<ShowGreenlight>().shouldShow = true;
                demoFade = false;
            }
            else
            {
                demoFadetimer -= Time.fixedDeltaTime;
            }

            if(demoFadetimer < 12)
            {
                if(doOnce)
                {
                    GameObject.Find("Siren").GetComponent<AudioSource>().Play();                    
                    doOnce = false;
                }
            }
            else
            {
                demoFadetimer -= Time.fixedDeltaTime;
            }

            
        }

        if (endFade)
        {
            if (endFadetimer <= 0)
            {
                fadeToWhite = true;
            }
            else
            {
                endFadetimer -= Time.fixedDeltaTime;
            }

            // doOnce is shared with demoFade, so if the demo siren already played, this one does
            // not; otherwise the siren's volume is halved before playing, so 0.8 becomes 0.4.
            if (endFadetimer < endSirenTime)
            {
                if (doOnce)
                {
                    float vol = GameObject.Find("Siren").GetComponent<AudioSource>().volume;
                    float newVol = vol / 2;
                    GameObject.Find("Siren").GetComponent<AudioSource>().volume = newVol;
                    GameObject.Find("Siren").GetComponent<AudioSource>().Play();
                    doOnce = false;
                }
            }
            else
            {
                endFadetimer -= Time.fixedDeltaTime;
            }
        }
    }

    public void FadeToWhite()
    {
        fadeToWhite = true;
    }
}
