/*
 * Runs a six-digit keypad lock. Each call to NumberPressed beeps, adds the digit to
 * currentSequence and raises numberPressCount, then has UpdateNumbers light that digit on the
 * display that matches the press count. From the sixth press on, the string is compared with
 * openSequence. A match plays the unlock clip, calls the voice manager's PlayStoryClip and plays
 * the AudioSource on the object named Triumph; a mismatch only sets endStarted. FixedUpdate then
 * counts endTimer down, plays the fail clip, clears the count and string, and calls ResetNumbers
 * so every display shows 0 again.
 */
using UnityEngine;

/// <summary>
/// Nothing in this class reads input; digits arrive only through the public NumberPressed, and the
/// physics-step timer in FixedUpdate handles the delayed reset after a wrong code.
/// </summary>
public class Safe : MonoBehaviour 
{
	/// <summary>
	/// Cached once in Start by looking up the scene object named Voice Manager; NumberPressed uses
	/// it only on a matching code.
	/// </summary>
	private VoiceManager vm;

	/// <summary>
	/// The parameter of NumberPressed has the same name and hides this field inside that method, so
	/// PlayStoryClip there reads this field through this.value.
	/// </summary>
	public int value;
    /// <summary>
    /// The code to match, compared as a plain string with the typed digits; a value set in the
    /// Inspector replaces this default. It must be exactly six characters for a match to be
    /// possible, because the check only starts once six presses are counted and each press of 0 to
    /// 9 adds one character.
    /// </summary>
    public string openSequence = "000000";
    /// <summary>
    /// Digits typed so far, one character per press for 0 to 9. Only the delayed reset in
    /// FixedUpdate clears it, so after a successful unlock it still holds the code.
    /// </summary>
    public string currentSequence = string.Empty;

    /// <summary>
    /// Presses since the last reset. NumberPressed raises it before calling UpdateNumbers, so it
    /// also serves as the one-based number of the display that shows the current digit; values
    /// above six select no display.
    /// </summary>
    public int numberPressCount = 0;

    /// <summary>
    /// Each ValueNNumbers array drives one display: element i must be the object showing digit i,
    /// because UpdateNumbers indexes 0 to 9 directly. ResetNumbers instead picks the element whose
    /// name is "0", so the object at index 0 should carry that name for the two methods to agree.
    /// </summary>
    public GameObject[] Value1Numbers;
    public GameObject[] Value2Numbers;
    public GameObject[] Value3Numbers;
    public GameObject[] Value4Numbers;
    public GameObject[] Value5Numbers;
    /// <summary>
    /// Value6Numbers shows the sixth digit, the one whose press first lets NumberPressed run the
    /// code comparison.
    /// </summary>
    public GameObject[] Value6Numbers;

    /// <summary>
    /// Set true on a match; this class never reads it and never sets it back to false.
    /// </summary>
    public bool isComplete = false;
    /// <summary>
    /// Raised by NumberPressed when six or more digits do not match; while it is true, FixedUpdate
    /// counts endTimer down and then performs the reset.
    /// </summary>
    public bool endStarted = false;
    /// <summary>
    /// Seconds left before a wrong code is cleared. FixedUpdate restores it to the literal 0.5
    /// after each reset, so an Inspector value other than 0.5 applies only to the first wrong
    /// attempt.
    /// </summary>
    public float endTimer = 0.5f;

    /// <summary>
    /// A single AudioSource plays every clip. Each use first swaps its clip and then calls Play, so
    /// a new sound cuts off whatever this source was playing.
    /// </summary>
    public AudioSource source;

    /// <summary>
    /// failSound is heard when the delayed reset happens, not at the moment the sixth wrong digit
    /// is pressed; beepSound plays on every press and unlockSound on a match.
    /// </summary>
    public AudioClip failSound;
    public AudioClip beepSound;
    public AudioClip unlockSound;
    public AudioClip openSound;

    /// <summary>
    /// Runs once before the first FixedUpdate. GameObject.Find only finds active objects and
    /// returns null when none is named Voice Manager; the chained GetComponent call then throws,
    /// and ResetNumbers below never runs.
    /// </summary>
    void Start()
    {
		vm = GameObject.Find("Voice Manager").GetComponent<VoiceManager>(); 
		// Forces every display to show 0, whatever digit objects were left active in the scene, so
		// the displays match the empty currentSequence and the zero press count the fields start
		// with.
		ResetNumbers();
    }

