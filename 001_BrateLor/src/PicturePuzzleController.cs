/*
 * Tracks a 36-section picture puzzle as one ready flag per section and reacts when all of them are
 * true. On every click, PictureSection calls Activate or Deactivate with its value and then
 * TestComplete. Start sets each flag to a fixed starting value; Activate writes that same starting
 * value back, and Deactivate writes its opposite. Completion enables the door button and its
 * collider, turns the lights green, plays the sound and requests an achievement. The button then
 * sets isComplete, which stops further section clicks.
 */
using UnityEngine;

public class PicturePuzzleController : MonoBehaviour {

    public GameObject doorRedLight;
    public GameObject doorGreenLight;

    /// <summary>
    /// May be unassigned; the call on it is wrapped so the puzzle still completes without it.
    /// </summary>
    public AchievementUnlocker unlocker;

    /// <summary>
    /// Disabled in Start together with bc, so the button's Update doesn't run until TestComplete
    /// enables them again.
    /// </summary>
    public OpenDoorPuzzleButton odpb;
    public BoxCollider bc;

    public GameObject deathTrigger;
    public GameObject monster;

    /// <summary>
    /// Set to true by OpenDoorPuzzleButton when its button is pressed, not by this class;
    /// PictureSection ignores clicks once it is true.
    /// </summary>
    public bool isComplete;

    public AudioSource completeSound;

    public GameObject buttonDead;
    public GameObject buttonReady;
    public GameObject redLight;
    public GameObject greenLight;

    /// <summary>
    /// One flag per section value 1 to 36; the puzzle is solved when all are true at once.
    /// </summary>
    public bool p1_ready;
    public bool p2_ready;
    public bool p3_ready;
    public bool p4_ready;
    public bool p5_ready;
    public bool p6_ready;
    public bool p7_ready;
    public bool p8_ready;
    public bool p9_ready;

    public bool p10_ready;
    public bool p11_ready;
    public bool p12_ready;
    public bool p13_ready;
    public bool p14_ready;
    public bool p15_ready;
    public bool p16_ready;
    public bool p17_ready;
    public bool p18_ready;

    public bool p19_ready;
    public bool p20_ready;
    public bool p21_ready;
    public bool p22_ready;
    public bool p23_ready;
    public bool p24_ready;
    public bool p25_ready;
    public bool p26_ready;
    public bool p27_ready;

    public bool p28_ready;
    public bool p29_ready;
    public bool p30_ready;
    public bool p31_ready;
    public bool p32_ready;
    public bool p33_ready;
    public bool p34_ready;
    public bool p35_ready;
    public bool p36_ready;

    // Use this for initialization
    void Start ()
    {
        doorGreenLight.SetActive(false);

        odpb.enabled = false;
        bc.enabled = false;

        isComplete = false;
        monster.SetActive(false);

        deathTrigger.SetActive(false);

        // The red light shows until TestComplete swaps it for the green one.
        buttonDead.SetActive(true);
        buttonReady.SetActive(false);
        redLight.SetActive(true);
        greenLight.SetActive(false);

        // Starting values differ per section: a true flag already counts toward completion, a
        // false one needs the player's action. These values must match the ones Activate writes,
        // because the first click on a section calls Activate.
        p1_ready = false;
        p2_ready = false;
        p3_ready = false;
        p4_ready = true;
        p5_ready = true;
        p6_ready = false;
        p7_ready = true;
        p8_ready = false;
        p9_ready = false;

        p10_ready = false;
        p11_ready = false;
        p12_ready = true;
        p13_ready = false;
        p14_ready = true;
        p15_ready = true;
        p16_ready = false;
        p17_ready = false;
        p18_ready = false;

        p19_ready = true;
        p20_ready = false;
        p21_ready = false;
        p22_ready = false;
        p23_ready = false;
        p24_ready = true;
        p25_ready = false;
        p26_ready = false;
        p27_ready = true;

        p28_ready = false;
        p29_ready = true;
        p30_ready = false;
        p31_ready = false;
        p32_ready = true;
        p33_ready = false;
        p34_ready = true;
        p35_ready = false;
        p36_ready = false;
    }
	
    public void TestComplete()
    {
        // Checked after every click, so the block below runs again on any later click that leaves
        // all 36 flags true.
        if(       p1_ready == true && p2_ready == true && p3_ready == true && p4_ready == true && p5_ready == true
               && p6_ready == true && p7_ready == true && p8_ready == true && p9_ready == true && p10_ready == true
                && p11_ready == true && p12_ready == true && p13_ready == true && p14_ready == true && p15_ready == true
                && p16_ready == true && p17_ready == true && p18_ready == true && p19_ready == true && p20_ready == true
                && p21_ready == true && p22_ready == true && p23_ready == true && p24_ready == true && p25_ready == true
                && p26_ready == true && p27_ready == true && p28_ready == true && p29_ready == true && p30_ready == true
                && p31_ready == true && p32_ready == true && p33_ready == true && p34_ready == true && p35_ready == true
                && p36_ready == true
            )
        {
            // Enables the button script and collider found on buttonDead, separately from odpb and
            // bc below.
            buttonDead.GetComponent<OpenDoorPuzzleButton>().enabled = true;
            buttonDead.GetComponent<BoxCollider>().enabled = true;
            
            redLight.SetActive(false);
            greenLight.SetActive(true);

            odpb.enabled = true;
            bc.enabled = true;

            // The door lights switch here too; OpenDoorPuzzleButton sets them the same way again
            // when it is pressed.
            doorGreenLight.SetActive(true);
            doorRedLight.SetActive(false);

            try
            {
                // Passes 56 to the achievement unlocker; any exception from the call is caught and
                // logged so the rest of completion still runs.
                unlocker.UnlockAchivementValue(56);

            }
            catch
            {
                print("cant find achievement unlocker");
            }

            // Played after the achievement attempt, so a missing unlocker doesn't silence it.
            completeSound.Play();
        }
    }

