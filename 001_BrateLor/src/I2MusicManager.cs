/*
 * Plays music on three sources. track1 plays a random "anytime" clip, track2 plays an indexed
 * "story" clip, and track3 loops from Start. FixedUpdate fades track1 and track2 up to their max
 * volume while their fade-in flag is set, and down at the same rate once it is cleared. The Stop
 * methods only clear that flag. A story track also fades out the anytime one, and neither Play
 * method starts anything while track2 is playing.
 */
using UnityEngine;

public class I2MusicManager : MonoBehaviour
{
    public AudioSource track1;
    public AudioSource track2;
    public AudioSource track3;

    public AudioClip[] anytimeTunes;
    public AudioClip[] storyTunes;

    public bool track1MusicFadeIn;
    public bool track2MusicFadeIn;

    public float track1FadeAmount = 0.025f;
    public float track1MaxVolume = 0.02f;

    public float track2FadeAmount = 0.025f;
    public float track2MaxVolume = 0.02f;

    // Use this for initialization
    void Start()
    {
        track1.clip = anytimeTunes[Random.Range(0, anytimeTunes.Length)];
        track1.volume = 0;

        track2.clip = storyTunes[Random.Range(0, storyTunes.Length)];
        track2.volume = 0;

        track3.loop = true;
        track3.Play();
    }

    void FixedUpdate()
    {
        if (track1MusicFadeIn)
        {
            // With the default 0.025 per second and a 0.02 s step, volume rises 0.0005 per step,
            // so reaching 0.02 takes 40 steps, or 0.8 s.
            track1.volume += track1FadeAmount * Time.fixedDeltaTime;

            if (track1.volume > track1MaxVolume)
            {
                track1.volume = track1MaxVolume;
            }
        }
        else
        {
            track1.volume -= track1FadeAmount * Time.fixedDeltaTime;
        }

        if (track2MusicFadeIn)
        {
            track2.volume += track2FadeAmount * Time.fixedDeltaTime;

            if (track2.volume > track2MaxVolume)
            {
                track2.volume = track2MaxVolume;
            }
        }
        else
        {
            track2.volume -= track2FadeAmount * Time.fixedDeltaTime;
        }
    }

    public void PlayAnytimeTrack(int tune, float _maxVolume, float _fadeAmount)
    {
        // An anytime track starts only when neither track1 nor track2 is playing, and its clip is
        // chosen at random from anytimeTunes.
        if (!track2.isPlaying)
        {
            {
                if (!track1.isPlaying)
                {
                    track1FadeAmount = _fadeAmount;

                    int random = Random.Range(0, anytimeTunes.Length);

                    track1.clip = anytimeTunes[random];

                    track1MaxVolume = _maxVolume;
                    track1MusicFadeIn = true;
                    track1.Play();
                }
            }
        }
    }

    public void PlayStoryTrack(int tune, float _maxVolume, float _fadeAmount)
    {
        if (!track2.isPlaying)
        {
            StopAnytimeTrack();

            track2FadeAmount = _fadeAmount;

            // tune must be a valid index into storyTunes.
            track2.clip = storyTunes[tune];
            track2MaxVolume = _maxVolume;
            track2MusicFadeIn = true;
            track2.Play();
        }
    }

    public void StopAnytimeTrack()
    {
        track1MusicFadeIn = false;
    }

    public void StopStoryTrack()
    {
        track2MusicFadeIn = false;
    }
}
