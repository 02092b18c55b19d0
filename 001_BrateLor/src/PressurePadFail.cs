/*
 * Fails the pressure-pad puzzle when the player enters this pad while the puzzle is armed: it
 * plays its own sound and calls PuzzleFailed on the controller, which it finds by name if none was
 * set.
 */
using UnityEngine;

public class PressurePadFail : MonoBehaviour
{

    public PressurePadController ppc;
    public AudioSource source;
    public GameObject player;

    private void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        source = gameObject.GetComponent<AudioSource>();
        if (ppc == null)
        {
            try
            {
                ppc = GameObject.Find("PressurePadController").GetComponent<PressurePadController>();
            }
            catch
            {
                print("no pressure pad controller found on " + gameObject.name);
            }
        }
    }
    //if player enters this trigger box, the puzzle fails
    private void OnTriggerEnter(Collider col)
    {
        if (ppc.hasStarted && col.tag == "Player")
        {
            source.Play();
            ppc.PuzzleFailed();
        }
    }
}
