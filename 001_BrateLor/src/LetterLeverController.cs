/*
 * Holds one flag per letter lever, seeded in Start, and rechecks them after every flip reported
 * through ToggleSwitch with the lever's number 1 to 8. When the check passes, it disables all
 * levers and sets isComplete so levers ignore clicks. It then requests the achievement, plays the
 * completion sound and lights the ready bulb.
 */
using UnityEngine;

public class LetterLeverController : MonoBehaviour 
{
	public AchievementUnlocker unlocker;
	public GatePuzzleController gpc;
	
	public BoxCollider buttonOn;
	public BoxCollider buttonOff;

	public bool correctA;
	public bool correctB;
	public bool correctC;
	public bool correctD;
	public bool correctE;
	public bool correctF;
	public bool correctG;
	public bool correctH;

	public AudioSource completeSound;

	public bool isComplete;

	public LetterPuzzleLever leverA;
	public LetterPuzzleLever leverB;
	public LetterPuzzleLever leverC;
	public LetterPuzzleLever leverD;
	public LetterPuzzleLever leverE;
	public LetterPuzzleLever leverF;
	public LetterPuzzleLever leverG;
	public LetterPuzzleLever leverH;

	public GameObject readyBulbOn;
	public GameObject readyBulbOff;

	/// <summary>
	/// Flags A, F and G start true and the rest false, so the check passes only after levers 2, 3,
	/// 4, 5 and 8 have each been flipped an odd number of times and levers 1, 6 and 7 an even number.
	/// </summary>
	void Start () 
	{
		correctA = true;
		correctB = false;
		correctC = false;
		correctD = false;
		correctE = false;
		correctF = true;
		correctG = true;
		correctH = false;

		buttonOn.enabled = false;
		buttonOff.enabled = false;
		readyBulbOn.SetActive(false);
		readyBulbOff.SetActive(true);
	}
	void TestComplete ()
	{
		if(correctA && correctB && correctC && correctD && correctE && correctF && correctG && correctH)
		{
			buttonOff.enabled = true;
			isComplete = true;
			// Disabling each LetterPuzzleLever stops its Update, and nothing in this class clears
			// isComplete afterwards.
			leverA.enabled = false;
			leverB.enabled = false;
			leverC.enabled = false;
			leverD.enabled = false;
			leverE.enabled = false;
			leverF.enabled = false;
			leverG.enabled = false;
			leverH.enabled = false;
			// A failure in the unlock call is caught and logged, so the sound and bulb swap below
			// still run.
			try
			{
				unlocker.UnlockAchivementValue(58);
			}
			catch
			{
				print ("cant find achievement unlocker");
			}
			completeSound.Play ();
			readyBulbOn.SetActive (true);
			readyBulbOff.SetActive (false);
		}

	}

	public void ToggleSwitch(int value)
	{
		if(value == 1)
		{
			if(correctA)
			{
				correctA = false;
			}
			else
			{
				correctA = true;
			}
		}
		if(value == 2)
		{
			if(correctB)
			{
				correctB = false;
			}
			else
			{
				correctB = true;
			}
		}
		if(value == 3)
		{
			if(correctC)
			{
				correctC = false;
			}
			else
			{
				correctC = true;
			}
		}
		if(value == 4)
		{
			if(correctD)
			{
				correctD = false;
			}
			else
			{
				correctD = true;
			}
		}
		if(value == 5)
		{
			if(correctE)
			{
				correctE = false;
			}
			else
			{
				correctE = true;
			}
		}
		if(value == 6)
		{
			if(correctF)
			{
				correctF = false;
			}
			else
			{
				correctF = true;
			}
		}
		if(value == 7)
		{
			if(correctG)
			{
				correctG = false;
			}
			else
			{
				correctG = true;
			}
		}
		if(value == 8)
		{
			if(correctH)
			{
				correctH = false;
			}
			else
			{
				correctH = true;
			}
		}
	
		TestComplete ();
	}
}
