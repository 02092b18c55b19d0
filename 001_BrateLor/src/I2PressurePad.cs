/*
 * One numbered floor pad of the pressure puzzle. While the controller's hasStarted is set,
 * stepping on the pad whose value equals the controller's counter counts as correct and advances
 * the counter. Any other pad calls PuzzleFailed. Update shows the correct or fail material while
 * the puzzle runs, and offMat otherwise.
 */
using UnityEngine;

public class I2PressurePad : MonoBehaviour
{
    public int value;
    public I2PressurePadController ppc;
    public AudioSource source;

    public AudioClip correctSound;
    public AudioClip failSound;

    public Material offMat;
    public Material correctMat;
    public Material failMat;

    private MeshRenderer rend;

    public bool padCorrect;

    // Use this for initialization
    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
        if (ppc == null)
        {
            try
            {
                ppc = GameObject.Find("PressurePadController").GetComponent<I2PressurePadController>();
            }
            catch
            {
                print("no pressure pad controller found on " + gameObject.name);
            }
        }

        rend = gameObject.GetComponent<MeshRenderer>();
        rend.material = offMat;

        padCorrect = false;

    }

    private void Update()
    {
        // Assumes ppc was found in Start; a null ppc throws here every frame.
        if (ppc.hasStarted)
        {
            if (padCorrect)
            {
                rend.material.Lerp(offMat, correctMat, 30f);
            }
            else
            {
                rend.material.Lerp(offMat, failMat, 30f);
            }

        }
        else
        {
            rend.material = offMat;
        }

    }

    private void OnTriggerEnter(Collider col)
    {
        if (ppc.hasStarted)
        {
            if (col.tag == "Player")
            {
                // Example: with counter at 3, only the pad with value 3 succeeds; stepping on it
                // raises counter to 4.
                if (ppc.counter == value)
                {
                    // Turning off the collider keeps a second step on a solved pad from counting
                    // again or failing.
                    GetComponent<BoxCollider>().enabled = false;
                    source.clip = correctSound;
                    source.Play();
                    ppc.counter++;
                    padCorrect = true;

                    // The counter is raised first, so reaching 22 means pads 0 to 21 were stepped
                    // on in order.
                    if (ppc.counter == 22)
                    {
                        ppc.PuzzleComplete();
                    }
                }
                else
                {
                    source.clip = failSound;
                    source.Play();
                    padCorrect = false;
                    // The controller then turns off every pad's collider and, a second later,
                    // resets the counter.
                    ppc.PuzzleFailed();
                }
            }
        }
    }
}
