/*
 * On the player's entry, enables the camera shake controller and starts a shake with timeOfShake
 * and speedOfShake. It then plays the source at the set volume and deactivates itself, so it fires
 * once.
 */
using UnityEngine;

public class I2PlaySound : MonoBehaviour
{
    public I2CameraShakeController csc;
    public AudioSource source;
    public float volume = 1;
    public float speedOfShake = 2;
    public float timeOfShake = 20;
    // Use this for initialization
    void Start()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            csc.enabled = true;
            csc.StartShake(timeOfShake, speedOfShake);
            source.volume = volume;
            source.Play();
            gameObject.SetActive(false);
        }
    }
}
