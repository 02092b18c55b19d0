/*
 * Spins this object endlessly about z at a steady rate. iTween turns it one full revolution every
 * 300 seconds and loops, and clockwise sets the sign of the amount, which picks the direction.
 */
using UnityEngine;

public class I2RotateSample : MonoBehaviour
{
    public bool clockwise = true;

    // Use this for initialization
    void Start()
    {
        if (clockwise)
        {
            iTween.RotateBy(gameObject, iTween.Hash("z", 1.0f, "easetype", "linear", "looptype", iTween.LoopType.loop, "time", 300.0f));
        }
        else
        {
            iTween.RotateBy(gameObject, iTween.Hash("z", -1.0f, "easetype", "linear", "looptype", iTween.LoopType.loop, "time", 300.0f));
        }
    }
}
