/*
 * Runs a six-slot digit display and a code check for a keypad lock. Each call to NumberPressed
 * beeps on the shared AudioSource, counts the press, appends the digit to currentSequence and has
 * UpdateNumbers light the matching digit object in the slot given by the press count. When six
 * presses are in and the built string equals openSequence, the unlock clip plays, isComplete is
 * set and an AudioSource on a scene object named "Music 2" is started. When six presses are in and
 * the string differs, endStarted arms a countdown that FixedUpdate runs down step by step before
 * it plays the fail clip, zeroes the count, empties the string and calls ResetNumbers.
 * ResetNumbers, also run from Start, leaves only the objects named "0" showing in every slot, so
 * the counter, the string and the display return to their start state together.
 */
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// A MonoBehaviour, so Unity calls Start once and FixedUpdate on each physics step. All keypad
/// state lives in public fields, which makes every one of them editable in the Inspector and
/// writable by other scripts.
/// </summary>
public class I2Safe : MonoBehaviour
{


    public int value;

    /// <summary>
    /// Six slots, one array each, with the first slot first. UpdateNumbers indexes each array by
    /// the pressed digit, so element i must be the object that shows digit i, and every array needs
    /// at least ten entries. ResetNumbers instead picks the object whose name is "0", so the zero
    /// object in each array must carry exactly that name.
    /// </summary>
    public GameObject[] Value1Numbers;
    public GameObject[] Value2Numbers;
    public GameObject[] Value3Numbers;
    public GameObject[] Value4Numbers;
    public GameObject[] Value5Numbers;
    public GameObject[] Value6Numbers;



    /// <summary>
    /// The single AudioSource shared by every sound here. Each cue sets clip and then calls Play,
    /// which restarts the source with the new clip. A later cue therefore cuts off an earlier one
    /// that is still playing, and on a correct sixth press the beep is replaced by the unlock clip
    /// within the same call.
    /// </summary>
    public AudioSource source;



    /// <summary>
    /// Played by FixedUpdate once the wrong-code delay has run out, not at the moment the sixth
    /// digit is entered.
    /// </summary>
    public AudioClip failSound;

    /// <summary>
    /// Played at the start of every NumberPressed call, before the code is checked.
    /// </summary>
    public AudioClip beepSound;

    /// <summary>
    /// Played only when the sixth press makes currentSequence equal openSequence.
    /// </summary>
    public AudioClip unlockSound;

    public AudioClip openSound;

	// Use this for initialization
	void Start () {
        // Puts every slot into its zero state before any press, so the display starts in the same
        // state that a failed attempt returns it to.
        ResetNumbers();



    }

    // Called once per fixed time step
    void FixedUpdate()
    {



        // Nothing happens until NumberPressed sets endStarted after a sixth wrong digit. The
        // countdown runs on the fixed time step, so the delay is measured in game time. While it
        // runs, the counter and string are left as they were and the wrong code stays on the
        // display.
        if (endStarted)
        {

            // The check comes before the decrement, so the reset fires on the first step that
            // finds endTimer at or below zero. With endTimer at 0.5 and a fixed step of 0.02
            // seconds, it takes about 25 decrements to get there, plus the step that then sees the
            // value and resets.
            if (endTimer <= 0)
            {

                // The fail clip replaces whatever the shared source was playing, such as the beep
                // from the sixth press.
                source.clip = failSound;
                source.Play();

                // Counter and string are cleared together. NumberPressed relies on both starting
                // from zero and empty, so that the next press is seen as slot one and the next
                // comparison covers exactly the next six digits.
                numberPressCount = 0;
                currentSequence = string.Empty;
                // Re-arms the delay for the next wrong attempt. Without this, the next failure
                // would fire on its first fixed step, because endTimer would still be at or below
                // zero.
                endTimer = .5f;
                // Clearing the flag stops this branch from running again, so the fail clip plays
                // once per wrong code.
                endStarted = false;
                // Brings the display back in line with the cleared counter, so every slot shows
                // its zero object again.
                ResetNumbers();

            }
            else
            {
                // Time.fixedDeltaTime is the length of one fixed step, so endTimer drops by the
                // same amount on each call regardless of frame rate.
                endTimer -= Time.fixedDeltaTime;

            }

        }


    }