    /// <summary>
    /// Runs every physics step, so the failure delay is measured in steps of Time.fixedDeltaTime
    /// rather than in rendered frames. It does nothing until NumberPressed sets endStarted.
    /// </summary>
    void FixedUpdate()
    {
        if (endStarted)
        {
            // Uses <= rather than == because repeated float subtraction rarely lands on exactly
            // zero. Example with a fixed step of 0.02 s: 0.5, 0.48, 0.46 and so on reach about
            // zero after 25 steps, and the first step that sees a value at or below zero performs
            // the reset.
            if (endTimer <= 0f)
            {
                // The fail clip replaces any beep still playing on the shared source.
                source.clip = failSound;
                source.Play();
                // Count and string are cleared together so the next press goes to display 1 and
                // starts a fresh sequence; clearing only one would put the display position and
                // the compared string out of step.
                numberPressCount = 0;
                currentSequence = string.Empty;
                // Restored before the flag drops so the next wrong code gets a full delay again.
                endTimer = 0.5f;
                // Clearing the flag stops this branch, so the reset and the fail sound happen once
                // per wrong attempt.
                endStarted = false;
                // Puts all six displays back to 0; the count and string were cleared above, so the
                // visible state and the input state agree again.
                ResetNumbers();
            }
            else
            {
                // Counts down only while endStarted is true. Presses made during the delay still
                // go through NumberPressed: they push numberPressCount past six, pick no display
                // in UpdateNumbers and set endStarted again, which is already true.
                endTimer -= Time.fixedDeltaTime;
            }
        }
    }

    /// <summary>
    /// Handles one key press carrying a digit. The steps run in a fixed order: sound, count,
    /// append, display, then the code check. The check needs the count already raised for this
    /// press.
    /// </summary>
    public void NumberPressed(int value)
    {
        // The beep comes first so every press, including the sixth, gives feedback; on a correct
        // code the unlock clip below replaces it at once.
        source.clip = beepSound;
        source.Play();

        // Raised before UpdateNumbers, which reads it to choose the display: the first press makes
        // it 1 and lights display 1.
        numberPressCount++;
        // Example: after presses of 1 and 2 the string is "12"; pressing 7 makes it "127". A value
        // of 10 or more, or a negative one, adds more than one character, and then no match with a
        // six-character openSequence is possible for that attempt.
        currentSequence += value.ToString();

        // Only values 0 to 9 match a case in UpdateNumbers. Any other value still counts as a
        // press and still extends the string, but changes no display.
        UpdateNumbers(value);

        // Needs both a count of at least six and an exact string match. Example with openSequence
        // "314159": presses 3, 1, 4, 1, 5, 9 give count 6 and string "314159", so this branch
        // runs. Before the sixth press neither branch runs, and the method just waits for more
        // digits.
        if (numberPressCount >= 6 && currentSequence == openSequence)
        {
			// this.value is the configured story clip index; the bare name would mean the parameter,
			// the digit just pressed.
			vm.PlayStoryClip(this.value);
            // Swapping the clip and calling Play again on the same source cuts off the beep
            // started at the top of this method.
            source.clip = unlockSound;
            source.Play();
            // Nothing here clears numberPressCount or currentSequence after success. A further
            // press therefore makes the string seven characters long and lands in the mismatch
            // branch below.
            isComplete = true;

            // The Triumph lookup is wrapped so a missing object or component cannot stop the
            // unlock, which was already recorded and sounded above.
            try
            {
                // Find returns null when no active object is named Triumph, and the chained calls
                // then throw; the catch below receives that exception.
                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
            }
            catch
            {
                // Any exception ends here after a line is printed to the Unity console, so the
                // unlock still counts as complete, just without the fanfare.
                print("cant find triumph sound");
            }
        }
        else if (numberPressCount >= 6 && currentSequence != openSequence)
        {
            // Only raises the flag. The fail sound, the clearing of input and the display reset
            // all happen later in FixedUpdate once endTimer runs out, so the wrong digits stay
            // visible for that delay. Example: "123457" typed against "123456" reaches here on the
            // sixth press.
            endStarted = true;
        }
    }

