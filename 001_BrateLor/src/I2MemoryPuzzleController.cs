/*
 * Runs a three-stage color memory puzzle on nine buttons, where each button cycles through an off
 * state and seven colors. StartPuzzle clears the board and arms the current stage's timer, and
 * FixedUpdate then lights that stage's answer pattern until the timer runs out, switches it back
 * off and plays mpb's sound. ChangeColor takes a button id, steps that button's count to its next
 * color and updates the ready and off flags the current stage assigns to that button, then asks
 * TestComplete whether the board now matches. A match plays successSound and lights the stage's
 * bulb, then either advances to the next stage and clears the board, or at stage 3 finishes the
 * puzzle. SetAllOff is the one reset that keeps counts, flags and lit objects in step with each
 * other.
 */
using UnityEngine;

/// <summary>
/// Keeps all puzzle state in public fields, so the values set in the Inspector are the starting
/// state, and the field initializers below only apply where the Inspector leaves them alone.
/// </summary>
public class I2MemoryPuzzleController : MonoBehaviour
{
    /// <summary>
    /// Its Init is called exactly once, on the press that completes stage 3, after the third bulb
    /// is lit and before isComplete is set.
    /// </summary>
    public I2HiddenMemoryLeverController hmlc;

    /// <summary>
    /// Set to true only on the stage 3 pass in TestComplete and never cleared by this class;
    /// nothing in this class reads it.
    /// </summary>
    public bool isComplete;


    //BULBS
    public GameObject bulb1On;
    /// <summary>
    /// Each stage owns an Off/On pair of bulb objects, and a stage pass hides the Off object and
    /// shows the On one; SetAllOff leaves the bulbs alone, so lit bulbs stay lit for the rest of
    /// the puzzle.
    /// </summary>
    public GameObject bulb1Off;
    public GameObject bulb2On;
    public GameObject bulb2Off;
    public GameObject bulb3On;
    public GameObject bulb3Off;

    /// <summary>
    /// Runs from 1 to 3 and picks both the pattern FixedUpdate shows and the flag set ChangeColor
    /// writes; only TestComplete raises it, and it is never raised past 3.
    /// </summary>
    public int stage = 1;
    /// <summary>
    /// True means no pattern is being shown. It starts true so FixedUpdate does nothing before the
    /// first StartPuzzle; StartPuzzle clears it, and FixedUpdate sets it again once the stage timer
    /// reaches zero.
    /// </summary>
    public bool beginInput = true;

    public GameObject floorMovePanel;
    /// <summary>
    /// Set by StartPuzzle and never cleared here, so after the first start only beginInput decides
    /// whether FixedUpdate shows a pattern.
    /// </summary>
    public bool hasStarted;

    //stage1

    public float stage1Timer = 2.0f;

    /// <summary>
    /// The stage 1 timer above is how long the pattern stays lit, counted down in FixedUpdate. Each
    /// of these three flags is true only while its button sits on exactly the target color: button
    /// 1 on red, button 5 on green and button 8 on yellow.
    /// </summary>
    public bool stage1_1ready;
    public bool stage1_2ready;
    public bool stage1_3ready;

    //stage2
    public float stage2Timer = 1.0f;

    /// <summary>
    /// The stage 2 timer is half the stage 1 time, so the pattern shows for a shorter while. The
    /// four flags track button 3 on blue, button 4 on orange, button 6 on red and button 8 on aqua.
    /// </summary>
    public bool stage2_1ready;
    public bool stage2_2ready;
    public bool stage2_3ready;
    public bool stage2_4ready;

    //stage3
    public float stage3Timer = .35f;

    /// <summary>
    /// Stage 3 shows its pattern for the shortest time of the three stages. The six flags track
    /// button 2 on aqua, button 3 on purple, button 4 on green, button 6 on orange, button 8 on red
    /// and button 9 on yellow.
    /// </summary>
    public bool stage3_1ready;
    public bool stage3_2ready;
    public bool stage3_3ready;
    public bool stage3_4ready;
    public bool stage3_5ready;
    public bool stage3_6ready;



    /// <summary>
    /// Each count is that button's color index, always kept in 0..7: 0 off, 1 red, 2 blue, 3 green,
    /// 4 yellow, 5 aqua, 6 orange, 7 purple. The counts are shared by all three stages and are only
    /// zeroed by SetAllOff.
    /// </summary>
    public int button1Count;
    public int button2Count;
    public int button3Count;
    public int button4Count;
    public int button5Count;
    public int button6Count;
    public int button7Count;
    public int button8Count;
    public int button9Count;

    //SOUND
    public AudioSource failSound;
    /// <summary>
    /// Played once for each stage that passes, from TestComplete.
    /// </summary>
    public AudioSource successSound;

    //off
    public bool other1_1Off=true;
    /// <summary>
    /// Each of these flags is true while a button that has no part in stage 1's answer is still off
    /// (buttons 2, 3, 4, 6, 7 and 9 in that order). They start true because every light starts off,
    /// and stage 1 can only pass while all six are true.
    /// </summary>
    public bool other1_2Off=true;
    public bool other1_3Off=true;
    public bool other1_4Off=true;
    public bool other1_5Off=true;
    public bool other1_6Off=true;

    /// <summary>
    /// Stage 2's off flags, which cover buttons 1, 2, 5, 7 and 9 in that order.
    /// </summary>
    public bool other2_1Off=true;
    public bool other2_2Off=true;
    public bool other2_3Off=true;
    public bool other2_4Off=true;
    public bool other2_5Off=true;

    /// <summary>
    /// Stage 3's off flags, which cover buttons 1, 5 and 7 in that order.
    /// </summary>
    public bool other3_1Off=true;
    public bool other3_2Off=true;
    public bool other3_3Off=true;

    //BUTTON1
    public GameObject off1;
    /// <summary>
    /// Each button has one off object and seven color objects, and ChangeColor relies on exactly
    /// one of the eight being active at a time. This holds because every step hides only the
    /// previous color and shows the next.
    /// </summary>
    public GameObject red1;
    public GameObject blue1;
    public GameObject green1;
    public GameObject yellow1;
    public GameObject aqua1;
    public GameObject orange1;
    public GameObject purple1;


    //STAGE2-----------------

    //BUTTON2
    public GameObject off2;
    /// <summary>
    /// Buttons 2 to 9 repeat button 1's layout: one off object followed by the same seven colors in
    /// cycle order.
    /// </summary>
    public GameObject red2;
    public GameObject blue2;
    public GameObject green2;
    public GameObject yellow2;
    public GameObject aqua2;
    public GameObject orange2;
    public GameObject purple2;

    //BUTTON3
    public GameObject off3;
    public GameObject red3;
    public GameObject blue3;
    public GameObject green3;
    public GameObject yellow3;
    public GameObject aqua3;
    public GameObject orange3;
    public GameObject purple3;

    //BUTTON4
    public GameObject off4;
    public GameObject red4;
    public GameObject blue4;
    public GameObject green4;
    public GameObject yellow4;
    public GameObject aqua4;
    public GameObject orange4;
    public GameObject purple4;

    //BUTTON5
    public GameObject off5;
    public GameObject red5;
    public GameObject blue5;
    public GameObject green5;
    public GameObject yellow5;
    public GameObject aqua5;
    public GameObject orange5;
    public GameObject purple5;

    //BUTTON6
    public GameObject off6;
    public GameObject red6;
    public GameObject blue6;
    public GameObject green6;
    public GameObject yellow6;
    public GameObject aqua6;
    public GameObject orange6;
    public GameObject purple6;

    //BUTTON7
    public GameObject off7;
    public GameObject red7;
    public GameObject blue7;
    public GameObject green7;
    public GameObject yellow7;
    public GameObject aqua7;
    public GameObject orange7;
    public GameObject purple7;

    //BUTTON8
    public GameObject off8;
    public GameObject red8;
    public GameObject blue8;
    public GameObject green8;
    public GameObject yellow8;
    public GameObject aqua8;
    public GameObject orange8;
    public GameObject purple8;

    //BUTTON9
    public GameObject off9;
    public GameObject red9;
    public GameObject blue9;
    public GameObject green9;
    public GameObject yellow9;
    public GameObject aqua9;
    public GameObject orange9;
    public GameObject purple9;

    //ENDINPUT

