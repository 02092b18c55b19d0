/*
 * Plays voice clips through every speaker in the level at once. Start collects the AudioSource of
 * each object tagged "Speaker". PlayStoryClip and PlayOtherClip put the same clip on all sources
 * and play it, and both restart the ambient countdown. FixedUpdate plays a random extra clip each
 * time otherTimer runs out, which is 600 seconds by default.
 */
using UnityEngine;

public class I2VoiceManager : MonoBehaviour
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
    void Start()
    {
        int i = 0;
        // find all objects with the Speaker tag in the level.
        sourcesGameObjects = GameObject.FindGameObjectsWithTag("Speaker");
        // resize the sources array to fit in as many as we have.
        System.Array.Resize<AudioSource>(ref sources, sourcesGameObjects.Length);
        foreach (GameObject j in sourcesGameObjects)
        {

            // get te audiosource of each Object that has a Speaker Tag
            sources[i] = (AudioSource)j.GetComponent<AudioSource>();
            // add to increase the write to array
            i = i + 1;

        }

    }

    public void PlayStoryClip(int _value)
    {

        // loop for each audio source
        foreach (AudioSource item in sources)
        {
            // Both branches end the same way; a source that is playing is stopped first. Example:
            // _value 1 plays storyClips[0]. _value 0 indexes -1, which throws and is caught, so
            // that source stays silent.
            if (item.isPlaying == false)
            {
                // if it's not playing, change the clips, then play it
                try
                {
                    // decrement _value by one because the story starts with 1 not 0
                    item.clip = storyClips[_value - 1];
                    item.Play();
                }

                catch
                {

                }

            }
            else
            {
                // if it is playing stop, change the clips then play it
                item.Stop();
                try
                {
                    // decrement the _value by one because the story starts with 1 not 0
                    item.clip = storyClips[_value - 1];

                    item.Play();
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
        foreach (AudioSource item in sources)
        {
            // The index is 0-based here, unlike the 1-based story number in PlayStoryClip.
            item.clip = extraClips[_value];
            item.Play();
        }
        otherTimer = otherDefaultTimer;
    }

    public void AddHandHeldReceiverToSources()
    {
        // The size is based on the speaker count, so the hand radio always takes the single slot
        // after the speakers. Calling this again replaces that slot rather than adding another.
        System.Array.Resize<AudioSource>(ref sources, sourcesGameObjects.Length + 1);
        sources[sources.Length - 1] = handRadio.GetComponent<AudioSource>();
    }

    void FixedUpdate()
    {
        if (otherTimer <= 0)
        {
            // Integer Random.Range excludes its upper bound, so any index from 0 to
            // extraClips.Length - 1 can be picked.
            PlayOtherClip(Random.Range(0, extraClips.Length));
            otherTimer = otherDefaultTimer;
        }
        else
        {
            otherTimer -= Time.fixedDeltaTime;
        }

    }
}
