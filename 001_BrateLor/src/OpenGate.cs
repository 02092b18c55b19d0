/*
 * Plays the gate sound and sets the Animator's Open flag so its opening animation runs; debugMove
 * opens it at scene start.
 */
using UnityEngine;

public class OpenGate : MonoBehaviour
{
    public bool debugMove;
    public bool isOpen = false;

    public Animator anim;

    public AudioSource sound;

    // Use this for initialization
    void Start ()
    {
        if (debugMove)
        {
            Open();
        }
    }
	public void Open()
    {
        if (!isOpen)
        {
            isOpen = true;
            sound.Play();
            anim.SetBool("Open", true);
        }
    }   
}
