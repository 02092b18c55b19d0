/*
 * Opens a lock and gate with no key or inventory check. Unlock plays the lock sound and animation
 * and starts a countdown. When FixedUpdate runs timer down, OpenDoor plays the gate sound and
 * animation on the same AudioSource.
 */
using UnityEngine;

public class LockScript : MonoBehaviour {

    public Animator lockAnim;
    public Animator doorAnim;
    public AudioClip clipLock;
    public AudioClip clipGate;
    public AudioSource source;
    public bool start;
    public float timer = 2.0f;

    void Start () {
	
	}

    void FixedUpdate()
    {
        if (start == true)
        {
            if (timer <= 0)
            {
                start = false;
                OpenDoor();
            }
            else
            {
                timer -= Time.fixedDeltaTime;
            }
        }
    }
    public void Unlock()
    {
        source.clip = clipLock;
        source.Play();
        lockAnim.SetBool("LockOpen", true);
        start = true;
    }
    public void OpenDoor()
    {
        source.clip = clipGate;
        source.Play();
        doorAnim.SetBool("GateOpen", true);
    }
}
