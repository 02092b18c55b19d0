/*
 * Counts lever pulls, and once a check finds the count at leverAmount or more, spawns dust under
 * dustPoint and opens both gates.
 */
using UnityEngine;

public class GateController : MonoBehaviour {

	public int count;

    public OpenGate leftGate;
    public OpenGate rightGate;
    public Transform dustPoint;
    public GameObject dust;

	void Start () { 

	}

    public void IncreaseCount() {

        count++;

    }

    public int leverAmount = 3;

    /// <summary>
    /// Every call at or above the threshold spawns dust and opens the gates again.
    /// </summary>
    public void TestComplete() {

        if (count >= leverAmount) {

            UnlockGate();

        }

    }

    private void UnlockGate() {

        GameObject x = Instantiate(dust, dustPoint.transform);
        leftGate.Open();
        rightGate.Open();

    }

}
