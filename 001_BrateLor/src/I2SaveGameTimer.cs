/*
 * Stores the value from GetGameTime as a float key on Save and, when a saved game exists, writes
 * it straight into the timer field.
 */
using UnityEngine;

public class I2SaveGameTimer : MonoBehaviour {

    public GameTimer gt;

	void Start () {
	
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
            float v = PlayerPrefs.GetFloat("INITIATE_GAME_TIMER");
            gt.timer = v;
        }
    }


}
