/*
 * Runs a timed pressure-pad puzzle. ResetPuzzle arms it by enabling every pad and fail-pad
 * collider and setting hasStarted. PuzzleComplete opens the gate and disarms the pads, while
 * PuzzleFailed disarms them and starts a countdown. FixedUpdate runs that countdown; when it ends,
 * it plays the fail sound and calls StopPuzzle to clear the pads and counter. Both end paths also
 * set the lever's isOn back to false.
 */
using UnityEngine;

public class PressurePadController : MonoBehaviour
{
    public PressurePadSwitch pps;

    public PressurePad[] pads;
    public PressurePadFail[] failPads;

    public int counter;

    public bool hasStarted;

    public Animator anim;
    public AudioSource source;
    public AudioClip unlockSound;
    public AudioClip failSound;

    public bool isPuzzleComplete;
    public bool winTimerStarted;

    private void Start()
    {
        //if there are no pads set
        if (pads[0] == null)
        {
            print("no pads set");
        }
        else
        {
            // disables the collider of each pad
            foreach (PressurePad p in pads)
            {
                // Colliders stay off until ResetPuzzle turns them on, so the pads react to nothing
                // before the lever is pulled.
                p.GetComponent<BoxCollider>().enabled = false;
            }
        }
        if (failPads[0] == null)
        {
            print("no fail pads set");
        }
        else
        {
            foreach (PressurePadFail p in failPads)
            {
                p.GetComponent<BoxCollider>().enabled = false;
            }
        }

        source = gameObject.GetComponent<AudioSource>();
        hasStarted = false;
    }
    public bool timerStarted;
    public float timer = 1f;

    private void FixedUpdate()
    {
        // Only PuzzleFailed sets timerStarted; with the default 1 second and a 0.02 s fixed step,
        // the fail sound comes after about 50 steps.
        if (timerStarted)
        {
            if (timer <= 0f)
            {
                hasStarted = false;
                timerStarted = false;
                source.volume = 0.6f;
                source.clip = failSound;
                source.Play();
                // Reset here so the next failure waits the full second again.
                timer = 1f;
                StopPuzzle();
            }
            else 
            {
                timer -= Time.fixedDeltaTime;
            }
        }
    }

    public float winTimer = 2.5f;

    public void PuzzleComplete()
    {
        try
        {
            // If no "Unlocker" object exists, Find returns null, the chained call throws and the
            // catch only logs; the gate still opens below.
            GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(15);
        }
        catch
        {
            print("Cant find unlocked");
        }
        source.clip = unlockSound;
        source.Play();
        anim.SetBool("GateOpen",true);
        isPuzzleComplete = true;
        hasStarted = false;
        foreach (PressurePad p in pads)
        {
            p.GetComponent<BoxCollider>().enabled = false;
            // padCorrect is cleared so a later ResetPuzzle starts every pad unsolved.
            p.padCorrect = false;
        }
        foreach (PressurePadFail p in failPads)
        {
            p.GetComponent<BoxCollider>().enabled = false;
        }
        pps.isOn = false;

    }

    public void PuzzleFailed()
    {
        foreach (PressurePad p in pads)
        {
            p.GetComponent<BoxCollider>().enabled = false;
            p.padCorrect = false;
        }
        foreach (PressurePadFail p in failPads)
        {
            p.GetComponent<BoxCollider>().enabled = false;
        }
        // hasStarted stays true until the countdown in FixedUpdate ends, but the fail pads cannot
        // fire again because their colliders are now off.
        timerStarted = true;
        winTimerStarted = true;
        pps.isOn = false;
    }

    public void StopPuzzle()
    {
        foreach (PressurePad p in pads)
        {
            p.gameObject.GetComponent<PressurePad>().padCorrect = false;
            p.gameObject.GetComponent<BoxCollider>().enabled = false;
        }
        foreach (PressurePadFail p in failPads)
        {
            p.GetComponent<BoxCollider>().enabled = false;
        }
        // Only StopPuzzle and ResetPuzzle zero counter; PuzzleComplete leaves it as it was.
        counter = 0;
    }

    public void ResetPuzzle()
    {
        hasStarted = true;
        foreach (PressurePad p in pads)
        {
            p.gameObject.GetComponent<PressurePad>().padCorrect = false;
            p.gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        foreach (PressurePadFail p in failPads)
        {
            p.GetComponent<BoxCollider>().enabled = true;
        }
        counter = 0;
    }
}
