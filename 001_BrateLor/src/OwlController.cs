/*
 * Checks whether all eight owls report ready and, once they do, runs the puzzle's payoff: it
 * unlocks and opens both cabinet doors, shows six statue bases, strips each owl of its collider
 * and RotateOwl script, and starts a camera cutscene with sounds and a voice clip.
 * TestPuzzleComplete is public and does nothing until every owl's isReady is true. The camera
 * controller it needs at the end is looked up in Start, so Start must have run first.
 */
using UnityEngine;

public class OwlController : MonoBehaviour
{
    public CustceneCameraController ccc;
    public AudioSource source;

    public GameObject statueBase1;
    public GameObject statueBase2;
    public GameObject statueBase3;
    public GameObject statueBase4;
    public GameObject statueBase5;
    public GameObject statueBase6;
    public LeftCabinetDoor lcd;
    public RightCabinetDoor rcd;
    /// <summary>
    /// Set true inside the completion branch; nothing in this class reads it.
    /// </summary>
    public bool owlPuzzleComplete = false;
    // Use this for initialization
    void Start()
    {
        ccc = GameObject.Find("CutsceneCamerasController").GetComponent<CustceneCameraController>();
    }

    public RotateOwl owl1;         //  \
    public RotateOwl owl2;         //  | These are references to scripts on each separate owl object
    public RotateOwl owl3;         //  |
    public RotateOwl owl4;         //  |
    public RotateOwl owl5;         //  |
    public RotateOwl owl6;         //  |           
    public RotateOwl owl7;         //  |
    public RotateOwl owl8;         //  / For eight owls...
    public void TestPuzzleComplete()
    {
        // Every owl must be ready at the same time; a single owl that isn't keeps the whole
        // sequence from running.
        if (owl1.isReady && owl2.isReady && owl3.isReady && owl4.isReady && owl5.isReady && owl6.isReady && owl7.isReady && owl8.isReady)
        {
            // If the Unlocker object or its component is absent, the lookup throws and the catch
            // only logs, so the rest of the sequence still runs.
            try
            {
                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(8);
            }
            catch
            {
                print("Cant find unlocked");
            }

            if (source != null)
            {
                source.Play();
            }

            lcd.Unlock();
            rcd.Unlock();
            statueBase1.SetActive(true);
            statueBase2.SetActive(true);
            statueBase3.SetActive(true);
            statueBase4.SetActive(true);
            statueBase5.SetActive(true);
            statueBase6.SetActive(true);

            lcd.Unlock();
            lcd.GetComponent<Animator>().SetBool("DoorOpen", true);
            // Destroy is deferred until the end of the frame, so lcd can still be used on the next
            // line to play its door sound.
            Destroy(lcd.gameObject.GetComponent<LeftCabinetDoor>()); // Script not needed any longer
            lcd.source.Play();

            rcd.Unlock();
            rcd.GetComponent<Animator>().SetBool("DoorOpen", true);
            Destroy(rcd.gameObject.GetComponent<RightCabinetDoor>()); // Script not needed any longer
            owlPuzzleComplete = true;

            // Both components come off each of the eight owls, so their RotateOwl scripts no
            // longer run once the puzzle is solved.
            Destroy(owl1.GetComponent<BoxCollider>());
            Destroy(owl1.GetComponent<RotateOwl>());
            Destroy(owl2.GetComponent<BoxCollider>());
            Destroy(owl2.GetComponent<RotateOwl>());
            Destroy(owl3.GetComponent<BoxCollider>());
            Destroy(owl3.GetComponent<RotateOwl>());
            Destroy(owl4.GetComponent<BoxCollider>());
            Destroy(owl4.GetComponent<RotateOwl>());
            Destroy(owl5.GetComponent<BoxCollider>());
            Destroy(owl5.GetComponent<RotateOwl>());
            Destroy(owl6.GetComponent<BoxCollider>());
            Destroy(owl6.GetComponent<RotateOwl>());
            Destroy(owl7.GetComponent<BoxCollider>());
            Destroy(owl7.GetComponent<RotateOwl>());
            Destroy(owl8.GetComponent<BoxCollider>());
            Destroy(owl8.GetComponent<RotateOwl>());

            ccc.PlayCameraCutscene("Owl Cabinet Camera");
            try
            {
                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
            }
            catch {
                print("cant find triumph sound");
            }

            try
            {
                GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(45);
            }
            catch
            {
                print("Cant find music manager");
            }
        }
    }
}
