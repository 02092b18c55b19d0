/*
 * Plays its audio source when the player enters, then deactivates itself so it fires once; the
 * cave statue object also unlocks achievement 16.
 */
using UnityEngine;

public class I2PlayAudioSource : MonoBehaviour
{
    public AudioSource source;
    public float volume = 1;
   

    public void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            if(gameObject.name == "_T 14 Music Cave Statue")
            {
                try
                {
                    GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(16);
                }
                catch { print("Cant find unlocked"); }
            }

            // A source already playing is not restarted, so volume only changes on a fresh start.
            if (!source.isPlaying)
            {
                source.volume = volume;
                source.Play();
            }
            gameObject.SetActive(false);

        }

    }

    public void Load()
    {
        Destroy(gameObject);
    }
}
