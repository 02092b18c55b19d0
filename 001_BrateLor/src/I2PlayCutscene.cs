/*
 * Shows either the early access panel or a looping movie, then runs two timers: after timer
 * seconds it starts a fade, and after a further changeTimer it loads a scene chosen by
 * earlyAccess. With the defaults, the load comes about 7 + 1.5 = 8.5 seconds in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class I2PlayCutscene : MonoBehaviour
{

    public bool earlyAccess;
    public FadeInOut fader;
    public bool changeScene;
    public float timer = 7;
    public float changeTimer = 1.5f;
    public MovieTexture movTexture;

    private void Awake()
    {
        if (earlyAccess)
        {
            try
            {
                GameObject.Find("Early Access Panel").SetActive(true);
            }
            catch { }
        }
        else
        {
            //do regular cutscene
            GetComponent<Renderer>().material.mainTexture = movTexture;
            movTexture.Play();
            try
            {
                GameObject.Find("Early Access Panel").SetActive(false);
            }
            catch { }
        }

    }

    // Use this for initialization
    void Start()
    {
        Cursor.visible = false;
    }

    private void FixedUpdate()
    {
        // Once timer reaches zero, this branch sets the fade and changeScene again on every fixed
        // step.
        if(timer <= 0)
        {
            fader.fadeAmount = 0.6f;
            fader.fadeOut = true;
            changeScene = true;
        }
        else
        {
            timer -= Time.fixedDeltaTime;
        }

        if (changeScene)
        {
            // LoadScene is requested on each step after changeTimer expires, until the new scene
            // replaces this one.
            if(changeTimer <= 0)
            {
                //change scene
                if (earlyAccess)
                {
                    SceneManager.LoadScene("Company");
                }
                else
                {
                    SceneManager.LoadScene("Menu");
                }
            }
            else
            {
                changeTimer -= Time.fixedDeltaTime;
            }
        }
    }

}