    /// <summary>
    /// Counts presses since the last reset. It picks the slot UpdateNumbers writes to, with 1 being
    /// the first slot, and gates the code check at six. In this class only the failure branch of
    /// FixedUpdate sets it back to zero.
    /// </summary>
    public int numberPressCount;

    /// <summary>
    /// The code to match, compared as text with ==. It must be exactly the characters NumberPressed
    /// builds: six single digits in press order, with no spaces or separators.
    /// </summary>
    public string openSequence = "000000";

    /// <summary>
    /// Digits pressed so far, appended as text in press order; for presses 4, 0, 7 it holds "407".
    /// </summary>
    public string currentSequence = string.Empty;

    /// <summary>
    /// Set to true by a correct code and never cleared by this class.
    /// </summary>
    public bool isComplete;


    /// <summary>
    /// Raised by NumberPressed when six presses give the wrong code. While it is true, FixedUpdate
    /// counts endTimer down and then performs the failure reset.
    /// </summary>
    public bool endStarted;

    /// <summary>
    /// Seconds left before the failure reset. It starts at half a second and is set back to 0.5
    /// after each failure.
    /// </summary>
    public float endTimer = .5f;

    /// <summary>
    /// Entry point for a keypad button, taking the digit pressed, and the order of its steps
    /// matters. The count is raised before UpdateNumbers so the first press is drawn in slot one,
    /// and the digit is appended before the comparison so the sixth press is part of the checked
    /// string. A digit outside 0 to 9 matches no case in UpdateNumbers, so no slot changes, yet its
    /// text is still appended; passing 12 adds two characters.
    /// </summary>
    public void NumberPressed(int value)
    {


        // The beep sounds on every press, including the sixth. On a correct code the unlock clip
        // replaces it straight away.
        source.clip = beepSound;
        source.Play();

        // Counted before the check below, so the sixth press makes numberPressCount 6 and the
        // check runs in this same call.
        numberPressCount++;

        // int.ToString gives the number as text, so 7 appends "7".
        currentSequence += value.ToString();

        // Passes only the digit. UpdateNumbers reads numberPressCount itself to pick the slot, so
        // this call must come after the increment above.
        UpdateNumbers(value);

        // The count test stops a partial string from being compared, and the equality covers the
        // whole string, so the lock opens only when all six digits match in order. For example,
        // with openSequence "314159", pressing 3, 1, 4, 1, 5, 9 builds "314159" on the sixth press
        // and takes this branch. Pressing 3, 1, 4, 1, 5, 8 builds "314158" and takes the branch
        // below.
        if (numberPressCount >= 6 && currentSequence == openSequence)
        {
            // Replaces the beep started at the top of this call.
            source.clip = unlockSound;
            source.Play();
            // Marks the lock as open. It is set before the music lookup, so a missing music object
            // cannot stop it.
            isComplete = true;
            // GameObject.Find returns null when no active object has that name, and GetComponent
            // returns null when the object has no AudioSource. In either case the Play call
            // throws, and the catch logs a message instead of letting the exception leave
            // NumberPressed.
            try
            {
                // Looks the object up by name each time a correct code is entered, instead of
                // holding a reference.
                GameObject.Find("Music 2").GetComponent<AudioSource>().Play();
            }
            catch
            {
                // print is the MonoBehaviour shortcut for Debug.Log, so this only writes to the
                // console.
                print("cant find m2 sound");
            }

        }
        else if (numberPressCount >= 6 && currentSequence != openSequence)
        {
            // Only raises the flag. The fail clip, the clearing and the display reset happen later
            // in FixedUpdate, after endTimer has run out, so the wrong digits stay visible for
            // that half second.
            endStarted = true;
        }


    }