    /// <summary>
    /// Shows one digit on the display chosen by numberPressCount, which NumberPressed has already
    /// raised for this press. Every case enables exactly one of ten objects and disables the other
    /// nine, so a display never shows two digits. Counts outside 1 to 6 and values outside 0 to 9
    /// change nothing. Each array needs at least ten elements, or the indexing throws.
    /// </summary>
    public void UpdateNumbers(int _value)
    {
        // The first press lights display 1. Example: pressing 4 first gives numberPressCount 1 and
        // _value 4, so only Value1Numbers[4] ends up active.
        if (numberPressCount == 1)
        {
            // The digit itself serves as the array index, so the element order set in the
            // Inspector must follow digit order.
            switch (_value)
            {
                // Case 0 enables index 0, the same object ResetNumbers shows if that element is
                // the one named "0".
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
                // From here each case moves the single true value one index further; the same
                // pattern repeats in all six blocks.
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
                // Case 9 uses index 9, the highest one touched, which is why each array must hold
                // ten elements.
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

        // The second press lights display 2. These ifs are separate rather than chained with else,
        // but only one can match per call because numberPressCount has a single value.
        if (numberPressCount == 2)
        {
            // Example: a second press of 0 activates Value2Numbers[0] and hides indices 1 to 9,
            // which looks the same as the reset state of that display.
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

        // The third press lights display 3. Example: with "12" already typed, pressing 7 gives
        // count 3, so Value3Numbers[7] becomes the only active digit there.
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

        // The fourth press lights display 4. The first three displays keep the digits they were
        // given, since only this array is touched.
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

        // The fifth press lights display 5, the last digit shown before the code check can run.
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

        // The sixth press lights display 6 before NumberPressed compares the string. The full code
        // is therefore visible both on a match and during the delay before a wrong code is
        // cleared.
        if (numberPressCount == 6)
        {
            // A seventh or later press reaches no block, so display 6 keeps the sixth digit until
            // ResetNumbers runs.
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
    /// Shows 0 on all six displays by name rather than by index: in each array the element named
    /// exactly "0" is enabled and every other element is disabled. Start and the delayed reset in
    /// FixedUpdate call it. It leaves numberPressCount and currentSequence alone, so callers clear
    /// those themselves. A null entry makes the name access throw and stops the remaining displays
    /// from being reset.
    /// </summary>
    public void ResetNumbers()
    {
        // Display 1. If no element is named "0", the loop leaves this display blank; if several
        // are, all of them show.
        foreach (GameObject x in Value1Numbers)
        {
            // C# string equality is ordinal and exact, so names such as "0 " or "Zero" do not
            // match and end up hidden.
            if (x.name == "0")
            {
                x.SetActive(true);
            }
            else
            {
                x.SetActive(false);
            }
        }

        // Display 2 follows the same rule; these six loops differ only in the array they walk.
        foreach (GameObject x in Value2Numbers)
        {
            if (x.name == "0")
            {
                x.SetActive(true);
            }
            else
            {
                x.SetActive(false);
            }
        }

        // Display 3, reset independently of whatever digit UpdateNumbers last gave it.
        foreach (GameObject x in Value3Numbers)
        {
            if (x.name == "0")
            {
                x.SetActive(true);
            }
            else
            {
                x.SetActive(false);
            }
        }

        // Display 4; its 0 object is enabled even if the fourth press never happened.
        foreach (GameObject x in Value4Numbers)
        {
            if (x.name == "0")
            {
                x.SetActive(true);
            }
            else
            {
                x.SetActive(false);
            }
        }

        // Display 5, cleared the same way so a partial wrong code leaves no stale digit.
        foreach (GameObject x in Value5Numbers)
        {
            if (x.name == "0")
            {
                x.SetActive(true);
            }
            else
            {
                x.SetActive(false);
            }
        }

        // Display 6, the last one. After this loop every display shows 0, matching the empty
        // sequence the callers have set.
        foreach (GameObject x in Value6Numbers)
        {
            if (x.name == "0")
            {
                x.SetActive(true);
            }
            else
            {
                x.SetActive(false);
            }
        }
    }
}
