/*
 * Steps through credit screens on a fixed-rate timer: each screen stays for defaultTimer seconds,
 * then the fader fades out. After defaultFadeTimer the current section is hidden, the next one is
 * shown and a fade-in is requested. The ninth transition unlocks an achievement and starts
 * lowering the music, and the tenth loads the "Website" scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class I2CreditsController : MonoBehaviour 
{
	public float defaultTimer = 3;
	public float defaultFadeTimer = .4f;
	float timer;
	float fadeTimer;

	public FadeInOut fader;
	public AudioSource music;
	public bool lowerMusic;

	/// <summary>
	/// Index of the next transition in the switch, from 0 (leave the initiate screen) to 9 (leave
	/// the thanks screen).
	/// </summary>
	public int counter;
	public bool doOnce;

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

	// Use this for initialization
	void Start () 
	{
		timer = defaultTimer;
		fadeTimer = defaultFadeTimer;
		if (music != null) 
		{
			music.Play ();
		}
		// Only the opening screen is visible at start; each later section waits for its turn in
		// FixedUpdate.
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
		if (timer <= 0) 
		{
			//Fade out
			fader.fadeOut = true;
			if (fadeTimer <= 0) 
			{

				switch (counter) 
				{
					case 0:
						//INITIATE
						initiate.SetActive(false);
						section0.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						break;
					case 1:
						//SECTION 0
						section0.SetActive(false);
						section1.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						break;
					case 2:
						//SECTION 1
						section1.SetActive(false);
						section2.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						break;
					case 3:
						//SECTION 2
						section2.SetActive(false);
						section3.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						break;
					case 4:
						//SECTION 3
						section3.SetActive(false);
						section4.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						break;
					case 5:
						//SECTION 4
						section4.SetActive(false);
						section5.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						break;
					case 6:
						//SECTION 5
						section5.SetActive(false);
						sectionUnity.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						break;
					case 7:
						//SECTION UNITY
						sectionUnity.SetActive(false);
						sectionCompany.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						break;
					case 8:
						try
						{
							// A missing unlocker is caught and only logged, so the credits still
							// advance.
							GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(1);
						}
						catch
						{
							print("Cant find unlocked");
						}
						//SECTION COMPANY
						sectionCompany.SetActive(false);
						sectionThanks.SetActive(true);
						fader.fadeIn = true;
						counter++;
						timer = defaultTimer;
						lowerMusic = true;
						break;
					case 9:
						//SECTION THANKS
						sectionThanks.SetActive(false);
						// Nothing refills timer here, since loading the scene ends the sequence.
						SceneManager.LoadScene("Website");
						break;
				}
				// Runs after every case, so each fade window lasts defaultFadeTimer: 0.4 s at a
				// 0.02 s step is about 20 steps.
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
		if(lowerMusic && music != null)
		{
			// Drops volume by 0.008 per fixed step from the thanks screen on, which is 0.4 per
			// second at 0.02 s steps. Full volume reaches zero in about 2.5 s, within the 3 s
			// thanks display.
			music.volume -= .008f;
		}
	}
}
