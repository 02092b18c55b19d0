/*
 * Checks whether all four light pictures are ready and, when they are, ends the puzzle. It sets
 * isComplete, strips the lever script and BoxCollider from each of the four named levers, calls
 * Unlock on ls and plays the Triumph sound.
 */
using UnityEngine;

public class I2LightPictureController : MonoBehaviour 
{
    public bool isComplete;
    public LockScript ls;
    public bool walesReady,germanyReady,russiaReady,americaReady;
	// Use this for initialization
	void Start () 
    {
	
	}
    public void TestComplete()
    {
        // If any one flag is false nothing changes, so this can be called after every lever step.
        if(walesReady && germanyReady && russiaReady && americaReady)
        {
            isComplete = true;
            // Each lever is handled in its own try, so a missing lever only logs and the others
            // are still disabled.
            try
            {
                Destroy(GameObject.Find("Light Picture Lever A").GetComponent<LightPictureLever>());
                Destroy(GameObject.Find("Light Picture Lever A").GetComponent<BoxCollider>());
            }
            catch { print("lpc 1"); }
            try
            {
                Destroy(GameObject.Find("Light Picture Lever B").GetComponent<LightPictureLever>());
                Destroy(GameObject.Find("Light Picture Lever B").GetComponent<BoxCollider>());
            }
            catch { print("lpc 2"); }
            try
            {
                Destroy(GameObject.Find("Light Picture Lever C").GetComponent<LightPictureLever>());
                Destroy(GameObject.Find("Light Picture Lever C").GetComponent<BoxCollider>());
            }
            catch { print("lpc 3"); }
            try
            {
                Destroy(GameObject.Find("Light Picture Lever D").GetComponent<LightPictureLever>());
                Destroy(GameObject.Find("Light Picture Lever D").GetComponent<BoxCollider>());
            }
            catch { print("lpc 4"); }
            ls.Unlock();
            try {    GameObject.Find("Triumph").GetComponent<AudioSource>().Play(); }
        catch{ print("cant find triumph sound"); }
           
        }

    }
}