    public void Activate(int value)
    {
        // Writes each section's starting value back, so a click that turns a section on leaves its
        // flag as Start set it. Example: section 4 starts true and stays true; section 1 starts
        // false and stays false. Values outside 1 to 36 match no case and change nothing.
        switch (value)
        {
            case 1:
                p1_ready = false;
                break;
            case 2:
                p2_ready = false;
                break;  
           case 3:
            p3_ready = false;
                break; 
           case 4:
            p4_ready = true;
                break; 
           case 5:
            p5_ready = true;
                break; 
           case 6:
            p6_ready = false;
                break;  
           case 7:
            p7_ready = true;
                break; 
           case 8:
            p8_ready = false;
                break; 
           case 9:
            p9_ready = false;
                break; 

           case 10:
            p10_ready = false;
                break; 
           case 11:
            p11_ready = false;
                break; 
           case 12:
            p12_ready = true;
                break; 
           case 13:
            p13_ready = false;
                break; 
           case 14:
            p14_ready = true;
                break; 
           case 15:
            p15_ready = true;
                break; 
           case 16:
            p16_ready = false;
                break; 
           case 17:
            p17_ready = false;
                break; 
           case 18:
            p18_ready = false;
                break; 

           case 19:
            p19_ready = true;
                break; 
           case 20:
            p20_ready = false;
                break; 
           case 21:
            p21_ready = false;
                break; 
           case 22:
            p22_ready = false;
                break; 
           case 23:
            p23_ready = false;
                break; 
           case 24:
            p24_ready = true;
                break; 
           case 25:
            p25_ready = false;
                break; 
           case 26:
            p26_ready = false;
                break; 
           case 27:
            p27_ready = true;
                break; 

           case 28:
            p28_ready = false;
                break; 
           case 29:
            p29_ready = true;
                break; 
           case 30:
            p30_ready = false;
                break; 
           case 31:
            p31_ready = false;
                break; 
           case 32:
            p32_ready = true;
                break; 
           case 33:
            p33_ready = false;
                break; 
           case 34:
            p34_ready = true;
                break; 
           case 35:
            p35_ready = false;
                break; 
           case 36:
            p36_ready = false;
                break; 
        }
    }

    public void Deactivate(int value)
    {
        // Writes the opposite of each section's starting value. Example: a first click on section
        // 1 calls Activate and keeps p1_ready false, and a second click calls Deactivate(1), which
        // makes it true; the same two clicks on section 4 leave p4_ready false. So the puzzle is
        // solved when every section that starts true is on and every section that starts false is
        // off. Unknown values are ignored.
        switch (value)
        {
            case 1:
                p1_ready = true;
                break;
            case 2:
                p2_ready = true;
                break;
            case 3:
                p3_ready = true;
                break;
            case 4:
                p4_ready = false;
                break;
            case 5:
                p5_ready = false;
                break;
            case 6:
                p6_ready = true;
                break;
            case 7:
                p7_ready = false;
                break;
            case 8:
                p8_ready = true;
                break;
            case 9:
                p9_ready = true;
                break;

            case 10:
                p10_ready = true;
                break;
            case 11:
                p11_ready = true;
                break;
            case 12:
                p12_ready = false;
                break;
            case 13:
                p13_ready = true;
                break;
            case 14:
                p14_ready = false;
                break;
            case 15:
                p15_ready = false;
                break;
            case 16:
                p16_ready = true;
                break;
            case 17:
                p17_ready = true;
                break;
            case 18:
                p18_ready = true;
                break;

            case 19:
                p19_ready = false;
                break;
            case 20:
                p20_ready = true;
                break;
            case 21:
                p21_ready = true;
                break;
            case 22:
                p22_ready = true;
                break;
            case 23:
                p23_ready = true;
                break;
            case 24:
                p24_ready = false;
                break;
            case 25:
                p25_ready = true;
                break;
            case 26:
                p26_ready = true;
                break;
            case 27:
                p27_ready = false;
                break;

            case 28:
                p28_ready = true;
                break;
            case 29:
                p29_ready = false;
                break;
            case 30:
                p30_ready = true;
                break;
            case 31:
                p31_ready = true;
                break;
            case 32:
                p32_ready = false;
                break;
            case 33:
                p33_ready = true;
                break;
            case 34:
                p34_ready = false;
                break;
            case 35:
                p35_ready = true;
                break;
            case 36:
                p36_ready = true;
                break;
        }
    }
}
