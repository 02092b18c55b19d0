/*
 * Plays one of four assigned clips on a single AudioSource, chosen by a string key such as "Key"
 * or "General".
 */
using UnityEngine;

public class I2PickupSounds : MonoBehaviour {
    public AudioSource source;
    public AudioClip keySound;
    public AudioClip noteSound;
    public AudioClip generalSound;
    public AudioClip bottleSound;
	// Use this for initialization
	void Start () {
        // Falls back to the AudioSource on this object when none is assigned.
        if (source == null)
        {
            try
            {
                source = gameObject.GetComponent<AudioSource>();
            }
            catch
            {
                print("no audio source on " + gameObject.name);
            }
        }
	}


    /// <summary>
    /// Each call replaces the clip, so a new pickup sound cuts off the one before it. Names other
    /// than the four listed do nothing.
    /// </summary>
    public void PlayPickupSound(string name)
    {
        if (name == "Key")
        {
            source.clip = keySound;
            source.Play();
        }
        else if (name == "Note")
        {
            source.clip = noteSound;
            source.Play();
        }
        else if (name == "Bottle")
        {
            source.clip = bottleSound;
            source.Play();
        }
        else if (name == "General")
        {
            source.clip = generalSound;
            source.Play();
        }
    }
}
