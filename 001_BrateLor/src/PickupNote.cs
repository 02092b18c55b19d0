/*
 * Opens note noteNumber in the NoteReader when the player clicks it while hovering within 2.5
 * units and no note is already being read.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PickupNote : MonoBehaviour {

    public int noteNumber;
    public NoteReader nr;

    public GameObject player;

    public bool canPressE;

    // Use this for initialization
    void Start ()
    {
     
    }
	
	// Update is called once per frame
	void Update () {

        if (canPressE && Input.GetButtonDown("Fire1"))
        {
            // Distance is rechecked at click time because the player may have walked away while
            // the cursor stayed on the note.
            if(Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
            {
                if (!nr.isReading)
                {
                    nr.StartReadNote(noteNumber);
                }
            }                                        
        }
    }

    void OnMouseOver()
    {
        if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
        {
            canPressE = true;
        }      
    }

    void OnMouseExit()
    {
        canPressE = false;
    }
}