    /// <summary>
    /// Shows one digit in the slot picked by numberPressCount. For slot n it activates element
    /// _value of the nth array and deactivates the other nine, so exactly one of the first ten
    /// objects in that slot is visible afterwards. Each case writes all ten entries, so an array
    /// shorter than ten throws IndexOutOfRangeException, and entries beyond index 9 are never
    /// touched. A count of 0 or above 6 matches no block and changes nothing, and so does a digit
    /// outside 0 to 9.
    /// </summary>
    public void UpdateNumbers(int _value)
    {
        // Slot one, since numberPressCount is 1 right after the first press. For example, pressing
        // 5 first activates Value1Numbers[5] and hides indices 0 to 4 and 6 to 9.
        if (numberPressCount == 1)
        {
            // Every case below follows the same pattern: element _value is turned on and the rest
            // are turned off. This replaces the zero that ResetNumbers left showing with the
            // pressed digit.
            switch (_value)
            {
                case 0:
                    Value1Numbers[0].SetActive(true);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 1:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(true);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 2:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(true);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 3:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(true);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 4:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(true);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 5:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(true);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 6:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(true);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 7:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(true);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 8:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(true);
                    Value1Numbers[9].SetActive(false);
                    break;
                case 9:
                    Value1Numbers[0].SetActive(false);
                    Value1Numbers[1].SetActive(false);
                    Value1Numbers[2].SetActive(false);
                    Value1Numbers[3].SetActive(false);
                    Value1Numbers[4].SetActive(false);
                    Value1Numbers[5].SetActive(false);
                    Value1Numbers[6].SetActive(false);
                    Value1Numbers[7].SetActive(false);
                    Value1Numbers[8].SetActive(false);
                    Value1Numbers[9].SetActive(true);
                    break;
            }
        }

        // Slot two, drawn on the second press with the same one-object-on pattern over
        // Value2Numbers.
        if (numberPressCount == 2)
        {
            switch (_value)
            {
                case 0:
                    Value2Numbers[0].SetActive(true);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 1:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(true);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 2:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(true);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 3:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(true);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 4:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(true);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 5:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(true);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 6:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(true);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 7:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(true);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 8:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(true);
                    Value2Numbers[9].SetActive(false);
                    break;
                case 9:
                    Value2Numbers[0].SetActive(false);
                    Value2Numbers[1].SetActive(false);
                    Value2Numbers[2].SetActive(false);
                    Value2Numbers[3].SetActive(false);
                    Value2Numbers[4].SetActive(false);
                    Value2Numbers[5].SetActive(false);
                    Value2Numbers[6].SetActive(false);
                    Value2Numbers[7].SetActive(false);
                    Value2Numbers[8].SetActive(false);
                    Value2Numbers[9].SetActive(true);
                    break;
            }
        }


        // Slot three, with the same pattern on Value3Numbers. The count is tested for an exact
        // value, so only one of these blocks can match per call.
        if (numberPressCount == 3)
        {
            switch (_value)
            {
                case 0:
                    Value3Numbers[0].SetActive(true);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 1:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(true);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 2:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(true);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 3:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(true);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 4:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(true);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 5:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(true);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 6:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(true);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 7:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(true);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 8:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(true);
                    Value3Numbers[9].SetActive(false);
                    break;
                case 9:
                    Value3Numbers[0].SetActive(false);
                    Value3Numbers[1].SetActive(false);
                    Value3Numbers[2].SetActive(false);
                    Value3Numbers[3].SetActive(false);
                    Value3Numbers[4].SetActive(false);
                    Value3Numbers[5].SetActive(false);
                    Value3Numbers[6].SetActive(false);
                    Value3Numbers[7].SetActive(false);
                    Value3Numbers[8].SetActive(false);
                    Value3Numbers[9].SetActive(true);
                    break;
            }
        }

        // Slot four, using Value4Numbers. After the fourth press the first four slots show the
        // digits entered and the last two still show zero.
        if (numberPressCount == 4)
        {
            switch (_value)
            {
                case 0:
                    Value4Numbers[0].SetActive(true);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 1:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(true);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 2:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(true);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 3:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(true);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 4:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(true);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 5:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(true);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 6:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(true);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 7:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(true);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 8:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(true);
                    Value4Numbers[9].SetActive(false);
                    break;
                case 9:
                    Value4Numbers[0].SetActive(false);
                    Value4Numbers[1].SetActive(false);
                    Value4Numbers[2].SetActive(false);
                    Value4Numbers[3].SetActive(false);
                    Value4Numbers[4].SetActive(false);
                    Value4Numbers[5].SetActive(false);
                    Value4Numbers[6].SetActive(false);
                    Value4Numbers[7].SetActive(false);
                    Value4Numbers[8].SetActive(false);
                    Value4Numbers[9].SetActive(true);
                    break;
            }
        }


        // Slot five, using Value5Numbers, drawn on the fifth press before any code check can
        // happen.
        if (numberPressCount == 5)
        {
            switch (_value)
            {
                case 0:
                    Value5Numbers[0].SetActive(true);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 1:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(true);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 2:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(true);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 3:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(true);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 4:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(true);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 5:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(true);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 6:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(true);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 7:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(true);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 8:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(true);
                    Value5Numbers[9].SetActive(false);
                    break;
                case 9:
                    Value5Numbers[0].SetActive(false);
                    Value5Numbers[1].SetActive(false);
                    Value5Numbers[2].SetActive(false);
                    Value5Numbers[3].SetActive(false);
                    Value5Numbers[4].SetActive(false);
                    Value5Numbers[5].SetActive(false);
                    Value5Numbers[6].SetActive(false);
                    Value5Numbers[7].SetActive(false);
                    Value5Numbers[8].SetActive(false);
                    Value5Numbers[9].SetActive(true);
                    break;
            }
        }

        // Slot six is drawn before NumberPressed compares the code. The full six-digit entry is
        // therefore on display both while the unlock clip plays and during the wrong-code delay.
        if (numberPressCount == 6)
        {
            switch (_value)
            {
                case 0:
                    Value6Numbers[0].SetActive(true);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 1:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(true);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 2:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(true);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 3:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(true);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 4:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(true);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 5:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(true);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 6:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(true);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 7:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(true);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 8:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(true);
                    Value6Numbers[9].SetActive(false);
                    break;
                case 9:
                    Value6Numbers[0].SetActive(false);
                    Value6Numbers[1].SetActive(false);
                    Value6Numbers[2].SetActive(false);
                    Value6Numbers[3].SetActive(false);
                    Value6Numbers[4].SetActive(false);
                    Value6Numbers[5].SetActive(false);
                    Value6Numbers[6].SetActive(false);
                    Value6Numbers[7].SetActive(false);
                    Value6Numbers[8].SetActive(false);
                    Value6Numbers[9].SetActive(true);
                    break;
            }
        }





    }



