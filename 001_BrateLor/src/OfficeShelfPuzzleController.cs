/*
 * Finishes the shelf puzzle once the shelf controllers have set all three shelf flags. It then
 * plays a story voice clip, reveals the safe, releases the painting to physics and plays a triumph
 * sound.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OfficeShelfPuzzleController : MonoBehaviour
{
    public bool puzzleComplete;

    public bool shelf1Complete;
    public bool shelf2Complete;
    public bool shelf3Complete;

    public Rigidbody paintingRig;

    public GameObject safe;
   
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void TestPuzzleCompelte()
    {
        if (shelf1Complete == true)
        {
            if (shelf2Complete == true)
            {
                if (shelf3Complete == true)
                {
                    print("All done");

                    // Each lookup sits in its own try, so a missing Voice Manager or Triumph
                    // object only prints a message and the rest of the reward still happens.
                    try
                    {
                        GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(42);
                    }
                    catch
                    {
                        print("Cant find music manager");
                    }

                    puzzleComplete = true;
                    safe.SetActive(true);
                    // Clearing isKinematic hands the painting's Rigidbody over to the physics
                    // simulation, so it can now be moved by physics.
                    paintingRig.isKinematic = false;

                    //Noise
                    try
                    {
                        GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
                    }
                    catch
                    {
                        print("cant find triumph sound");
                    }
                }
            }
        }
    }
}
