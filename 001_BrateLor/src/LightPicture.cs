/*
 * Represents one picture in a light puzzle. Each ChangeColor call moves its bulbs through red,
 * blue, yellow and green, and the picture reports to the LightPictureController whether its
 * current step matches correctValue. Which of the four controller flags it writes is chosen from
 * this object's name. A looping sound starts on the first change and is not stopped here.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class LightPicture : MonoBehaviour
{
    public LightPictureController lpc;

    public GameObject bulbsOff;
    public GameObject bulbsOnRed;
    public GameObject bulbsOnBlue;
    public GameObject bulbsOnYellow;
    public GameObject bulbsOnGreen;

    public int correctValue = 2;

    public int count;
    public AudioSource source;
    public bool isOn = false;
    // Use this for initialization
    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
        // The controller is found by name every time the scene starts, so a reference set in the
        // Inspector is replaced.
        lpc = GameObject.Find("LightPictureController").GetComponent<LightPictureController>();
    }

    public void ChangeColor() {
        isOn = true;

        if (!source.isPlaying) {
            source.loop = true;
            source.Play();
        }

        count++;

        // count wraps from 4 back to 1, so the order is 1 red, 2 blue, 3 yellow, 4 green, then red
        // again.
        if (count > 4){ 
            count = 1;}

        // Each step only hides the colour before it, which relies on the fixed order; step 1 also
        // hides bulbsOff on the first call and green from the previous cycle.
        if (count == 1) {
            bulbsOff.SetActive(false);
            bulbsOnGreen.SetActive(false);
            bulbsOnRed.SetActive(true);
        }

        if (count == 2){ 
            bulbsOnRed.SetActive(false);
            bulbsOnBlue.SetActive(true);
        }
        
        if (count == 3){ 
            bulbsOnBlue.SetActive(false);
            bulbsOnYellow.SetActive(true);
        }

        if (count == 4){ 
            bulbsOnYellow.SetActive(false);
            bulbsOnGreen.SetActive(true);
        }

        // With the default correctValue of 2, the picture counts as ready while blue is shown. Any
        // other step clears its flag, so passing the target unsets readiness until the cycle comes
        // round again.
        if (count == correctValue) {
            if (this.gameObject.name == "Light Picture A") {
                lpc.russiaReady = true;
            }
            if (this.gameObject.name == "Light Picture B")
            {
                lpc.germanyReady = true;
            }
            if (this.gameObject.name == "Light Picture C")
            {
                lpc.americaReady = true;
            }
            if (this.gameObject.name == "Light Picture D")
            {
                lpc.walesReady = true;
            }
        }
        else
        {
            if (this.gameObject.name == "Light Picture A")
            {
                lpc.russiaReady = false;
            }
            if (this.gameObject.name == "Light Picture B")
            {
                lpc.germanyReady = false;
            }
            if (this.gameObject.name == "Light Picture C")
            {
                lpc.americaReady = false;
            }
            if (this.gameObject.name == "Light Picture D")
            {
                lpc.walesReady = false;
            }
        }
    }
}
