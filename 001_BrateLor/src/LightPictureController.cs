/*
 * Collects readiness flags from the four light pictures and finishes the puzzle when all of them
 * are set. Each lever calls TestComplete after a pull. Once every flag is true, it marks
 * isComplete and removes the lever script and box collider from each of the four levers so they
 * can no longer be used. It then unlocks the linked lock and plays the triumph sound.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LightPictureController : MonoBehaviour
{
    public bool isComplete = false;
    public LockScript ls;
    public bool walesReady;
    public bool germanyReady;
    public bool russiaReady;
    public bool americaReady;
    // Use this for initialization
    void Start()
    {
    }

    /// <summary>
    /// The nested checks mean nothing happens unless all four flags are true at the moment of the
    /// call.
    /// </summary>
    public void TestComplete() {
        if (walesReady == true) {
            if (germanyReady == true) {
                if (russiaReady == true) {
                    if (americaReady == true) {
                        isComplete = true;
                        try {
                            // Each lever is handled in its own try block, so a missing object only
                            // prints a short tag and the remaining levers are still processed.
                            Destroy(GameObject.Find("Light Picture Lever A").GetComponent<LightPictureLever>());
                            Destroy(GameObject.Find("Light Picture Lever A").GetComponent<BoxCollider>());
                        } catch {
                            print("lpc 1");
                        }
                        try {
                            Destroy(GameObject.Find("Light Picture Lever B").GetComponent<LightPictureLever>());
                            Destroy(GameObject.Find("Light Picture Lever B").GetComponent<BoxCollider>());
                        } catch {
                            print("lpc 2");
                        }
                        try {
                            Destroy(GameObject.Find("Light Picture Lever C").GetComponent<LightPictureLever>());
                            Destroy(GameObject.Find("Light Picture Lever C").GetComponent<BoxCollider>());
                        } catch {
                            print("lpc 3");
                        }
                        try {
                            Destroy(GameObject.Find("Light Picture Lever D").GetComponent<LightPictureLever>());
                            Destroy(GameObject.Find("Light Picture Lever D").GetComponent<BoxCollider>());
                        } catch {
                            print("lpc 4");
                        }
                        // ls has to be assigned in the Inspector, because nothing here looks it
                        // up.
                        ls.Unlock();
                        try {
                            GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
                        }catch {
                            print("cant find triumph sound");
                        }
                    }
                }
            }
        }
    }
}
