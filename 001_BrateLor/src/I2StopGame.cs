/*
 * Ends the scene when Cancel is pressed or the countdown runs out: the fader fades out, Website
 * scene audio drops, then after quitDelayTimer seconds it loads Review from Website or Main Menu
 * elsewhere.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class I2StopGame : MonoBehaviour
{

	public bool startVolume = false;
	public FadeInOut fader;
	public AudioSource siren;
	public AudioSource talk;

	public float timer = 35;

	public float quitDelayTimer = 2;

	void Start ()
	{

		if (talk == null)
		{
			try
			{
				talk = GameObject.Find ("Talk").GetComponent <AudioSource> ();
			}catch {print("cant assign Talk (audiosource)");}
		}
		if (siren == null)
		{
			try
			{
				siren = GameObject.Find ("Siren").GetComponent <AudioSource> ();
			}catch {print("cant assign siren (audiosource)");}
		}
		if (fader == null)
		{
			try
			{
				fader = GameObject.Find ("Fade Panel").GetComponent <FadeInOut> ();
			}catch {print("cant assign fader (gameobject)");}
		}

	}

	void Update ()
	{
		if (Input.GetButton ("Cancel"))
		{
			startVolume = true;
		}

	}

	/// <summary>
	/// Timers count fixed-step seconds; with the defaults 35 and 2 the scene loads about 37 seconds
	/// in.
	/// </summary>
	void FixedUpdate ()
	{
		if (timer <= 0)
		{
			startVolume = true;
		}
		else
		{timer -= Time.fixedDeltaTime;}

		if (startVolume)
		{
			Scene scene = SceneManager.GetActiveScene();
			if (scene.name == "Website")
			{
				// Drops each volume by 0.001 per fixed step; at a 0.02 s step that is 0.1 over the
				// 2 s delay.
				talk.volume -= 0.001f;
				siren.volume -= 0.001f;
			}


			fader.fadeOut = true;
			if (quitDelayTimer <= 0)
			{
				if (SceneManager.GetActiveScene().name == "Website")
				{
					SceneManager.LoadScene ("Review");
				}
				else
				{
					Cursor.visible = true;
					SceneManager.LoadScene ("Main Menu");
				}
			}
			else
			{
				quitDelayTimer -= Time.fixedDeltaTime;
			}
		}

	}
}