    public I2MemoryPuzzleNumberButton button1;
    /// <summary>
    /// These are the nine button components, and they are destroyed when stage 3 passes.
    /// </summary>
    public I2MemoryPuzzleNumberButton button2;
    public I2MemoryPuzzleNumberButton button3;
    public I2MemoryPuzzleNumberButton button4;
    public I2MemoryPuzzleNumberButton button5;
    public I2MemoryPuzzleNumberButton button6;
    public I2MemoryPuzzleNumberButton button7;
    public I2MemoryPuzzleNumberButton button8;
    public I2MemoryPuzzleNumberButton button9;

    /// <summary>
    /// ********************************
    /// MEMORY PUZZLE BUTTON
    /// ******************************
    /// </summary>
    public I2MemoryPuzzleButton mpb; 







	// Use this for initialization
	void Start ()
    {	
	
	}
	

	/// <summary>
	/// Runs on the physics tick, so the display timer counts down in fixed steps of
	/// Time.fixedDeltaTime and does not depend on frame rate.
	/// </summary>
	void FixedUpdate ()
    {
        // Only StartPuzzle opens this gate, by clearing beginInput. The three stage checks below
        // are separate ifs, but stage only changes in TestComplete, so at most one of them runs on
        // each tick.
        if (hasStarted && !beginInput)
        {
            //Stage 1____________________________________________________
            if (stage == 1)
            {
                // The first tick after the countdown passes zero takes this branch once, because
                // it sets beginInput and closes the outer gate. With a 0.02 s fixed step, the 2.0
                // s timer shows the pattern for about 100 ticks.
                if (stage1Timer <= 0.0f)
                {
                    
                    // Putting the three shown buttons back to off leaves the board matching the
                    // zeroed counts that SetAllOff wrote in StartPuzzle. The player's first press
                    // on any button therefore moves it from off to red.
                    off1.SetActive(true);
                    red1.SetActive(false);
                    off5.SetActive(true);
                    green5.SetActive(false);
                    off8.SetActive(true);
                    yellow8.SetActive(false);
                    // The sound and the switch to mpb's off material happen once, at the moment
                    // the pattern disappears.
                    mpb.sound.Play();
                    mpb.rend.material = mpb.off;
                    beginInput = true;
                }
                else
                {
                    
                    // While time remains, the answer is asserted again on every tick: button 1
                    // red, button 5 green and button 8 yellow. These are the same colors that set
                    // stage1_1ready, stage1_2ready and stage1_3ready in ChangeColor.
                    off1.SetActive(false);
                    red1.SetActive(true);
                    off5.SetActive(false);
                    green5.SetActive(true);
                    off8.SetActive(false);
                    yellow8.SetActive(true);
                    // The last decrement can take the timer slightly below zero, and the <= test
                    // above catches that as well as an exact zero.
                    stage1Timer -= Time.fixedDeltaTime;
                }
            }
            //Stage2_____________________________________________________
            if (stage == 2)
            {
                // At a 0.02 s step, the 1.0 s timer shows the pattern for about 50 ticks before
                // this branch clears it.
                if (stage2Timer <= 0.0f)
                {
                    off3.SetActive(true);
                    blue3.SetActive(false);
                    off4.SetActive(true);
                    orange4.SetActive(false);
                    off6.SetActive(true);
                    red6.SetActive(false);
                    off8.SetActive(true);
                    aqua8.SetActive(false);
                    // This ending matches stage 1's: play mpb's sound, set its off material, and
                    // close the gate so the branch runs only once.
                    mpb.sound.Play();
                    mpb.rend.material = mpb.off;
                    beginInput = true;
                }
                else
                {
                    // Shows stage 2's answer: button 3 blue, button 4 orange, button 6 red and
                    // button 8 aqua. These match the count values at which ChangeColor sets the
                    // four stage2 ready flags.
                    off3.SetActive(false);
                    blue3.SetActive(true);
                    off4.SetActive(false);
                    orange4.SetActive(true);
                    off6.SetActive(false);
                    red6.SetActive(true);
                    off8.SetActive(false);
                    aqua8.SetActive(true);
                    stage2Timer -= Time.fixedDeltaTime;
                }
            }
            //Stage3_____________________________________________________
            if (stage == 3)
            {
                // The 0.35 s timer at a 0.02 s step is still above zero after 17 ticks (0.01 left)
                // and goes below zero on the 18th, so this branch fires on the 19th tick.
                if (stage3Timer <= 0.0f)
                {
                    // Six buttons are reset here, one for each stage3 ready flag.
                    off2.SetActive(true);
                    aqua2.SetActive(false);
                    
                    off3.SetActive(true);
                    purple3.SetActive(false);

                    off4.SetActive(true);
                    green4.SetActive(false);

                    off6.SetActive(true);
                    orange6.SetActive(false);

                    off8.SetActive(true);
                    red8.SetActive(false);

                    off9.SetActive(true);
                    yellow9.SetActive(false);

                    mpb.sound.Play();
                    mpb.rend.material = mpb.off;
                    beginInput = true;  
                }
                else
                {
                    // Shows stage 3's answer: button 2 aqua, 3 purple, 4 green, 6 orange, 8 red
                    // and 9 yellow.
                    off2.SetActive(false);
                    aqua2.SetActive(true);

                    off3.SetActive(false);
                    purple3.SetActive(true);

                    off4.SetActive(false);
                    green4.SetActive(true);

                    off6.SetActive(false);
                    orange6.SetActive(true);

                    off8.SetActive(false);
                    red8.SetActive(true);

                    off9.SetActive(false);
                    yellow9.SetActive(true);

                    // The decrement only happens while the pattern is showing, so the stage timer
                    // is left at or below zero until StartPuzzle rearms it.
                    stage3Timer -= Time.fixedDeltaTime;
                }
            }
        }
	}








    /// <summary>
    /// Starts or replays the display for whatever stage is current. The timer must be rearmed here
    /// because a finished display leaves it at or below zero, which would make FixedUpdate clear
    /// the board on its first tick. TestComplete does not call this after a stage pass, so each new
    /// stage's pattern waits for another call.
    /// </summary>
    public void StartPuzzle()
    {
        // Clearing the board first wipes any partial answer and zeroes the counts, so the lights
        // that FixedUpdate turns on and then off leave every button consistent with count 0.
        SetAllOff();
        if (stage == 1)
        {
            // Only the current stage's timer is reset, using the same starting values as the field
            // initializers.
            stage1Timer = 2.0f;
            
        }
        if (stage == 2)
        {
            stage2Timer = 1.0f;
            
        }
        if (stage == 3)
        {
            stage3Timer = .35f;

        }
        // These two flags are set last and open FixedUpdate's gate, so the pattern appears on the
        // next physics tick.
        hasStarted = true;
        beginInput = false;

    }

