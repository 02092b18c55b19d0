/*
 * Stores the game's elapsed time in PlayerPrefs on Save and, when a saved game exists, writes it
 * straight back into the timer's field on Load.
 */
using UnityEngine;

public class SaveGameTimer : MonoBehaviour
{
    public GameTimer gt;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void Save()
    {
        PlayerPrefs.DeleteKey("INITIATE_GAME_TIMER");
        PlayerPrefs.SetFloat("INITIATE_GAME_TIMER", gt.GetGameTime());
    }
    public void Load()
    {
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            // A missing key reads as 0, so the timer restarts from zero.
            float x = PlayerPrefs.GetFloat("INITIATE_GAME_TIMER");
            gt.timer = x;
        }
    }
}
