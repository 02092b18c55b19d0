/*
 * Runs the finale of the shape-pillar puzzle. Begin plays the first clip, shows the three finished
 * shapes and starts a two-second brightening of the pillar lights, which FixedUpdate carries out.
 * TestAllCorrect waits until its three correct flags are all true. It then unlocks an achievement,
 * records the solve in GlobalVariables, swaps the wall, opens both doors, shakes the camera and
 * starts the music and voice. It also sets startEnd, so FixedUpdate disables the shapes'
 * I2SpecialObject components once endTimer runs out; isComplete keeps the finale from running
 * twice.
 */
using UnityEngine;

public class I2SpecialObjectController : MonoBehaviour
{
    /// <summary>
    /// Set by TestAllCorrect; while true, FixedUpdate counts endTimer down in seconds.
    /// </summary>
    public bool startEnd;
    public float endTimer = 1.5f;
    public I2CameraShakeController csc;
    public bool isComplete;
    MusicManager mm;
    public GameObject smoke;
    public GameObject smokeNode;

    /// <summary>
    /// Set only by Begin; while true, FixedUpdate keeps brightening the three pillar lights until
    /// lightUpTimer reaches zero.
    /// </summary>
    public bool lightsUp;
    public float lightUpTimer = 2;
    public AudioSource source;
    public AudioClip[] clips;

    GlobalVariables gv;

    public GameObject doneTriangle, doneSquare, doneOctagon;
    public Light pillar_1_triangle_light, pillar_2_square_light, pillar_3_octagon_light;
    public bool specialObject1Correct, specialObject2Correct, specialObject3Correct;

    public GameObject oldWall, newWall, leftDoor, rightDoor;

    void Start()
    {
        csc = GameObject.Find("Player").GetComponent<I2CameraShakeController>();
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        source = gameObject.GetComponent<AudioSource>();
        // GameObject.Find returns null when no object has that name, so GetComponent then throws;
        // the catch logs it and leaves mm unset.
        try
        {
            mm = GameObject.Find("MusicManager").GetComponent<MusicManager>();
        }
        catch
        {
            print("cant find invent controller on " + gameObject.name);
        }
    }

    public void Begin()
    {
        source.clip = clips[0];
        source.Play();
        doneTriangle.SetActive(true);
        doneSquare.SetActive(true);
        doneOctagon.SetActive(true);
        lightsUp = true;
    }

    void FixedUpdate()
    {
        // Each fixed step adds fixedDeltaTime to every light's intensity, about 1 per second: with
        // lightUpTimer at 2 and a 0.02 step, 100 steps add about 2 to each light's starting
        // intensity.
        if (lightsUp)
        {
            if (lightUpTimer <= 0)
            {
                lightsUp = false;
            }
            else
            {
                pillar_1_triangle_light.enabled = true;
                pillar_2_square_light.enabled = true;
                pillar_3_octagon_light.enabled = true;
                pillar_1_triangle_light.intensity += 1 * Time.fixedDeltaTime;
                pillar_2_square_light.intensity += 1 * Time.fixedDeltaTime;
                pillar_3_octagon_light.intensity += 1 * Time.fixedDeltaTime;
                lightUpTimer -= Time.fixedDeltaTime;
            }
        }

        if (startEnd)
        {
            // Fires once when endTimer runs out: with 1.5 and a 0.02 step, that is about 75 fixed
            // steps after TestAllCorrect set startEnd.
            if (endTimer <= 0)
            {
                doneTriangle.GetComponent<I2SpecialObject>().enabled = false;
                doneSquare.GetComponent<I2SpecialObject>().enabled = false;
                doneOctagon.GetComponent<I2SpecialObject>().enabled = false;
                startEnd = false;
            }
            else
            {
                endTimer -= Time.fixedDeltaTime;
            }
        }
    }

    public void TestAllCorrect()
    {
        // isComplete is set inside this block, so later calls do nothing even though the three
        // flags stay true.
        if (!isComplete && specialObject1Correct && specialObject2Correct && specialObject3Correct)
        {
            try
            {
                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(6);
            }
            catch
            {
                print("Cant find unlocked");
            }
            gv.specialObjectPuzzleSolved = true;
            
            // The colliders go off at once so the shapes can't be clicked; their I2SpecialObject
            // scripts are disabled later by the startEnd countdown.
            doneTriangle.GetComponent<BoxCollider>().enabled = false;
            doneSquare.GetComponent<BoxCollider>().enabled = false;
            doneOctagon.GetComponent<BoxCollider>().enabled = false;
            startEnd = true;

            oldWall.SetActive(false);
            newWall.SetActive(true);
            leftDoor.GetComponent<Animator>().SetBool("DoorOpen", true);
            rightDoor.GetComponent<Animator>().SetBool("DoorOpen", true);
            
            source.clip = clips[1];
            // Play is skipped while the source still reports playing, for example if clips[0] from
            // Begin has not finished.
            if (!source.isPlaying)
            {
                source.Play();
            }
            
            // The smoke prefab and its spawn point are optional; nothing spawns when either is
            // unset.
            if (smoke != null && smokeNode != null)
            {
                Instantiate(smoke, smokeNode.transform.position, Quaternion.identity);
            }
            
            csc.StartShake(2, 5);
            mm.PlayStoryTrack(1, 0.85f, 1);
            isComplete = true;
            // Each lookup has its own try, so a missing Triumph or Voice Manager object only logs
            // and does not stop the other.
            try
            {
                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
            }
            catch
            {
                print("cant find triumph sound");
            }
            try
            {
                GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(46);
            }
            catch
            {
                print("Cant find music manager");
            }
        }
    }
}
