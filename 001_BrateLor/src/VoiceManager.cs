/*
 * Plays voice clips on every speaker at once. Start gathers the AudioSources of all objects tagged
 * "Speaker", and PlayStoryClip and PlayOtherClip set the same clip on each. FixedUpdate plays a
 * random extra clip whenever no clip has been started for otherDefaultTimer seconds.
 */
using UnityEngine;

public class VoiceManager : MonoBehaviour
{
    public GameObject examineCanvas;
    public GameObject subtitleCanvas;

    public GameObject[] sourcesGameObjects;
    public AudioSource[] sources;

    public AudioClip[] storyClips;
    public AudioClip[] extraClips;

    public GameObject handRadio;

    public float otherTimer = 600;
    public float otherDefaultTimer = 600;

    // Use this for initialization
    private void Start()
    {
        int count = 0;
        sourcesGameObjects = GameObject.FindGameObjectsWithTag("Speaker");
        // The array is resized to exactly the speaker count and then filled, so any sources set in
        // the Inspector are replaced.
        System.Array.Resize(ref sources, sourcesGameObjects.Length);

        foreach (GameObject x in sourcesGameObjects)
        {
            sources[count] = x.GetComponent<AudioSource>();
            count++;
        }
    }

    public void PlayStoryClip(int _value)
    {
        foreach (AudioSource source in sources)
        {
            if (source.isPlaying)
            {
                source.Stop();
                try
                {
                    // Story numbers are 1-based, so a value of 1 plays storyClips[0]. An
                    // out-of-range index is caught, and that source stays silent.
                    source.clip = storyClips[_value - 1];
                    source.Play();
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    source.clip = storyClips[_value - 1];
                    source.Play();
                }
                catch
                {
                }
            }
        }

        otherTimer = otherDefaultTimer;
    }

    public void PlayOtherClip(int _value)
    {
        foreach (AudioSource source in sources)
        {
            // Extra clips are 0-based, and there is no range check here.
            source.clip = extraClips[_value];
            source.Play();
        }

        otherTimer = otherDefaultTimer;
    }

    public void AddHandHeldReceiverToSources()
    {
        // The length comes from the speaker count plus one, so repeated calls keep the same length
        // and put the hand radio in the last slot again.
        System.Array.Resize(ref sources, sourcesGameObjects.Length + 1);
        sources[sources.Length - 1] = handRadio.GetComponent<AudioSource>();
    }

    private void FixedUpdate()
    {
        if (otherTimer <= 0)
        {
            // Random.Range with int bounds excludes the maximum, so any index from 0 to
            // extraClips.Length - 1 can be chosen.
            PlayOtherClip(Random.Range(0, extraClips.Length));
            otherTimer = otherDefaultTimer;
        }
        else
        {
            otherTimer -= Time.fixedDeltaTime;
        }
    }
}
