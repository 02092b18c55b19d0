/*
 * Plays ambient clips in the left or right ear at randomised intervals, and a helicopter sound
 * once after copterTimer seconds, both timed by countdowns in FixedUpdate.
 */
using UnityEngine;

public class RandomEarSoundController : MonoBehaviour
{

    public bool copterDone;
    public AudioSource leftEar;
    public AudioSource rightEar;
    public AudioSource helicopter;

    public AudioClip[] sounds;

    public float copterTimer = 400f;
    public float timer = 600f;
    private float originalTime;
    // Use this for initialization
    void Start()
    {
        // Kept so each new interval is drawn around the inspector value, not around the last drawn
        // one.
        originalTime = timer;
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (timer <= 0f)
        {
            int sound = UnityEngine.Random.Range(0, sounds.Length);
            int ear = UnityEngine.Random.Range(0, 2);
            if (ear == 0)
            {
                leftEar.clip = sounds[sound];
                leftEar.Play();
            }
            else
            {
                rightEar.clip = sounds[sound];
                rightEar.Play();
            }
            // With timer 600, the next wait is any value from 590 to 610 seconds; Random.Range(0,
            // 2) above gives 0 or 1, an even choice of ear.
            timer = Random.Range(originalTime - 10f, originalTime + 10f);
        }
        else
        {
            timer -= Time.fixedDeltaTime;
        }

        if (!copterDone)
        {
            if (copterTimer <= 0)
            {
                helicopter.Play();
                copterDone = true;
            }
            else
            {
                copterTimer -= Time.fixedDeltaTime;
            }
            
        }

    }
}
