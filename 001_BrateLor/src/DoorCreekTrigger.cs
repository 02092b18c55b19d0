/*
 * When the Player enters, this plays the creak, sets the door animator's DoorCreek flag and starts
 * the close timer. It then deactivates itself so it fires only once.
 */
using UnityEngine;

public class DoorCreekTrigger : MonoBehaviour
{
    public CloseDoorTimer cdt;
    public DoorOpenClose doc;
    public AudioSource doorCreek;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            doorCreek.Play();
            doc.anim.SetBool("DoorCreek", true);
            cdt.started = true;
            gameObject.SetActive(false);
        }
    }
}
