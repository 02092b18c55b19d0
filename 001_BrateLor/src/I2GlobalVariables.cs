/*
 * Holds general and area flags. While started, Update counts the timer down with frame time. At
 * zero it calls Load if a saved game is flagged, then clears started so this runs once. Save and
 * Load only print.
 */
using UnityEngine;

public class I2GlobalVariables : MonoBehaviour
{
    [Header("General")]
    public bool isPaused;

    [Header("Room A")]
    public bool started;
    public string area = string.Empty;
    public float timer = 0.5f;


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (started)
        {
            if (timer <= 0)
            {
                // GetInt returns 0 for a missing key, so Load runs only when the key was stored as
                // 1.
                if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
                {
                    Load();
                }
                started = false;
            }
            else
            {
                timer -= Time.deltaTime;
            }
        }
    }

    public void Save()
    {
        print(" --- Saving GV ---");
    }

    public void Load()
    {
        print(" --- Loading GV ---");
    }
}
