/*
 * Runs a timed scare once another component sets hasStarted; this class never sets it itself. With
 * the default timer of 4, at 3.5 s the lamp swaps to its off version, the flashlight animator's On
 * goes false and the jump sound plays once; at 4 s the monster is hidden. The flashlight countdown
 * also starts at 3.5 s, so about 4.5 s in the flashlight flickers, music plays, gt.started2 is set
 * and hasStarted is cleared, which ends every branch.
 */
using UnityEngine;

public class MonsterMoveTimer : MonoBehaviour
{
    public AudioSource music;
    public GlitchTimer gt;
    public AudioSource jump;
    public bool soundPlayed;
    public float timer = 4f;
    public Animator flashlight;
    public float flTimer = 1;
    public bool flStarted;
    public bool hasStarted;
    public GameObject monster, lampOn, lampOff;

    // Start is called before the first frame update
    void Start()
    {
        lampOn.SetActive(true);
        lampOff.SetActive(false);
    }

    private void FixedUpdate()
    {
        if (hasStarted)
        {
            if (timer <= 0)
            {
                // Once timer reaches zero it is no longer decremented, so this branch repeats each
                // step until hasStarted is cleared.
                monster.SetActive(false);
            }
            else if (timer <= 0.5)
            {
                lampOn.SetActive(false);
                lampOff.SetActive(true);
                flStarted = true;
                flashlight.SetBool("On", false);
                if (!soundPlayed)
                {
                    jump.Play();
                    soundPlayed = true;
                }
                timer -= Time.fixedDeltaTime;
            }
            else
            {
                timer -= Time.fixedDeltaTime;
            }
            if (flStarted)
            {
                if (flTimer <= 0)
                {
                    flashlight.SetBool("Flicker", true);
                    music.Play();
                    gt.started2 = true;
                    hasStarted = false;
                }
                else
                {
                    flTimer -= Time.fixedDeltaTime;
                }
            }

        }
    }
}
