/*
 * Keeps the inventory controller and pause menu manager disabled for timer seconds of fixed time
 * on runs where the intro flag is not 1. It then re-enables both and removes itself. When the flag
 * is 1, it removes itself in Start without touching them.
 */
using UnityEngine;

public class I2PauseMovementAtStart : MonoBehaviour
{
    public I2InventoryController ic;
    public I2PauseMenuManager pmm;
    public bool startTimer;
    public float timer = 1f;
    // Start is called before the first frame update
    void Start()
    {
       ic = GameObject.Find("InventoryController").GetComponent<I2InventoryController>();
       pmm = GameObject.Find("PauseMenuManager").GetComponent<I2PauseMenuManager>();

        // GetInt returns 0 for a missing key, so a first run takes the timer path.
        int played = PlayerPrefs.GetInt("INITIATE_PLAYED_INTRO_CUTSCENE");
        if(played == 1)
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
        if(startTimer)
        {
            if(timer <= 0f)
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