    /// <summary>
    /// Handles one press of button _id (1 to 9). The button's count is raised by one and wrapped
    /// from 8 to 0, the previous color is hidden and the new one shown, and then the flag the
    /// current stage ties to that button is set. An id outside 1 to 9 changes nothing, but
    /// TestComplete still runs.
    /// </summary>
    public void ChangeColor(int _id)
    {
        // Every case uses the same cycling logic; only the flag each button writes changes between
        // stages. A stage value other than 1, 2 or 3 matches no case.
        switch (stage)
        {
            ////////////////////////////
            //
            //
            //   STAGE ONE
            //
            //
            //////////////////////////
            case 1:

                #region STAGE1 BUTTONS

                #region BUTTON1
                // In stage 1, button 1 is an answer button, and its target is count 1 (red), which
                // takes one press from off.
                if (_id == 1)
                {
                    button1Count++;
                    // This wrap keeps the count in 0..7. An eighth press from purple returns the
                    // button to off, and each case below relies on the count having come from
                    // exactly one less, or from 7 for case 0.
                    if (button1Count > 7)
                    {
                        button1Count = 0;
                    }
                    // Count 0 is only reached by wrapping from 7 here, so purple is the only color
                    // that needs hiding.
                    if (button1Count == 0)
                    {
                        off1.SetActive(true);
                        purple1.SetActive(false);
                        stage1_1ready = false;
                    }
                    // Coming from off, the off object is the one to hide. This is the only count
                    // that marks button 1 ready, so a second press to blue clears the flag again.
                    if (button1Count == 1)
                    {
                        off1.SetActive(false);
                        red1.SetActive(true);
                        stage1_1ready = true; //ready
                    }
                    if (button1Count == 2)
                    {
                        // Every later step hides only the color just before it. This works because
                        // exactly one object of the button is lit, which SetAllOff sets up and
                        // each step keeps.
                        red1.SetActive(false);
                        blue1.SetActive(true);
                        stage1_1ready = false;
                    }
                    if (button1Count == 3)
                    {
                        blue1.SetActive(false);
                        green1.SetActive(true);
                        stage1_1ready = false;
                    }
                    if (button1Count == 4)
                    {
                        green1.SetActive(false);
                        yellow1.SetActive(true);
                        stage1_1ready = false;
                    }
                    if (button1Count == 5)
                    {
                        yellow1.SetActive(false);
                        aqua1.SetActive(true);
                        stage1_1ready = false;
                    }
                    if (button1Count == 6)
                    {
                        aqua1.SetActive(false);
                        orange1.SetActive(true);
                        stage1_1ready = false;
                    }
                    if (button1Count == 7)
                    {
                        orange1.SetActive(false);
                        purple1.SetActive(true);
                        stage1_1ready = false;
                    }
                }//end button 1
                #endregion
                #region BUTTON2
                // Button 2 has no part in the stage 1 answer. Any color clears other1_1Off, which
                // blocks the pass until the button is cycled back to off or the board is reset.
                if (_id == 2)
                {

                    button2Count++;
                    print(button2Count);
                    if (button2Count > 7)
                    {
                        button2Count = 0;
                    }
                    // A wrap back to off is, besides SetAllOff, the only thing that sets
                    // other1_1Off true again. It takes eight presses in total from off.
                    if (button2Count == 0)
                    {
                        off2.SetActive(true);
                        purple2.SetActive(false);
                        other1_1Off = true;
                    }
                    // Every count from 1 to 7 counts as on for this flag, so it does not matter
                    // which color the button shows.
                    if (button2Count == 1)
                    {
                        off2.SetActive(false);
                        red2.SetActive(true);
                        other1_1Off = false;
                    }
                    if (button2Count == 2)
                    {
                        red2.SetActive(false);
                        blue2.SetActive(true);
                        other1_1Off = false;
                    }
                    if (button2Count == 3)
                    {
                        blue2.SetActive(false);
                        green2.SetActive(true);
                        other1_1Off = false;
                    }
                    if (button2Count == 4)
                    {
                        green2.SetActive(false);
                        yellow2.SetActive(true);
                        other1_1Off = false;
                    }
                    if (button2Count == 5)
                    {
                        yellow2.SetActive(false);
                        aqua2.SetActive(true);
                        other1_1Off = false;
                    }
                    if (button2Count == 6)
                    {
                        aqua2.SetActive(false);
                        orange2.SetActive(true);
                        other1_1Off = false;
                    }
                    if (button2Count == 7)
                    {
                        orange2.SetActive(false);
                        purple2.SetActive(true);
                        other1_1Off = false;
                    }
                }
                #endregion
                #region BUTTON3
                // In stage 1, button 3 writes other1_2Off, following the same rule as button 2:
                // any color blocks the pass.
                if (_id == 3)
                {
                    button3Count++;
                    if (button3Count>7)
                    {
                        button3Count = 0;
                    }
                    if (button3Count == 0)
                    {
                        off3.SetActive(true);
                        purple3.SetActive(false);
                        other1_2Off = true;
                    }
                    if (button3Count == 1)
                    {
                        off3.SetActive(false);
                        red3.SetActive(true);
                        other1_2Off = false;
                    }
                    if (button3Count == 2)
                    {
                        red3.SetActive(false);
                        blue3.SetActive(true);
                        other1_2Off = false;
                    }
                    if (button3Count == 3)
                    {
                        blue3.SetActive(false);
                        green3.SetActive(true);
                        other1_2Off = false;
                    }
                    if (button3Count == 4)
                    {
                        green3.SetActive(false);
                        yellow3.SetActive(true);
                        other1_2Off = false;
                    }
                    if (button3Count == 5)
                    {
                        yellow3.SetActive(false);
                        aqua3.SetActive(true);
                        other1_2Off = false;
                    }
                    if (button3Count == 6)
                    {
                        aqua3.SetActive(false);
                        orange3.SetActive(true);
                        other1_2Off = false;
                    }
                    if (button3Count == 7)
                    {
                        orange3.SetActive(false);
                        purple3.SetActive(true);
                        other1_2Off = false;
                    }
                }
                #endregion
                #region BUTTON4
                // In stage 1, button 4 writes other1_3Off.
                if (_id == 4)
                {
                    button4Count++;
                    if(button4Count > 7)
                    {
                        button4Count = 0;
                    }
                    if (button4Count == 0)
                    {
                        off4.SetActive(true);
                        purple4.SetActive(false);
                        other1_3Off = true;
                    }
                    if (button4Count == 1)
                    {
                        off4.SetActive(false);
                        red4.SetActive(true);
                        other1_3Off = false;
                    }
                    if (button4Count == 2)
                    {
                        red4.SetActive(false);
                        blue4.SetActive(true);
                        other1_3Off = false;
                    }
                    if (button4Count == 3)
                    {
                        blue4.SetActive(false);
                        green4.SetActive(true);
                        other1_3Off = false;
                    }
                    if (button4Count == 4)
                    {
                        green4.SetActive(false);
                        yellow4.SetActive(true);
                        other1_3Off = false;
                    }
                    if (button4Count == 5)
                    {
                        yellow4.SetActive(false);
                        aqua4.SetActive(true);
                        other1_3Off = false;
                    }
                    if (button4Count == 6)
                    {
                        aqua4.SetActive(false);
                        orange4.SetActive(true);
                        other1_3Off = false;
                    }
                    if (button4Count == 7)
                    {
                        orange4.SetActive(false);
                        purple4.SetActive(true);
                        other1_3Off = false;
                    }
                }
                #endregion
                #region BUTTON5
                // Button 5 is an answer button in stage 1. Its target is count 3 (green), reached
                // by the sequence red, blue, green.
                if (_id == 5)
                {
                    button5Count++;
                    if (button5Count>7)
                    {
                        button5Count = 0;
                    }
                    if (button5Count == 0)
                    {
                        off5.SetActive(true);
                        purple5.SetActive(false);
                        stage1_2ready = false;
                    }
                    // Red and blue on the way to green leave the flag false, so only the exact
                    // target color counts.
                    if (button5Count == 1)
                    {
                        off5.SetActive(false);
                        red5.SetActive(true);
                        stage1_2ready = false;
                    }
                    if (button5Count == 2)
                    {
                        red5.SetActive(false);
                        blue5.SetActive(true);
                        stage1_2ready = false;
                    }
                    if (button5Count == 3)
                    {
                        blue5.SetActive(false);
                        green5.SetActive(true);
                        // This is the only count that marks button 5 ready. For example, after
                        // four presses the button shows yellow and stage1_2ready is false again.
                        stage1_2ready = true; //ready
                    }
                    if (button5Count == 4)
                    {
                        green5.SetActive(false);
                        yellow5.SetActive(true);
                        stage1_2ready = false;
                    }
                    if (button5Count == 5)
                    {
                        yellow5.SetActive(false);
                        aqua5.SetActive(true);
                        stage1_2ready = false;
                    }
                    if (button5Count == 6)
                    {
                        aqua5.SetActive(false);
                        orange5.SetActive(true);
                        stage1_2ready = false;
                    }
                    if (button5Count == 7)
                    {
                        orange5.SetActive(false);
                        purple5.SetActive(true);
                        stage1_2ready = false;
                    }
                }
                #endregion
                #region BUTTON6
                // In stage 1, button 6 writes other1_4Off.
                if (_id == 6)
                {
                    button6Count++;
                    if(button6Count > 7)
                    {
                        button6Count = 0;
                    }
                    if (button6Count > 7)
                    {
                        button6Count = 0;
                    }
                    if (button6Count == 0)
                    {
                        off6.SetActive(true);
                        purple6.SetActive(false);
                        other1_4Off = true;
                    }
                    if (button6Count == 1)
                    {
                        off6.SetActive(false);
                        red6.SetActive(true);
                        other1_4Off = false;
                    }
                    if (button6Count == 2)
                    {
                        red6.SetActive(false);
                        blue6.SetActive(true);
                        other1_4Off = false;
                    }
                    if (button6Count == 3)
                    {
                        blue6.SetActive(false);
                        green6.SetActive(true);
                        other1_4Off = false;
                    }
                    if (button6Count == 4)
                    {
                        green6.SetActive(false);
                        yellow6.SetActive(true);
                        other1_4Off = false;
                    }
                    if (button6Count == 5)
                    {
                        yellow6.SetActive(false);
                        aqua6.SetActive(true);
                        other1_4Off = false;
                    }
                    if (button6Count == 6)
                    {
                        aqua6.SetActive(false);
                        orange6.SetActive(true);
                        other1_4Off = false;
                    }
                    if (button6Count == 7)
                    {
                        orange6.SetActive(false);
                        purple6.SetActive(true);
                        other1_4Off = false;
                    }
                }
                #endregion
                #region BUTTON7
                // In stage 1, button 7 writes other1_5Off.
                if (_id == 7)
                {
                    button7Count++;
                    if (button7Count>7)
                    {
                        button7Count = 0;
                    }
                    if (button7Count == 0)
                    {
                        off7.SetActive(true);
                        purple7.SetActive(false);
                        other1_5Off = true;
                    }
                    if (button7Count == 1)
                    {
                        off7.SetActive(false);
                        red7.SetActive(true);
                        other1_5Off = false;
                    }
                    if (button7Count == 2)
                    {
                        red7.SetActive(false);
                        blue7.SetActive(true);
                        other1_5Off = false;
                    }
                    if (button7Count == 3)
                    {
                        blue7.SetActive(false);
                        green7.SetActive(true);
                        other1_5Off = false;
                    }
                    if (button7Count == 4)
                    {
                        green7.SetActive(false);
                        yellow7.SetActive(true);
                        other1_5Off = false;
                    }
                    if (button7Count == 5)
                    {
                        yellow7.SetActive(false);
                        aqua7.SetActive(true);
                        other1_5Off = false;
                    }
                    if (button7Count == 6)
                    {
                        aqua7.SetActive(false);
                        orange7.SetActive(true);
                        other1_5Off = false;
                    }
                    if (button7Count == 7)
                    {
                        orange7.SetActive(false);
                        purple7.SetActive(true);
                        other1_5Off = false;
                    }
                }
                #endregion
                #region BUTTON8
                // Button 8 is the third stage 1 answer button. Its target is count 4 (yellow),
                // which takes four presses from off.
                if (_id == 8)
                {
                    button8Count++;
                    if (button8Count>7)
                    {
                        button8Count = 0;
                    }
                    if (button8Count == 0)
                    {
                        off8.SetActive(true);
                        purple8.SetActive(false);
                        stage1_3ready = false;
                    }
                    if (button8Count == 1)
                    {
                        off8.SetActive(false);
                        red8.SetActive(true);
                        stage1_3ready = false;
                    }
                    if (button8Count == 2)
                    {
                        red8.SetActive(false);
                        blue8.SetActive(true);
                        stage1_3ready = false;
                    }
                    if (button8Count == 3)
                    {
                        blue8.SetActive(false);
                        green8.SetActive(true);
                        stage1_3ready = false;
                    }
                    if (button8Count == 4)
                    {
                        green8.SetActive(false);
                        yellow8.SetActive(true);
                        // Yellow is the only count that sets stage1_3ready; every other count on
                        // button 8 clears it.
                        stage1_3ready = true; //ready
                    }
                    if (button8Count == 5)
                    {
                        yellow8.SetActive(false);
                        aqua8.SetActive(true);
                        stage1_3ready = false;
                    }
                    if (button8Count == 6)
                    {
                        aqua8.SetActive(false);
                        orange8.SetActive(true);
                        stage1_3ready = false;
                    }
                    if (button8Count == 7)
                    {
                        orange8.SetActive(false);
                        purple8.SetActive(true);
                        stage1_3ready = false;
                    }
                }
                #endregion
                #region BUTTON9
                // In stage 1, button 9 writes other1_6Off, the last of the six buttons that must
                // stay off.
                if (_id == 9)
                {
                    button9Count++;
                    if (button9Count>7)
                    {
                        button9Count = 0;
                    }
                    if (button9Count == 0)
                    {
                        off9.SetActive(true);
                        purple9.SetActive(false);
                        other1_6Off = true;
                    }
                    if (button9Count == 1)
                    {
                        off9.SetActive(false);
                        red9.SetActive(true);
                        other1_6Off = false;
                    }
                    if (button9Count == 2)
                    {
                        red9.SetActive(false);
                        blue9.SetActive(true);
                        other1_6Off = false;
                    }
                    if (button9Count == 3)
                    {
                        blue9.SetActive(false);
                        green9.SetActive(true);
                        other1_6Off = false;
                    }
                    if (button9Count == 4)
                    {
                        green9.SetActive(false);
                        yellow9.SetActive(true);
                        other1_6Off = false;
                    }
                    if (button9Count == 5)
                    {
                        yellow9.SetActive(false);
                        aqua9.SetActive(true);
                        other1_6Off = false;
                    }
                    if (button9Count == 6)
                    {
                        aqua9.SetActive(false);
                        orange9.SetActive(true);
                        other1_6Off = false;
                    }
                    if (button9Count == 7)
                    {
                        orange9.SetActive(false);
                        purple9.SetActive(true);
                        other1_6Off = false;
                    }
                }
                #endregion
                #endregion

                // After the switch, TestComplete runs for every press.
                break;

            ///////////////////////////
            //
            //   STAGE 2
            //
            //////////////////////////
            case 2:

                #region STAGE2 BUTTONS

                #region BUTTON1
                // From here on the flags differ. In stage 2, button 1 is no longer an answer
                // button and writes other2_1Off. The counts start at 0 because the stage 1 pass
                // called SetAllOff.
                if (_id == 1)
                {
                    button1Count++;
                    if (button1Count > 7)
                    {
                        button1Count = 0;
                    }
                    if (button1Count == 0)
                    {
                        off1.SetActive(true);
                        purple1.SetActive(false);
                        other2_1Off = true;

                    }
                    if (button1Count == 1)
                    {
                        off1.SetActive(false);
                        red1.SetActive(true);
                        other2_1Off = false;
                    }
                    if (button1Count == 2)
                    {
                        red1.SetActive(false);
                        blue1.SetActive(true);
                        other2_1Off = false;
                    }
                    if (button1Count == 3)
                    {
                        blue1.SetActive(false);
                        green1.SetActive(true);
                        other2_1Off = false;
                    }
                    if (button1Count == 4)
                    {
                        green1.SetActive(false);
                        yellow1.SetActive(true);
                        other2_1Off = false;
                    }
                    if (button1Count == 5)
                    {
                        yellow1.SetActive(false);
                        aqua1.SetActive(true);
                        other2_1Off = false;
                    }
                    if (button1Count == 6)
                    {
                        aqua1.SetActive(false);
                        orange1.SetActive(true);
                        other2_1Off = false;
                    }
                    if (button1Count == 7)
                    {
                        orange1.SetActive(false);
                        purple1.SetActive(true);
                        other2_1Off = false;
                    }
                }//end button 1
                #endregion
                #region BUTTON2
                // In stage 2, button 2 writes other2_2Off.
                if (_id == 2)
                {

                    button2Count++;
                    print(button2Count);
                    if (button2Count > 7)
                    {
                        button2Count = 0;
                    }
                    if (button2Count == 0)
                    {
                        off2.SetActive(true);
                        purple2.SetActive(false);
                        other2_2Off = true;
                    }
                    if (button2Count == 1)
                    {
                        off2.SetActive(false);
                        red2.SetActive(true);
                        other2_2Off = false;
                    }
                    if (button2Count == 2)
                    {
                        red2.SetActive(false);
                        blue2.SetActive(true);
                        other2_2Off = false;
                    }
                    if (button2Count == 3)
                    {
                        blue2.SetActive(false);
                        green2.SetActive(true);
                        other2_2Off = false;
                    }
                    if (button2Count == 4)
                    {
                        green2.SetActive(false);
                        yellow2.SetActive(true);
                        other2_2Off = false;
                    }
                    if (button2Count == 5)
                    {
                        yellow2.SetActive(false);
                        aqua2.SetActive(true);
                        other2_2Off = false;
                    }
                    if (button2Count == 6)
                    {
                        aqua2.SetActive(false);
                        orange2.SetActive(true);
                        other2_2Off = false;
                    }
                    if (button2Count == 7)
                    {
                        orange2.SetActive(false);
                        purple2.SetActive(true);
                        other2_2Off = false;
                    }
                }
                #endregion
                #region BUTTON3
                // In stage 2, button 3 becomes an answer button. Its target is count 2 (blue),
                // which takes two presses.
                if (_id == 3)
                {
                    button3Count++;
                    if (button3Count > 7)
                    {
                        button3Count = 0;
                    }
                    if (button3Count == 0)
                    {
                        off3.SetActive(true);
                        purple3.SetActive(false);
                        stage2_1ready = false;
                    }
                    if (button3Count == 1)
                    {
                        off3.SetActive(false);
                        red3.SetActive(true);
                        stage2_1ready = false;
                    }
                    if (button3Count == 2)
                    {
                        red3.SetActive(false);
                        blue3.SetActive(true);
                        // This is the only count that sets stage2_1ready. A third press to green
                        // clears it.
                        stage2_1ready = true; //ready
                    }
                    if (button3Count == 3)
                    {
                        blue3.SetActive(false);
                        green3.SetActive(true);
                        stage2_1ready = false;
                    }
                    if (button3Count == 4)
                    {
                        green3.SetActive(false);
                        yellow3.SetActive(true);
                        stage2_1ready = false;
                    }
                    if (button3Count == 5)
                    {
                        yellow3.SetActive(false);
                        aqua3.SetActive(true);
                        stage2_1ready = false;
                    }
                    if (button3Count == 6)
                    {
                        aqua3.SetActive(false);
                        orange3.SetActive(true);
                        stage2_1ready = false;
                    }
                    if (button3Count == 7)
                    {
                        orange3.SetActive(false);
                        purple3.SetActive(true);
                        stage2_1ready = false;
                    }
                }
                #endregion
                #region BUTTON4
                // In stage 2, button 4's target is count 6 (orange), which takes six presses from
                // off.
                if (_id == 4)
                {
                    button4Count++;
                    if (button4Count > 7)
                    {
                        button4Count = 0;
                    }
                    if (button4Count == 0)
                    {
                        off4.SetActive(true);
                        purple4.SetActive(false);
                        stage2_2ready = false;
                    }
                    if (button4Count == 1)
                    {
                        off4.SetActive(false);
                        red4.SetActive(true);
                        stage2_2ready = false;
                    }
                    if (button4Count == 2)
                    {
                        red4.SetActive(false);
                        blue4.SetActive(true);
                        stage2_2ready = false;
                    }
                    if (button4Count == 3)
                    {
                        blue4.SetActive(false);
                        green4.SetActive(true);
                        stage2_2ready = false;
                    }
                    if (button4Count == 4)
                    {
                        green4.SetActive(false);
                        yellow4.SetActive(true);
                        stage2_2ready = false;
                    }
                    if (button4Count == 5)
                    {
                        yellow4.SetActive(false);
                        aqua4.SetActive(true);
                        stage2_2ready = false;
                    }
                    if (button4Count == 6)
                    {
                        aqua4.SetActive(false);
                        orange4.SetActive(true);
                        // Orange is the only value that marks button 4 ready. A seventh press to
                        // purple clears it.
                        stage2_2ready = true;//ready
                    }
                    if (button4Count == 7)
                    {
                        orange4.SetActive(false);
                        purple4.SetActive(true);
                        stage2_2ready = false;
                    }
                }
                #endregion
                #region BUTTON5
                // Button 5 was an answer button in stage 1. In stage 2 it only writes other2_3Off,
                // so it has to stay off.
                if (_id == 5)
                {
                    button5Count++;
                    if (button5Count > 7)
                    {
                        button5Count = 0;
                    }
                    if (button5Count == 0)
                    {
                        off5.SetActive(true);
                        purple5.SetActive(false);
                        other2_3Off = true;
                    }
                    if (button5Count == 1)
                    {
                        off5.SetActive(false);
                        red5.SetActive(true);
                        other2_3Off = false;
                    }
                    if (button5Count == 2)
                    {
                        red5.SetActive(false);
                        blue5.SetActive(true);
                        other2_3Off = false;
                    }
                    if (button5Count == 3)
                    {
                        blue5.SetActive(false);
                        green5.SetActive(true);
                        other2_3Off = false;
                    }
                    if (button5Count == 4)
                    {
                        green5.SetActive(false);
                        yellow5.SetActive(true);
                        other2_3Off = false;
                    }
                    if (button5Count == 5)
                    {
                        yellow5.SetActive(false);
                        aqua5.SetActive(true);
                        other2_3Off = false;
                    }
                    if (button5Count == 6)
                    {
                        aqua5.SetActive(false);
                        orange5.SetActive(true);
                        other2_3Off = false;
                    }
                    if (button5Count == 7)
                    {
                        orange5.SetActive(false);
                        purple5.SetActive(true);
                        other2_3Off = false;
                    }
                }
                #endregion
                #region BUTTON6
                // In stage 2, button 6 becomes an answer button. Its target is count 1 (red),
                // which takes a single press.
                if (_id == 6)
                {
                    button6Count++;
                    if (button6Count > 7)
                    {
                        button6Count = 0;
                    }
                    if (button6Count > 7)
                    {
                        button6Count = 0;
                    }
                    if (button6Count == 0)
                    {
                        off6.SetActive(true);
                        purple6.SetActive(false);
                        stage2_3ready = false;
                    }
                    if (button6Count == 1)
                    {
                        off6.SetActive(false);
                        red6.SetActive(true);
                        // A single press from off marks button 6 ready, and any further press
                        // clears it until the cycle comes back around.
                        stage2_3ready = true;//ready
                    }
                    if (button6Count == 2)
                    {
                        red6.SetActive(false);
                        blue6.SetActive(true);
                        stage2_3ready = false;
                    }
                    if (button6Count == 3)
                    {
                        blue6.SetActive(false);
                        green6.SetActive(true);
                        stage2_3ready = false;
                    }
                    if (button6Count == 4)
                    {
                        green6.SetActive(false);
                        yellow6.SetActive(true);
                        stage2_3ready = false;
                    }
                    if (button6Count == 5)
                    {
                        yellow6.SetActive(false);
                        aqua6.SetActive(true);
                        stage2_3ready = false;
                    }
                    if (button6Count == 6)
                    {
                        aqua6.SetActive(false);
                        orange6.SetActive(true);
                        stage2_3ready = false;
                    }
                    if (button6Count == 7)
                    {
                        orange6.SetActive(false);
                        purple6.SetActive(true);
                        stage2_3ready = false;
                    }
                }
                #endregion
                #region BUTTON7
                // In stage 2, button 7 writes other2_4Off.
                if (_id == 7)
                {
                    button7Count++;
                    if (button7Count > 7)
                    {
                        button7Count = 0;
                    }
                    if (button7Count == 0)
                    {
                        off7.SetActive(true);
                        purple7.SetActive(false);
                        other2_4Off = true;
                    }
                    if (button7Count == 1)
                    {
                        off7.SetActive(false);
                        red7.SetActive(true);
                        other2_4Off = false;
                    }
                    if (button7Count == 2)
                    {
                        red7.SetActive(false);
                        blue7.SetActive(true);
                        other2_4Off = false;
                    }
                    if (button7Count == 3)
                    {
                        blue7.SetActive(false);
                        green7.SetActive(true);
                        other2_4Off = false;
                    }
                    if (button7Count == 4)
                    {
                        green7.SetActive(false);
                        yellow7.SetActive(true);
                        other2_4Off = false;
                    }
                    if (button7Count == 5)
                    {
                        yellow7.SetActive(false);
                        aqua7.SetActive(true);
                        other2_4Off = false;
                    }
                    if (button7Count == 6)
                    {
                        aqua7.SetActive(false);
                        orange7.SetActive(true);
                        other2_4Off = false;
                    }
                    if (button7Count == 7)
                    {
                        orange7.SetActive(false);
                        purple7.SetActive(true);
                        other2_4Off = false;
                    }
                }
                #endregion
                #region BUTTON8
                // Button 8 is an answer button again in stage 2, but its target is now count 5
                // (aqua).
                if (_id == 8)
                {
                    button8Count++;
                    if (button8Count > 7)
                    {
                        button8Count = 0;
                    }
                    if (button8Count == 0)
                    {
                        off8.SetActive(true);
                        purple8.SetActive(false);
                        stage2_4ready = false;
                    }
                    if (button8Count == 1)
                    {
                        off8.SetActive(false);
                        red8.SetActive(true);
                        stage2_4ready = false;
                    }
                    if (button8Count == 2)
                    {
                        red8.SetActive(false);
                        blue8.SetActive(true);
                        stage2_4ready = false;
                    }
                    if (button8Count == 3)
                    {
                        blue8.SetActive(false);
                        green8.SetActive(true);
                        stage2_4ready = false;
                    }
                    if (button8Count == 4)
                    {
                        green8.SetActive(false);
                        yellow8.SetActive(true);
                        stage2_4ready = false;
                    }
                    if (button8Count == 5)
                    {
                        yellow8.SetActive(false);
                        aqua8.SetActive(true);
                        // Five presses from off reach aqua. A sixth press moves the button to
                        // orange and clears the flag.
                        stage2_4ready = true;//ready
                    }
                    if (button8Count == 6)
                    {
                        aqua8.SetActive(false);
                        orange8.SetActive(true);
                        stage2_4ready = false;
                    }
                    if (button8Count == 7)
                    {
                        orange8.SetActive(false);
                        purple8.SetActive(true);
                        stage2_4ready = false;
                    }
                }
                #endregion
                #region BUTTON9
                // In stage 2, button 9 writes other2_5Off, the last of the five buttons that must
                // stay off.
                if (_id == 9)
                {
                    button9Count++;
                    if (button9Count > 7)
                    {
                        button9Count = 0;
                    }
                    if (button9Count == 0)
                    {
                        off9.SetActive(true);
                        purple9.SetActive(false);
                        other2_5Off = true;
                    }
                    if (button9Count == 1)
                    {
                        off9.SetActive(false);
                        red9.SetActive(true);
                        other2_5Off = false;
                    }
                    if (button9Count == 2)
                    {
                        red9.SetActive(false);
                        blue9.SetActive(true);
                        other2_5Off = false;
                    }
                    if (button9Count == 3)
                    {
                        blue9.SetActive(false);
                        green9.SetActive(true);
                        other2_5Off = false;
                    }
                    if (button9Count == 4)
                    {
                        green9.SetActive(false);
                        yellow9.SetActive(true);
                        other2_5Off = false;
                    }
                    if (button9Count == 5)
                    {
                        yellow9.SetActive(false);
                        aqua9.SetActive(true);
                        other2_5Off = false;
                    }
                    if (button9Count == 6)
                    {
                        aqua9.SetActive(false);
                        orange9.SetActive(true);
                        other2_5Off = false;
                    }
                    if (button9Count == 7)
                    {
                        orange9.SetActive(false);
                        purple9.SetActive(true);
                        other2_5Off = false;
                    }
                }
                #endregion
                #endregion

                // After this break, TestComplete runs as it does for every stage.
                break;

            //////////////////////////
            //
            //  STAGE 3
            //
            /////////////////////////
            case 3:
                #region STAGE3 BUTTONS

                #region BUTTON1
                // In stage 3, only buttons 1, 5 and 7 must stay off. Button 1 writes other3_1Off.
                if (_id == 1)
                {
                    button1Count++;
                    if (button1Count > 7)
                    {
                        button1Count = 0;
                    }
                    if (button1Count == 0)
                    {
                        off1.SetActive(true);
                        purple1.SetActive(false);
                        other3_1Off = true;

                    }
                    if (button1Count == 1)
                    {
                        off1.SetActive(false);
                        red1.SetActive(true);
                        other3_1Off = false;
                    }
                    if (button1Count == 2)
                    {
                        red1.SetActive(false);
                        blue1.SetActive(true);
                        other3_1Off = false;
                    }
                    if (button1Count == 3)
                    {
                        blue1.SetActive(false);
                        green1.SetActive(true);
                        other3_1Off = false;
                    }
                    if (button1Count == 4)
                    {
                        green1.SetActive(false);
                        yellow1.SetActive(true);
                        other3_1Off = false;
                    }
                    if (button1Count == 5)
                    {
                        yellow1.SetActive(false);
                        aqua1.SetActive(true);
                        other3_1Off = false;
                    }
                    if (button1Count == 6)
                    {
                        aqua1.SetActive(false);
                        orange1.SetActive(true);
                        other3_1Off = false;
                    }
                    if (button1Count == 7)
                    {
                        orange1.SetActive(false);
                        purple1.SetActive(true);
                        other3_1Off = false;
                    }
                }//end button 1
                #endregion
                #region BUTTON2
                // In stage 3, button 2 is an answer button with target count 5 (aqua).
                if (_id == 2)
                {

                    button2Count++;
                    if (button2Count > 7)
                    {
                        button2Count = 0;
                    }
                    if (button2Count == 0)
                    {
                        off2.SetActive(true);
                        purple2.SetActive(false);
                        stage3_1ready = false;
                    }
                    if (button2Count == 1)
                    {
                        off2.SetActive(false);
                        red2.SetActive(true);
                        stage3_1ready = false;
                    }
                    if (button2Count == 2)
                    {
                        red2.SetActive(false);
                        blue2.SetActive(true);
                        stage3_1ready = false;
                    }
                    if (button2Count == 3)
                    {
                        blue2.SetActive(false);
                        green2.SetActive(true);
                        stage3_1ready = false;
                    }
                    if (button2Count == 4)
                    {
                        green2.SetActive(false);
                        yellow2.SetActive(true);
                        stage3_1ready = false;
                    }
                    if (button2Count == 5)
                    {
                        yellow2.SetActive(false);
                        aqua2.SetActive(true);
                        // Aqua is the only count that sets stage3_1ready.
                        stage3_1ready = true;
                    }
                    if (button2Count == 6)
                    {
                        aqua2.SetActive(false);
                        orange2.SetActive(true);
                        stage3_1ready = false;
                    }
                    if (button2Count == 7)
                    {
                        orange2.SetActive(false);
                        purple2.SetActive(true);
                        stage3_1ready = false;
                    }
                }
                #endregion
                #region BUTTON3
                // In stage 3, button 3's target is count 7 (purple), the last color in the cycle,
                // which takes seven presses.
                if (_id == 3)
                {
                    button3Count++;
                    if (button3Count > 7)
                    {
                        button3Count = 0;
                    }
                    if (button3Count == 0)
                    {
                        off3.SetActive(true);
                        purple3.SetActive(false);
                        stage3_2ready = false;
                    }
                    if (button3Count == 1)
                    {
                        off3.SetActive(false);
                        red3.SetActive(true);
                        stage3_2ready = false;
                    }
                    if (button3Count == 2)
                    {
                        red3.SetActive(false);
                        blue3.SetActive(true);
                        stage3_2ready = false;
                    }
                    if (button3Count == 3)
                    {
                        blue3.SetActive(false);
                        green3.SetActive(true);
                        stage3_2ready = false;
                    }
                    if (button3Count == 4)
                    {
                        green3.SetActive(false);
                        yellow3.SetActive(true);
                        stage3_2ready = false;
                    }
                    if (button3Count == 5)
                    {
                        yellow3.SetActive(false);
                        aqua3.SetActive(true);
                        stage3_2ready = false;
                    }
                    if (button3Count == 6)
                    {
                        aqua3.SetActive(false);
                        orange3.SetActive(true);
                        stage3_2ready = false;
                    }
                    if (button3Count == 7)
                    {
                        orange3.SetActive(false);
                        purple3.SetActive(true);
                        // An eighth press wraps the button to off and clears this flag again.
                        stage3_2ready = true;
                    }
                }
                #endregion
                #region BUTTON4
                // In stage 3, button 4's target is count 3 (green).
                if (_id == 4)
                {
                    button4Count++;
                    if (button4Count > 7)
                    {
                        button4Count = 0;
                    }
                    if (button4Count == 0)
                    {
                        off4.SetActive(true);
                        purple4.SetActive(false);
                        stage3_3ready = false;
                    }
                    if (button4Count == 1)
                    {
                        off4.SetActive(false);
                        red4.SetActive(true);
                        stage3_3ready = false;
                    }
                    if (button4Count == 2)
                    {
                        red4.SetActive(false);
                        blue4.SetActive(true);
                        stage3_3ready = false;
                    }
                    if (button4Count == 3)
                    {
                        blue4.SetActive(false);
                        green4.SetActive(true);
                        // Green is the only count that sets stage3_3ready.
                        stage3_3ready = true;
                    }
                    if (button4Count == 4)
                    {
                        green4.SetActive(false);
                        yellow4.SetActive(true);
                        stage3_3ready = false;
                    }
                    if (button4Count == 5)
                    {
                        yellow4.SetActive(false);
                        aqua4.SetActive(true);
                        stage3_3ready = false;
                    }
                    if (button4Count == 6)
                    {
                        aqua4.SetActive(false);
                        orange4.SetActive(true);
                        stage3_3ready = false;
                    }
                    if (button4Count == 7)
                    {
                        orange4.SetActive(false);
                        purple4.SetActive(true);
                        stage3_3ready = false;
                    }
                }
                #endregion
                #region BUTTON5
                // In stage 3, button 5 writes other3_2Off.
                if (_id == 5)
                {
                    button5Count++;
                    if (button5Count > 7)
                    {
                        button5Count = 0;
                    }
                    if (button5Count == 0)
                    {
                        off5.SetActive(true);
                        purple5.SetActive(false);
                        other3_2Off = true;
                    }
                    if (button5Count == 1)
                    {
                        off5.SetActive(false);
                        red5.SetActive(true);
                        other3_2Off = false;
                    }
                    if (button5Count == 2)
                    {
                        red5.SetActive(false);
                        blue5.SetActive(true);
                        other3_2Off = false;
                    }
                    if (button5Count == 3)
                    {
                        blue5.SetActive(false);
                        green5.SetActive(true);
                        other3_2Off = false;
                    }
                    if (button5Count == 4)
                    {
                        green5.SetActive(false);
                        yellow5.SetActive(true);
                        other3_2Off = false;
                    }
                    if (button5Count == 5)
                    {
                        yellow5.SetActive(false);
                        aqua5.SetActive(true);
                        other3_2Off = false;
                    }
                    if (button5Count == 6)
                    {
                        aqua5.SetActive(false);
                        orange5.SetActive(true);
                        other3_2Off = false;
                    }
                    if (button5Count == 7)
                    {
                        orange5.SetActive(false);
                        purple5.SetActive(true);
                        other3_2Off = false;
                    }
                }
                #endregion
                #region BUTTON6
                // In stage 3, button 6's target is count 6 (orange).
                if (_id == 6)
                {
                    button6Count++;
                    if (button6Count > 7)
                    {
                        button6Count = 0;
                    }
                    if (button6Count > 7)
                    {
                        button6Count = 0;
                    }
                    if (button6Count == 0)
                    {
                        off6.SetActive(true);
                        purple6.SetActive(false);
                        stage3_4ready = false;
                    }
                    if (button6Count == 1)
                    {
                        off6.SetActive(false);
                        red6.SetActive(true);
                        stage3_4ready = false;
                    }
                    if (button6Count == 2)
                    {
                        red6.SetActive(false);
                        blue6.SetActive(true);
                        stage3_4ready = false;
                    }
                    if (button6Count == 3)
                    {
                        blue6.SetActive(false);
                        green6.SetActive(true);
                        stage3_4ready = false;
                    }
                    if (button6Count == 4)
                    {
                        green6.SetActive(false);
                        yellow6.SetActive(true);
                        stage3_4ready = false;
                    }
                    if (button6Count == 5)
                    {
                        yellow6.SetActive(false);
                        aqua6.SetActive(true);
                        stage3_4ready = false;
                    }
                    if (button6Count == 6)
                    {
                        aqua6.SetActive(false);
                        orange6.SetActive(true);
                        // Orange is the only count that sets stage3_4ready.
                        stage3_4ready = true;
                    }
                    if (button6Count == 7)
                    {
                        orange6.SetActive(false);
                        purple6.SetActive(true);
                        stage3_4ready = false;
                    }
                }
                #endregion
                #region BUTTON7
                // In stage 3, button 7 writes other3_3Off, the last of the three buttons that must
                // stay off.
                if (_id == 7)
                {
                    button7Count++;
                    if (button7Count > 7)
                    {
                        button7Count = 0;
                    }
                    if (button7Count == 0)
                    {
                        off7.SetActive(true);
                        purple7.SetActive(false);
                        other3_3Off = true;
                    }
                    if (button7Count == 1)
                    {
                        off7.SetActive(false);
                        red7.SetActive(true);
                        other3_3Off = false;
                    }
                    if (button7Count == 2)
                    {
                        red7.SetActive(false);
                        blue7.SetActive(true);
                        other3_3Off = false;
                    }
                    if (button7Count == 3)
                    {
                        blue7.SetActive(false);
                        green7.SetActive(true);
                        other3_3Off = false;
                    }
                    if (button7Count == 4)
                    {
                        green7.SetActive(false);
                        yellow7.SetActive(true);
                        other3_3Off = false;
                    }
                    if (button7Count == 5)
                    {
                        yellow7.SetActive(false);
                        aqua7.SetActive(true);
                        other3_3Off = false;
                    }
                    if (button7Count == 6)
                    {
                        aqua7.SetActive(false);
                        orange7.SetActive(true);
                        other3_3Off = false;
                    }
                    if (button7Count == 7)
                    {
                        orange7.SetActive(false);
                        purple7.SetActive(true);
                        other3_3Off = false;
                    }
                }
                #endregion
                #region BUTTON8
                // In stage 3, button 8's target is count 1 (red), a single press.
                if (_id == 8)
                {
                    button8Count++;
                    if (button8Count > 7)
                    {
                        button8Count = 0;
                    }
                    if (button8Count == 0)
                    {
                        off8.SetActive(true);
                        purple8.SetActive(false);
                        stage3_5ready = false;
                    }
                    if (button8Count == 1)
                    {
                        off8.SetActive(false);
                        red8.SetActive(true);
                        // Red is the only count that sets stage3_5ready; any further press clears
                        // it.
                        stage3_5ready = true;
                    }
                    if (button8Count == 2)
                    {
                        red8.SetActive(false);
                        blue8.SetActive(true);
                        stage3_5ready = false;
                    }
                    if (button8Count == 3)
                    {
                        blue8.SetActive(false);
                        green8.SetActive(true);
                        stage3_5ready = false;
                    }
                    if (button8Count == 4)
                    {
                        green8.SetActive(false);
                        yellow8.SetActive(true);
                        stage3_5ready = false;
                    }
                    if (button8Count == 5)
                    {
                        yellow8.SetActive(false);
                        aqua8.SetActive(true);
                        stage3_5ready = false;
                    }
                    if (button8Count == 6)
                    {
                        aqua8.SetActive(false);
                        orange8.SetActive(true);
                        stage3_5ready = false;
                    }
                    if (button8Count == 7)
                    {
                        orange8.SetActive(false);
                        purple8.SetActive(true);
                        stage3_5ready = false;
                    }
                }
                #endregion
                #region BUTTON9
                // In stage 3, button 9's target is count 4 (yellow).
                if (_id == 9)
                {
                    button9Count++;
                    if (button9Count > 7)
                    {
                        button9Count = 0;
                    }
                    if (button9Count == 0)
                    {
                        off9.SetActive(true);
                        purple9.SetActive(false);
                        stage3_6ready = false;
                    }
                    if (button9Count == 1)
                    {
                        off9.SetActive(false);
                        red9.SetActive(true);
                        stage3_6ready = false;
                    }
                    if (button9Count == 2)
                    {
                        red9.SetActive(false);
                        blue9.SetActive(true);
                        stage3_6ready = false;
                    }
                    if (button9Count == 3)
                    {
                        blue9.SetActive(false);
                        green9.SetActive(true);
                        stage3_6ready = false;
                    }
                    if (button9Count == 4)
                    {
                        green9.SetActive(false);
                        yellow9.SetActive(true);
                        // Yellow is the only count that sets stage3_6ready.
                        stage3_6ready = true;
                    }
                    if (button9Count == 5)
                    {
                        yellow9.SetActive(false);
                        aqua9.SetActive(true);
                        stage3_6ready = false;
                    }
                    if (button9Count == 6)
                    {
                        aqua9.SetActive(false);
                        orange9.SetActive(true);
                        stage3_6ready = false;
                    }
                    if (button9Count == 7)
                    {
                        orange9.SetActive(false);
                        purple9.SetActive(true);
                        stage3_6ready = false;
                    }
                }
                #endregion
                #endregion
                // This ends stage 3's button handling.
                break;
        }
        // Checking after every press means a stage passes on the very press that completes the
        // pattern, with no separate submit step.
        TestComplete(); 
    }






