/*
 * Holds the five picture flags that I2RotatePicture writes. When all five are true, it solves the
 * puzzle once: it clears the end door's roomHasPuzzle, plays the AudioSource on "Music 0", sets
 * PuzzleSolved and unlocks achievement value 52.
 */
using UnityEngine;

public class I2RotatePicturePuzzleController : MonoBehaviour
{

    public bool pictureACorrect;
    public bool pictureBCorrect;
    public bool pictureCCorrect;
    public bool pictureDCorrect;
    public bool pictureECorrect;
    public AchievementUnlocker unlocker;
    public bool PuzzleSolved;
    public EndDoor endDoor;

    // Use this for initialization
    void Start()
    {

    }

    public void TestAllCorrect()
    {
        if (pictureACorrect && pictureBCorrect && pictureCCorrect && pictureDCorrect && pictureECorrect)
        {
            // PuzzleSolved makes repeat calls do nothing, and once it is set the pictures stop
            // turning.
            if (!PuzzleSolved)
            {
                endDoor.roomHasPuzzle = false;
                GameObject.Find("Music 0").GetComponent<AudioSource>().Play();
                PuzzleSolved = true;
                unlocker.UnlockAchivementValue(52);
            }
        }
    }

}
