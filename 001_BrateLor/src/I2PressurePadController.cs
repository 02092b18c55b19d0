/*
 * Runs the pressure pad puzzle. The switch calls ResetPuzzle to open a run: hasStarted is set,
 * counter is zeroed and every pad collider is enabled. Pads report back through PuzzleComplete or
 * PuzzleFailed, and both lock all pads and set the switch's isOn to false. A failure also starts a
 * one-second timer in FixedUpdate that plays the fail sound, clears hasStarted and calls
 * StopPuzzle to zero the counter.
 */
using UnityEngine;

public class I2PressurePadController : MonoBehaviour
{
    public I2PressurePadSwitch pps;
    public I2PressurePad[] pads;

    public I2PressurePadFail[] failPads;

    /// <summary>
    /// Index of the next correct pad, shared with I2PressurePad, which compares and raises it.
    /// </summary>
    public int counter;
    /// <summary>
    /// Gate read by every pad before it reacts to the player.
    /// </summary>
    public bool hasStarted;

    public Animator anim;

    public AudioSource source;
    public AudioClip unlockSound;
    public AudioClip failSound;

    //we just revert "hasstarted" to false to lock all the puzzle pads

    public bool isPuzzleComplete;

    public bool winTimerStarted;
    public bool timerStarted;
    public float timer = 1;
    public float winTimer = 2.5f;


    // Use this for initialization
    void Start()
    {

        // Only the first slot is checked. Any null entry later in the array throws in the loop.
        if (pads[0] == null)
        {
            print("no pads set");
        }
        else
        {
            foreach (I2PressurePad pad in pads)
            {
                // Pads stay inert until the switch starts a run.
                pad.GetComponent<BoxCollider>().enabled = false;
            }
        }

        if (failPads[0] == null)
        {
            print("no fail pads set");
        }
        else
        {
            foreach (I2PressurePadFail pad in failPads)
            {
                pad.GetComponent<BoxCollider>().enabled = false;
            }
        }

        source = gameObject.GetComponent<AudioSource>();
        hasStarted = false;
    }

    void FixedUpdate()
    {
        if (timerStarted)
        {
            // The fail sound waits one second after PuzzleFailed. During that second hasStarted is
            // still true, but the disabled colliders keep pads from firing.
            if (timer <= 0)
            {
                //full fail with sound 

                hasStarted = false;
                timerStarted = false;
                source.volume = 0.6f;
                source.clip = failSound; 
                source.Play();

                // Restores the one-second delay for the next failure.
                timer = 1;
                StopPuzzle();
            }
            else
            {
                timer -= Time.fixedDeltaTime;
            }
        }

    }

    public void PuzzleComplete()
    {
        try
        {
            GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(15);
        }
        catch { print("Cant find unlocked"); }
        source.clip = unlockSound;
        source.Play();
        anim.SetBool("GateOpen", true);
        isPuzzleComplete = true;
        // Clearing hasStarted and resetting padCorrect returns every pad to offMat in its Update.
        hasStarted = false;
        foreach (I2PressurePad pad in pads)
        {
            pad.GetComponent<BoxCollider>().enabled = false;
            pad.padCorrect = false;
        }

        foreach (I2PressurePadFail pad in failPads)
        {
            pad.GetComponent<BoxCollider>().enabled = false;
        }

        // Resets the switch's flag; the switch's own cooldown decides when it can be pulled again.
        pps.isOn = false;

    }


    public void PuzzleFailed()
    {
        foreach (I2PressurePad pad in pads)
        {
            pad.GetComponent<BoxCollider>().enabled = false;
            pad.padCorrect = false;
        }

        foreach (I2PressurePadFail pad in failPads)
        {
            pad.GetComponent<BoxCollider>().enabled = false;
        }

        // Starts the delayed fail handling in FixedUpdate; counter stays as it was until
        // StopPuzzle runs.
        timerStarted = true;
        winTimerStarted = true;
        pps.isOn = false;
    }

    public void StopPuzzle()
    {
        foreach (I2PressurePad pad in pads)
        {
            pad.gameObject.GetComponent<I2PressurePad>().padCorrect = false;
            pad.gameObject.GetComponent<BoxCollider>().enabled = false;
        }

        foreach (I2PressurePadFail pad in failPads)
        {
            pad.GetComponent<BoxCollider>().enabled = false;
        }

        counter = 0;
    }

    public void ResetPuzzle()
    {
        // Setting hasStarted first means pads can act as soon as their colliders are enabled
        // below.
        hasStarted = true;
        foreach (I2PressurePad pad in pads)
        {
            pad.gameObject.GetComponent<I2PressurePad>().padCorrect = false;
            pad.gameObject.GetComponent<BoxCollider>().enabled = true;
        }

        foreach (I2PressurePadFail pad in failPads)
        {
            pad.GetComponent<BoxCollider>().enabled = true;
        }

        // Zeroing the counter makes the pad with value 0 the next correct one.
        counter = 0;
    }
}
