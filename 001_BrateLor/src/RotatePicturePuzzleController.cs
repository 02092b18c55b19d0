/*
 * Gathers the four pictures' correct flags and, the first time all four are true, unlocks both
 * doors of the locked cabinet.
 */
using UnityEngine;

public class RotatePicturePuzzleController : MonoBehaviour {

	GlobalVariables gv;

	public bool pictureACorrect;
	public bool pictureBCorrect;
	public bool pictureCCorrect;
	public bool pictureDCorrect;

	public bool PuzzleSolved;
	public LeftCabinetDoor lcd;
	public RightCabinetDoor rcd;
	void Start () {
		gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables> ();
		lcd = GameObject.Find ("RoomALockedCabinetLeft").GetComponent<LeftCabinetDoor>();
		rcd = GameObject.Find ("RoomALockedCabinetRight").GetComponent<RightCabinetDoor>();
	}
	/// <summary>
	/// PuzzleSolved makes this one-shot, so each door's Unlock runs once however often all flags
	/// are found set.
	/// </summary>
	public void TestAllCorrect () {
		if (pictureACorrect && pictureBCorrect && pictureCCorrect && pictureDCorrect) {
			if (!PuzzleSolved)
				{
					lcd.Unlock();
					rcd.Unlock();

				PuzzleSolved = true;
			}
		} 
	}
}
