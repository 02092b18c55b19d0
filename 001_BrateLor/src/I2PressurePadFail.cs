/*
 * A wrong tile in the pressure puzzle. While the controller's hasStarted is set, any player entry
 * plays this tile's sound and calls PuzzleFailed. The controller locks every tile, so one failure
 * ends the run.
 */
using UnityEngine;

public class I2PressurePadFail : MonoBehaviour
{
    public I2PressurePadController ppc;
    public AudioSource source;
    public GameObject player;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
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

    }

    private void OnTriggerEnter(Collider col)
    {
        // Assumes ppc was found in Start; a null ppc throws on any trigger entry.
        if (ppc.hasStarted)
        {
            if (col.tag == "Player")
            {
                
                    source.Play();
                    ppc.PuzzleFailed();
                
            }
        }
    }
}
