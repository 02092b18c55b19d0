/*
 * Counts button presses; from the third press on, TestComplete plays the optional door sound and
 * sets ed.roomHasPuzzle to false. Each later call to TestComplete repeats both steps.
 */
using UnityEngine;

public class RoomButtonController : MonoBehaviour
{
    #region Declarations
    //declaring the object
    public AudioSource doorSound;

    public EndDoor ed;
    public int count;
    #endregion

    #region Functions
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void IncreaseCount()
    {
        count = count + 1;

    }

    public void TestComplete()
    {
        if (count >= 3)
        {
            if(doorSound != null)
            {
                doorSound.Play();
            }

            

            ed.roomHasPuzzle = false;
        }
    }
    #endregion

}
