/*
 * When the object named Player enters, this optionally plays a scare sound and pushes every listed
 * AddForce object forward.
 */
using UnityEngine;

public class AddForceTrigger : MonoBehaviour
{
    public AudioSource jumpScare;
    public bool playJumpScareSound;
    public AddForce[] objects;
    public float forceAmount = 500f;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            if (playJumpScareSound && jumpScare != null)
            {
                jumpScare.Play();
            }

            foreach(AddForce a in objects)
            {
                // Each object draws its own force; with the default 500, it falls between 490 and
                // 500.
                a.AddSomeForce(Random.Range(forceAmount - 10, forceAmount));
            }
        }
    }
}
