/*
 * Runs a credits sequence from FixedUpdate by showing one section object at a time. Each section
 * stays up for defaultTimer seconds. Then fader.fadeOut is requested, and after defaultFadeTimer
 * more, counter picks the next section and fader.fadeIn is requested. After the thanks section,
 * the scene changes to Website in End Credits and to Menu anywhere else.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CreditsController : MonoBehaviour{

	public GameObject initiate;
	public GameObject section0;
	public GameObject section1;
	public GameObject section2;
	public GameObject section3;
	public GameObject section4;
	public GameObject section5;
	public GameObject sectionUnity;
	public GameObject sectionCompany;
	public GameObject sectionThanks;

	public FadeInOut fader;

	private float timer;
	public float defaultTimer = 3;

	private float fadeTimer;
	public float defaultFadeTimer = 0.4f;

	public AudioSource music;

	public int counter;

	public bool lowerMusic;
    public bool doOnce;

	void Start ()
	{
		timer = defaultTimer;
		fadeTimer = defaultFadeTimer;

		if(music != null)
		{
			music.Play();
		}

		

		initiate.SetActive (true);
		section0.SetActive (false);
		section1.SetActive (false);
		section2.SetActive (false);
		section3.SetActive (false);
		section4.SetActive (false);
		section5.SetActive (false);

		sectionUnity.SetActive (false);
		sectionCompany.SetActive (false);
		sectionThanks.SetActive (false);


	}

	void FixedUpdate()
	{
		// With the defaults, each section lasts about 3 s plus 0.4 s of fade. fadeOut is set on
		// every step until the switch, because timer stays at or below zero the whole time.
		if(timer <= 0 )
		{
			fader.fadeOut = true;

			if(fadeTimer <= 0 )
			{
				switch (counter) 
				{
				case 0:
					
					initiate.SetActive (false);
					section0.SetActive (true);
					fader.fadeIn = true;
					counter++;
					timer = defaultTimer;
					break;

				case 1:
					
					section0.SetActive (false);
					section1.SetActive (true);
					fader.fadeIn = true;
					counter++;
					timer = defaultTimer;
					break; 

				case 2:
					
					section1.SetActive (false);
					section2.SetActive (true);
					fader.fadeIn = true;
					counter++;
					timer = defaultTimer;
					break; 

				case 3:
					
					section2.SetActive (false);
					section3.SetActive (true);
					fader.fadeIn = true;
					counter++;
					timer = defaultTimer;
					break; 

				case 4:
					
					section3.SetActive (false);
                    // In End Credits, section4 comes next and case 5 follows it. Elsewhere,
                    // section5 is shown at once and counter rises twice, from 4 to 6, so case 5 is
                    // skipped.
                    Scene scene = SceneManager.GetActiveScene();
                    if (scene.name == "End Credits")
                    {
                        section4.SetActive(true);
                    }
                    else
                    {
                        section5.SetActive(true);
                        counter++;
                    }
					
					fader.fadeIn = true;
					
					counter++;
					timer = defaultTimer;
					break; 

				case 5:
					
					section4.SetActive (false);
					section5.SetActive (true);
					fader.fadeIn = true;
					counter++;
					timer = defaultTimer;
					break; 

				case 6:
					
					section5.SetActive (false);
					sectionUnity.SetActive (true);
					fader.fadeIn = true;
					counter++;
					timer = defaultTimer;
					break; 

				case 7:
					
					sectionUnity.SetActive (false);
					sectionCompany.SetActive (true);
					fader.fadeIn = true;
					counter++;
					timer = defaultTimer;
					break; 

				// The achievement value 1 is unlocked only in End Credits, and a missing Unlocker
				// object is caught and logged.
				case 8:
                    Scene scene3 = SceneManager.GetActiveScene();
                    if (scene3.name == "End Credits")
                    {
                        try
                        {
                            GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(1);
                        }
                        catch { print("Cant find unlocked"); }
                    }
					
					sectionCompany.SetActive (false);
					sectionThanks.SetActive (true);
					fader.fadeIn = true;
					counter++;
					timer = defaultTimer;
					// From here lowerMusic stays set, so the music keeps fading until the scene
					// changes.
					lowerMusic = true;
					break; 

				// counter is not advanced here, because loading the next scene ends the sequence.
				case 9:
					sectionThanks.SetActive (false);
                    if (SceneManager.GetActiveScene().name == "End Credits")
                    {
                        SceneManager.LoadScene("Website");
                    }
                    else
                    {
                        SceneManager.LoadScene("Menu");
                    }
					break; 
					
				}

				fadeTimer = defaultFadeTimer;
			}
			else
			{
				fadeTimer -= Time.fixedDeltaTime;
			}

		}
		else
		{
			timer -= Time.fixedDeltaTime;
		}


		// Lowers the volume by 0.008 per fixed step, so music at full volume reaches zero after
		// 125 steps. fadeOut is requested again on each step.
		if(lowerMusic)
		{
			fader.fadeOut = true;

			if(music != null)
			{
				music.volume -= 0.008f;
			}
		}

	}
}
