/*
 * Plays randomly chosen ambient clips in either the left or the right ear at random intervals, and
 * plays the helicopter source once after a fixed delay. Both countdowns run in FixedUpdate and
 * subtract the fixed time step, so they measure seconds of game time.
 */
using UnityEngine;

public class I2RandomEarSoundController : MonoBehaviour
{

    public float timer = 600.0f;
    public float copterTimer = 400.0f;
    public bool copterDone = false;
    public AudioSource leftEar;
    public AudioSource rightEar;
    public AudioSource helicopter;
    public AudioClip[] sounds;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void FixedUpdate()
    {
        if (timer <= 0)
        {
            int sound = Random.Range(0, sounds.Length);// choose a random number between the max count of sounds to choose from
            // The int range gives 0 or 1, so each ear is picked about half the time.
            int ear = Random.Range(0, 2);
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
            // The next gap is a whole number of seconds from 100 to 599; the first sound waits out
            // the initial 600.
            timer = Random.Range(100, 600);
        }
        else
        {
            timer -= Time.fixedDeltaTime;
        }

        // copterDone latches, so the helicopter plays only once.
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
