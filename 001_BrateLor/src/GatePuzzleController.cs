/*
 * Shows both bulbs as off at start, and sets the gate animator's GateOpen flag when TestComplete
 * finds count at two or more.
 */
using UnityEngine;

public class GatePuzzleController : MonoBehaviour {

     public GameObject leftBulbOff;
     public GameObject leftBulbOn;

     public GameObject rightBulbOff;
     public GameObject rightBulbOn;

     public Animator gateAnimator;

    public int count;

    void Start() {

        leftBulbOff.SetActive(true);
        leftBulbOn.SetActive(false);

        rightBulbOff.SetActive(true);
        rightBulbOn.SetActive(false);

    }

    public void TestComplete() {

        if (count >= 2) {

            gateAnimator.SetBool("GateOpen", true);

        }

    }

}
