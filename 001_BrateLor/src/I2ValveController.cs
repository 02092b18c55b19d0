/*
 * Runs a valve puzzle. PlaceValve puts the carried valve into its socket when the inventory's
 * clicked world object is "Valve Missing". TurnValve then starts a short delay, after which
 * FixedUpdate calls LowerWater once to sink the water. TurnValve removes the colliders and the
 * child TurnValve component, so the valve can be turned only once.
 */
using UnityEngine;

public class I2ValveController : MonoBehaviour
{

    private InventoryController ic;
    public GameObject colliders;
    public bool turning = false;
    public bool hasTurned = false;
    public GameObject missingValve;
    public GameObject placedValve;
    public AudioSource waterSound;
    public AudioSource placeSound;
    public GameObject water;

    /// <summary>
    /// Seconds between TurnValve and LowerWater. It is never reset, so the delay applies only to
    /// the first turn.
    /// </summary>
    public float delayTimer = 1;

    // Use this for initialization
    void Start()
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

        if (turning == true)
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
        // Moves the water down by 1 unit from its current position over 20 seconds.
        iTween.MoveTo(water, new Vector3(water.transform.position.x, water.transform.position.y - 1, water.transform.position.z), 20);

    }

    public void TurnValve()
    {
        colliders.SetActive(false);
        Destroy(gameObject.GetComponentInChildren<TurnValve>());
        hasTurned = true;
        turning = true;
    }

}
