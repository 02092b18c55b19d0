/*
 * Finishes the owl puzzle once all eight I2RotateOwl pieces report isReady, and does nothing until
 * then. On success it awards an achievement, opens both cabinet doors through their Animators,
 * shows six statue bases, and plays a camera cutscene with a sound and a voice clip. It also
 * strips the owls and doors of their scripts so none of them can be used again. Each scene lookup
 * by name is wrapped in try/catch, so a missing object only prints a message and the rest still
 * runs.
 */
using UnityEngine;
using UnityEngine.UI;

public class I2OwlController : MonoBehaviour
{
    public CustceneCameraController ccc;
    public AudioSource source;
    public GameObject statueBase1, statueBase2, statueBase3, statueBase4, statueBase5, statueBase6;
    public LeftCabinetDoor lcd;
    public RightCabinetDoor rcd;
    public bool owlPuzzleComplete;
    public I2RotateOwl owl1, owl2, owl3, owl4, owl5, owl6, owl7, owl8;
    // Start is called before the first frame update
    void Start()
    {
        // The camera controller comes from a scene object named "CutsceneCamerasController", so
        // this replaces any value set in the Inspector.
        ccc = GameObject.Find("CutsceneCamerasController").GetComponent<CustceneCameraController>();
    }

    public void TestPuzzleComplete()
    {
        // Every one of the eight flags must be true, and a single false one skips the whole block.
        if(owl1.isReady && owl2.isReady && owl3.isReady && owl4.isReady && owl5.isReady && owl6.isReady && owl7.isReady && owl8.isReady)
        {
            try
            {
                // If Find returns null, GetComponent throws, and the catch below stops that from
                // halting the completion sequence.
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
            // Destroy only takes effect after the current frame's update, so reading lcd.source on
            // the next line still works.
            Destroy(lcd.gameObject.GetComponent<LeftCabinetDoor>());
            lcd.source.Play();

            rcd.Unlock();
            rcd.GetComponent<Animator>().SetBool("DoorOpen", true);
            Destroy(rcd.gameObject.GetComponent<RightCabinetDoor>());

            owlPuzzleComplete = true;
            // Removing each owl's BoxCollider and rotate script leaves the owls fixed in their
            // solved pose.
            Destroy(owl1.GetComponent<BoxCollider>());
            Destroy(owl1.GetComponent<I2RotateOwl>());
            Destroy(owl2.GetComponent<BoxCollider>());
            Destroy(owl2.GetComponent<I2RotateOwl>());
            Destroy(owl3.GetComponent<BoxCollider>());
            Destroy(owl3.GetComponent<I2RotateOwl>());
            Destroy(owl4.GetComponent<BoxCollider>());
            Destroy(owl4.GetComponent<I2RotateOwl>());
            Destroy(owl5.GetComponent<BoxCollider>());
            Destroy(owl5.GetComponent<I2RotateOwl>());
            Destroy(owl6.GetComponent<BoxCollider>());
            Destroy(owl6.GetComponent<I2RotateOwl>());
            Destroy(owl7.GetComponent<BoxCollider>());
            Destroy(owl7.GetComponent<I2RotateOwl>());
            Destroy(owl8.GetComponent<BoxCollider>());
            Destroy(owl8.GetComponent<I2RotateOwl>());

            ccc.PlayCameraCutscene("Owl Cabinet Camera");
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
                //play sound
                GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(45);
            }
            catch
            {
                print("Cant find music manager");
            }
        }
    }
}