    /// <summary>
    /// Checks the current stage's flags. A stage passes only when every answer button is on its
    /// target color and every other button is off.
    /// </summary>
    public void TestComplete()
    {
        // Only the current stage's flags are checked, even though ChangeColor keeps all of them.
        switch (stage)
        {
            #region STAGE 1
            case 1:
                // For example, stage 1 passes with button 1 red, button 5 green and button 8
                // yellow, and all six other buttons off. Any extra lit button leaves one of the
                // six off flags false and blocks the pass.
                if (stage1_1ready && stage1_2ready && stage1_3ready &&
               other1_1Off && other1_2Off && other1_3Off && other1_4Off && other1_5Off && other1_6Off)
                {
                    // A passing stage gets both feedbacks here: the success sound and its lit
                    // bulb.
                    successSound.Play(); 
                    bulb1Off.SetActive(false);
                    bulb1On.SetActive(true); 
                    // Raising the stage first and then clearing the board means the next press is
                    // handled under the new stage's flags, starting from all counts at 0. Timers
                    // and beginInput are left untouched, so the new pattern only shows after
                    // StartPuzzle.
                    stage++;
                    // This clears the flags of all three stages, not just the one that passed.
                    SetAllOff(); 
                 }
                break;
            #endregion

            #region STAGE 2
            case 2:
                // Stage 2 passes with button 3 blue, button 4 orange, button 6 red and button 8
                // aqua, while buttons 1, 2, 5, 7 and 9 are off.
                if (stage2_1ready && stage2_2ready && stage2_3ready && stage2_4ready &&
                other2_1Off && other2_2Off && other2_3Off && other2_4Off && other2_5Off)
                {
                    successSound.Play();
                    bulb2Off.SetActive(false);
                    bulb2On.SetActive(true);
                    // Raises the stage from 2 to 3. The next pattern waits for StartPuzzle, just
                    // as after stage 1.
                    stage++;
                    SetAllOff();
                }
                break;
            #endregion

            #region STAGE 3
            case 3:
                // Stage 3 passes with six answer buttons on target and buttons 1, 5 and 7 off.
                if (stage3_1ready && stage3_2ready && stage3_3ready && stage3_4ready && stage3_5ready && stage3_6ready
                 && other3_1Off && other3_2Off && other3_3Off)
                {
                    successSound.Play();
                    bulb3Off.SetActive(false);
                    bulb3On.SetActive(true);
                    // The hmlc call and isComplete come before the board is cleared and the
                    // buttons are destroyed.
                    hmlc.Init(); 
                    // Stage is not raised here, so it stays at 3 after the puzzle is complete.
                    isComplete = true;
                    SetAllOff();
                    // Destroy on a component removes only that component. The button game objects
                    // and their lights stay in the scene.
                    Destroy(button1);
                    Destroy(button2);
                    Destroy(button3);
                    Destroy(button4);
                    Destroy(button5);
                    Destroy(button6);
                    Destroy(button7);
                    Destroy(button8);
                    Destroy(button9);
                    // GameObject.Find returns null when no active object has that name, so
                    // GetComponent would throw. Each lookup is wrapped in its own try so that one
                    // missing scene object only prints a message and the remaining calls still
                    // run.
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
                        // This reaches the scene's VoiceManager by object name and passes the
                        // fixed clip value to PlayStoryClip.
                        GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(44);
                    }
                    catch
                    {
                        print("Cant find music manager");
                    }

                    try
                    {
                        // This reaches the scene's AchievementUnlocker by object name and passes
                        // it the fixed value.
                        GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(11);
                    }
                    catch
                    {
                        print("Cant find unlocked");
                    }
                }
                // This ends stage 3's handling.
                break;
                #endregion
        }
    }

    /// <summary>
    /// Resets the whole board to the start state: every count to 0, every ready flag to false,
    /// every off flag to true, and every button showing only its off object. It does not touch
    /// stage, the timers, the bulbs, hasStarted or beginInput.
    /// </summary>
    public void SetAllOff()
    {
        #region int Count
        // A count of 0 must match the off object shown below, because ChangeColor's first step
        // from 0 to 1 hides the off object and shows red.
        button1Count = 0;
        button2Count = 0;
        button3Count = 0;
        button4Count = 0;
        button5Count = 0;
        button6Count = 0;
        button7Count = 0;
        button8Count = 0;
        button9Count = 0;
        #endregion
        #region Bool Count
        // The flags of all three stages are reset, whichever stage is current, so no stale ready
        // flag can carry into a later stage.
        stage1_1ready = false;
        stage1_2ready = false;
        stage1_3ready = false;
        // The off flags go back to true because every button is being set to off below.
        other1_1Off =true;
        other1_2Off =true;
        other1_3Off =true;
        other1_4Off =true;
        other1_5Off =true;
        other1_6Off =true;
        stage2_1ready = false;
        stage2_2ready = false;
        stage2_3ready = false;
        stage2_4ready = false;
        other2_1Off =true;
        other2_2Off =true;
        other2_3Off =true;
        other2_4Off =true;
        other2_5Off =true;
        stage3_1ready = false;
        stage3_2ready = false;
        stage3_3ready = false;
        stage3_4ready = false;
        stage3_5ready = false;
        stage3_6ready = false;
        other3_1Off =true;
        other3_2Off =true;
        other3_3Off =true; 
        
        #endregion
        #region Buttons
        // All eight objects of each button are written, not just the one expected to be lit. This
        // recovers a consistent one-lit state from any mix, including a pattern FixedUpdate left
        // showing.
        off1.SetActive(true);
        red1.SetActive(false);
        blue1.SetActive(false);
        green1.SetActive(false);
        yellow1.SetActive(false);
        aqua1.SetActive(false);
        orange1.SetActive(false);
        purple1.SetActive(false);

        off2.SetActive(true);
        red2.SetActive(false);
        blue2.SetActive(false);
        green2.SetActive(false);
        yellow2.SetActive(false);
        aqua2.SetActive(false);
        orange2.SetActive(false);
        purple2.SetActive(false);

        off3.SetActive(true);
        red3.SetActive(false);
        blue3.SetActive(false);
        green3.SetActive(false);
        yellow3.SetActive(false);
        aqua3.SetActive(false);
        orange3.SetActive(false);
        purple3.SetActive(false);

        off4.SetActive(true);
        red4.SetActive(false);
        blue4.SetActive(false);
        green4.SetActive(false);
        yellow4.SetActive(false);
        aqua4.SetActive(false);
        orange4.SetActive(false);
        purple4.SetActive(false);

        off5.SetActive(true);
        red5.SetActive(false);
        blue5.SetActive(false);
        green5.SetActive(false);
        yellow5.SetActive(false);
        aqua5.SetActive(false);
        orange5.SetActive(false);
        purple5.SetActive(false);

        off6.SetActive(true);
        red6.SetActive(false);
        blue6.SetActive(false);
        green6.SetActive(false);
        yellow6.SetActive(false);
        aqua6.SetActive(false);
        orange6.SetActive(false);
        purple6.SetActive(false);

        off7.SetActive(true);
        red7.SetActive(false);
        blue7.SetActive(false);
        green7.SetActive(false);
        yellow7.SetActive(false);
        aqua7.SetActive(false);
        orange7.SetActive(false);
        purple7.SetActive(false);

        off8.SetActive(true);
        red8.SetActive(false);
        blue8.SetActive(false);
        green8.SetActive(false);
        yellow8.SetActive(false);
        aqua8.SetActive(false);
        orange8.SetActive(false);
        purple8.SetActive(false);

        off9.SetActive(true);
        red9.SetActive(false);
        blue9.SetActive(false);
        green9.SetActive(false);
        yellow9.SetActive(false);
        aqua9.SetActive(false);
        orange9.SetActive(false);
        purple9.SetActive(false);
        #endregion

    }
}