    /// <summary>
    /// Returns all six slots to their zero state. Unlike UpdateNumbers, it does not go by array
    /// index: each object is matched by its GameObject name, so the one named "0" is activated and
    /// all others, whatever their index, are hidden. If an array has no object named "0", that slot
    /// ends up blank; if it has several, all of them show.
    /// </summary>
    public void ResetNumbers()
    {
        // Slot one. The loops run in slot order, but each touches only its own array, so the order
        // has no effect on the result.
        foreach (GameObject R1G in Value1Numbers)
        {
            // The name test is exact, case-sensitive string equality, so an object named "0 " or
            // "Zero" counts as a non-zero digit and is hidden.
            if (R1G.name == "0")
            {
                R1G.SetActive(true);


            }
            else
            {
                R1G.SetActive(false);
            }
        }

        // Slot two, with the same name test on Value2Numbers.
        foreach (GameObject R1G in Value2Numbers)
        {
            if (R1G.name == "0")
            {
                R1G.SetActive(true);


            }
            else
            {
                R1G.SetActive(false);
            }
        }

        // Slot three, with the same name test on Value3Numbers.
        foreach (GameObject R1G in Value3Numbers)
        {
            if (R1G.name == "0")
            {
                R1G.SetActive(true);


            }
            else
            {
                R1G.SetActive(false);
            }
        }

        // Slot four, with the same name test on Value4Numbers.
        foreach (GameObject R1G in Value4Numbers)
        {
            if (R1G.name == "0")
            {
                R1G.SetActive(true);


            }
            else
            {
                R1G.SetActive(false);
            }
        }

        // Slot five, with the same name test on Value5Numbers.
        foreach (GameObject R1G in Value5Numbers)
        {
            if (R1G.name == "0")
            {
                R1G.SetActive(true);


            }
            else
            {
                R1G.SetActive(false);
            }
        }

        // Slot six, the last. After this loop the display matches the cleared counter and string
        // that FixedUpdate sets just before calling this method.
        foreach (GameObject R1G in Value6Numbers)
        {
            if (R1G.name == "0")
            {
                R1G.SetActive(true);


            }
            else
            {
                R1G.SetActive(false);
            }
        }

    }


}
