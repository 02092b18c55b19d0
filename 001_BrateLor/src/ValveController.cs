/*
 * Runs the valve puzzle. PlaceValve swaps in the valve model when the inventory reports a click on
 * "Valve Missing". TurnValve, called by the placed valve once it is turned, disables the colliders
 * and arms a one-second delay in FixedUpdate, after which LowerWater drops the water.
 */
using UnityEngine;

public class ValveController : MonoBehaviour
{
    public GameObject colliders;

    private InventoryController ic;

    public bool turning;
    public bool hasTurned;

    public GameObject missingValve;
    public GameObject placedValve;

    public AudioSource waterSound;
    public AudioSource placeSound;

    public GameObject water;

    public float delayTimer = 1.0f;

    // Use this for initialization
    private void Start()
    {
        try
        {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch
        {
            print("cant find invent controller on " + gameObject.name);
        }
    }

    private void FixedUpdate()
    {
        if (turning)
        {
            if (delayTimer <= 0)
            {
                LowerWater();
                turning = false;
            }
            else
            {
                delayTimer -= Time.fixedDeltaTime;
            }
        }
    }

    public void PlaceValve()
    {
        // Compares the inventory's record of the last clicked world object as an exact string; any
        // other value leaves the scene unchanged.
        if (GameObject.Find("InventoryController").GetComponent<InventoryController>().whatWorldObjectClicked == "Valve Missing")
        {
            placeSound.Play();
            placedValve.SetActive(true);
            missingValve.SetActive(false);
            ic.hasValve = false;
            ic.InventoryPopupClose();
            GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t82 = true;
        }
    }

    public void LowerWater()
    {
        waterSound.Play();
        // The target comes from the water's current position, so a water y of 3 moves to 2. The
        // third argument is the duration in seconds.
        iTween.MoveTo(water, new Vector3(water.transform.position.x, water.transform.position.y - 1.0f, water.transform.position.z), 20);
    }

    public void TurnValve()
    {
        colliders.SetActive(false);
        // Removes the TurnValve component found under this controller, so the valve cannot be
        // clicked again.
        Destroy(gameObject.GetComponentInChildren<TurnValve>());
        hasTurned = true;
        turning = true;
    }
}
