/*
 * Fades a sound in after a delay and later fades it out, counting in fixed physics steps. When
 * startTimer reaches zero, the clip starts once, the volume climbs toward maxVolume, and the stop
 * countdown begins. When stopTimer runs out, started is cleared, so the climb halts and the volume
 * drops each step.
 */
using UnityEngine;

public class BabyCry : MonoBehaviour
{
    public AudioSource source;
    public bool played, startedStop;
    public float startTimer = 10;
    public bool started = true;
    public float maxVolume = 0.6f;
    public float stopTimer = 62f;
    // Start is called before the first frame update
    void Start()
    {
        // The source starts silent, so the clip is inaudible until the climb begins.
        source.volume = 0f;
    }

    void FixedUpdate()
    {
        if (started)
        {
            if (startTimer <= 0)
            {
                startedStop = true;

                if (!played)
                {
                    source.Play();
                    played = true;
                }

                // With the 0.001 step at Unity's default 0.02 s fixed step, reaching 0.6 takes 600
                // steps, or 12 s.
                if (source.volume <= maxVolume)
                {
                    source.volume += 0.001f;
                    if (source.volume >= maxVolume)
                    {
                        source.volume = maxVolume;
                    }
                }
            }
            else
            {
                startTimer -= Time.fixedDeltaTime;
            }
        }

        if (startedStop)
        {
            if (stopTimer <= 0)
            {
                // Clearing started stops the climb above, so this decrease is the only change from
                // here on.
                started = false;
                source.volume -= 0.001f;
            }
            else
            {
                stopTimer -= Time.fixedDeltaTime;
            }
        }
    }
}
