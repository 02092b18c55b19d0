using UnityEngine;
using UnityEngine.SceneManagement;

public class StopGame : MonoBehaviour
{
    public bool startVolume;
    public FadeInOut fader;
    public AudioSource siren;
    public AudioSource talk;

    public float timer = 35;//timer set to 35 seconds before the scene starts closing out

    public float quitDelayTimer = 2; // once ready the scene quits out after 2 seconds

    // Use this for initialization
    void Start()
    {
        if (talk == null)
        {
            try
            {
                talk = GameObject.Find("Talk").GetComponent<AudioSource>();
            }
            catch
            {
                print("cant assign Talk (audiosource)");
            }
        }
        if (siren == null)
        {
            try
            {
                siren = GameObject.Find("Siren").GetComponent<AudioSource>();

            }
            catch
            {
                print("cant assign siren (audiosource)");
            }
        }
        if (fader == null)
        {
            try
            {
                fader = GameObject.Find("Fade Panel").GetComponent<FadeInOut>();

            }
            catch
            {
                print("cant assign fader (gameobject)");
            }
        }

    }

    void Update()
    {
        if (Input.GetButton("Cancel") == true)
        {
            startVolume = true;
        }
    }

    void FixedUpdate()
    {
        if (timer <= 0)//at the timer <= 0 we set the quit process in motion and go until done
        {
            startVolume = true;
        }
        else
        {
            timer -= Time.fixedDeltaTime;// FixedUpdate runs at a fixed rate, so we count down with fixedDeltaTime
        }

        if (startVolume == true)
        {
            Scene scene = SceneManager.GetActiveScene();
            if (scene.name == "Website")
            {
                talk.volume -= 0.001f;
                siren.volume -= 0.001f;
            }
            fader.fadeOut = true;

            if (quitDelayTimer <= 0)
            {
                if (SceneManager.GetActiveScene().name == "Website")
                {
                    SceneManager.LoadScene("Review");
                }
                else
                {
                    Cursor.visible = true;
                    SceneManager.LoadScene("Main Menu");
                }
            }
            else
            {
                quitDelayTimer -= Time.fixedDeltaTime;
            }

        }



    }
}
