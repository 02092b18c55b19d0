/*
 * Hides the monster at load. On the player's entry it plays the shake sound, flags the camera
 * shake and move timer to start, shows the monster and disables this one-shot trigger.
 */
using UnityEngine;

public class StartMonsterMove : MonoBehaviour {

    public AudioSource shake;
    public I2CameraShakeController csc;
    public MonsterMoveTimer mmt;
    public GameObject monster;
	// Use this for initialization
	void Start ()
    {
        monster.SetActive(false);

    }

    void OnTriggerEnter(Collider col)
    {
       
        if (col.name == "Player")
        {

            shake.Play();
            csc.hasStarted = true;
            mmt.hasStarted = true;
            monster.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
