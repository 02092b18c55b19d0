/*
 * Keeps the inventory controller and pause manager disabled for the first timer seconds of a
 * scene, then re-enables them and removes itself; if the intro-cutscene flag in PlayerPrefs is 1,
 * it removes itself at once.
 */
using UnityEngine;

public class PauseMovementAtStart : MonoBehaviour {

    public bool startTimer;
    public float timer = 1f;
    public InventoryController ic;
    public PauseMenuManager pmm;

    // Use this for initialization
    void Start () 
    {
        ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        pmm = GameObject.Find("PauseMenuManager").GetComponent<PauseMenuManager>();
        // A missing key reads as 0, which takes the timed path.
        int p = PlayerPrefs.GetInt("INITIATE_PLAYED_INTRO_CUTSCENE");

        if (p == 1)
        {
            Destroy(this);
        }
        else
        {
            startTimer = true;
        }
	}

    void FixedUpdate()
    {
        if (startTimer)
        {
            if (timer <= 0)
            {
                ic.enabled = true;
                pmm.enabled = true;
                Destroy(this);
            }
            else
            {
                ic.enabled = false;
                pmm.enabled = false;
                timer -= Time.fixedDeltaTime;
            }
        }
    }
}
