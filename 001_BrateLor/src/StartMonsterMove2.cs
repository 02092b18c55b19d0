/*
 * Hides the monster at load. On the player's entry it plays the shake sound, starts the camera
 * shake, shows the monster and disables itself so it fires once.
 */
using UnityEngine;

public class StartMonsterMove2 : MonoBehaviour {

    public AudioSource shake;
    public I2CameraShakeController csc;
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
            monster.SetActive(true);
            gameObject.SetActive(false);
        }
    }
}
