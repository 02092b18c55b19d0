/*
 * Holds isReady true while this object overlaps either the start-door trigger or the end-door
 * trigger of the current section, and clears it on leaving either one.
 */
using UnityEngine;

public class ActivateEndDoorTrigger : MonoBehaviour
{
    public bool isReady;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        // The expected name is built from the Globals section number on every contact; for
        // example, section 3 matches only "End Door Trigger 3".
        if (col.name == "End Door Trigger " + GameObject.Find("Globals").GetComponent<Globals>().sectionNumber)
        {
            isReady = true;
        }

        if (col.name == "Start Door Trigger")
        {
            isReady = true;
        }
    }

    void OnTriggerExit(Collider col)
    {
        if (col.name == "End Door Trigger " + GameObject.Find("Globals").GetComponent<Globals>().sectionNumber)
        {
            isReady = false;
        }

        if (col.name == "Start Door Trigger")
        {
            isReady = false;
        }
    }
}
