/*
 * Plays numbered vocal clips on one AudioSource. PlayVocal sets vocalClips[number] on the source
 * and plays it, stopping whatever vocal was still playing; the end cutscene uses 8 and 9. Start
 * takes the AudioSource on the same object when none is assigned.
 */
using UnityEngine;

public class VocalManager : MonoBehaviour
{
    public AudioSource source;
    public AudioClip[] vocalClips;

    // Use this for initialization
    private void Start()
    {
        if (source == null)
        {
            try
            {
                source = this.gameObject.GetComponent<AudioSource>();
            }
            catch
            {
                print("No audio source attached to vocal manager");
            }
        }
    }

    public void PlayVocal(int _value)
    {
        try
        {
            // Vocal numbers are the array index, so 8 plays vocalClips[8]. An out-of-range
            // number is caught and nothing plays.
            if (source.isPlaying)
            {
                source.Stop();
            }
            source.clip = vocalClips[_value];
            source.Play();
        }
        catch
        {
            print("cant play vocal " + _value);
        }
    }
}
