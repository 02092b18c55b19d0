/*
 * Drives a UI Image as a black overlay. While started is false, the image is hidden. With
 * isAlwaysOn, it stays shown. Otherwise, time counts down and then the image flickers.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlackImageController : MonoBehaviour
{
    public bool started, isAlwaysOn, imageOn;
    public Image image;
    public float time = 1f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        if (started)
        {
            if (!isAlwaysOn)
            {
                // time is never reset here, so once it reaches zero the image flips on every fixed
                // step. Other scripts write time to restart the countdown.
                if (time <= 0)
                {
                    if (imageOn)
                    {
                        image.enabled = false;
                        imageOn = false;
                    }
                    else
                    {
                        image.enabled = true;
                        imageOn = true;
                    }
                }
                else
                {
                    time -= Time.fixedDeltaTime;
                }
            }
            else
            {
                image.enabled = true;
                imageOn = true;
            }
        }
        else
        {
            image.enabled = false;
            imageOn = false;
        }
    }
}
