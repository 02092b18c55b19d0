/*
 * The counterpart of OpenDoorTimer. Once started (DoorCreekTrigger sets it when the door creaks
 * open), FixedUpdate counts the timer down, and when it runs out the door is closed again: the
 * animator's DoorCreek flag is cleared, a door that was opened normally is shut through CloseDoor,
 * and the close sound plays. started is then cleared, so this happens only once.
 */
using UnityEngine;

public class CloseDoorTimer : MonoBehaviour
{
    public bool started = false;                //has timer started
    public DoorOpenClose doc;                   //the door to close again

    public float timer = 5f;                    //timer defaults to 5 seconds

    // Use this for initialization
    void Start()
    {
    }

    void FixedUpdate()                          //fixed update since time based stuff
    {
        if (started)                            //has timer started
        {
            if (timer <= 0f)                    //if time is up
            {
                started = false;
                doc.anim.SetBool("DoorCreek", false);
                if (doc.isOpen)
                {
                    doc.CloseDoor();            //plays the close sound itself
                }
                else
                {
                    try
                    {
                        doc.source.clip = doc.closeSound;
                        doc.source.Play();
                    }
                    catch
                    {
                        print("No audio source attached to door");
                    }
                }
            }
            else                                //time is not up
            {
                timer -= Time.fixedDeltaTime;   //tick down the timer
            }
        }
    }
}
