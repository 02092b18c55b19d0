/*
 * Shows an image after a delay, fades it in, holds it and fades it out. FixedUpdate counts
 * timeOffAtStart down and then enables the image. While timeShown lasts, alpha climbs 0.4 per
 * second up to 1; afterwards it falls at the same rate to 0, with RGB forced to white.
 */
using UnityEngine;
using UnityEngine.UI;

public class ImageFader : MonoBehaviour
{
    public bool started;
    public bool fadeIn;
    public float timeOffAtStart;
    public Image i;
    public float timeShown = 3;

    void Start()
    {
        if (i == null)
        {
            try { i = gameObject.GetComponent<Image>(); }
            catch { }
        }

        i.enabled = false;
    }

    void FixedUpdate()
    {
        if (timeOffAtStart <= 0)
        {
            started = true;
            i.enabled = true;
        }
        else
        {
            timeOffAtStart -= Time.fixedDeltaTime;
        }

        if (started == true)
        {

            if (timeShown <= 0)
            {
                fadeIn = false;
            }
            else
            {
                timeShown -= Time.fixedDeltaTime;
                fadeIn = true;
            }

            if (fadeIn == true)
            {
                // From alpha 0, full opacity takes 2.5 s. With the default timeShown of 3, the
                // image stays fully visible for about 0.5 s before fading.
                i.color = new Color(1, 1, 1, i.color.a + (.4f * Time.fixedDeltaTime));

                if (i.color.a >= 1)
                {
                    i.color = new Color(1, 1, 1, 1);
                }
            }
            else
            {
                i.color = new Color(1, 1, 1, i.color.a - (.4f * Time.fixedDeltaTime));
                if (i.color.a <= 0)
                {
                    i.color = new Color(1, 1, 1, 0);
                }
            }

        }
    }
}
