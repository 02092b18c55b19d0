/*
 * Turns on rain in three RainController instances when an object named exactly Player enters this
 * object's trigger collider.
 */
using UnityEngine;

public class RainTrigger : MonoBehaviour {
    public RainController rc;
    public RainController rc2;
    public RainController rc3;

	// Use this for initialization
	void Start () {
		
	}

    void OnTriggerEnter(Collider col)
    {
        if(col.name == "Player")
        {
            rc.ToggleRain(true);
            rc2.ToggleRain(true);
            rc3.ToggleRain(true);
        }
    }

}
