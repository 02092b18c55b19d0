/*
 * Shows lightOn and hides lightOff at start; a Player entering the trigger swaps them, plays sound
 * when one is assigned and destroys this object so it fires once.
 */
using UnityEngine;

public class TurnOffLight : MonoBehaviour
{
    public AudioSource sound;
    public GameObject lightOn, lightOff;

    // Start is called before the first frame update
    void Start()
    {
        lightOn.SetActive(true);
        lightOff.SetActive(false);
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            lightOn.SetActive(false);
            lightOff.SetActive(true);
            if (sound != null)
            {
                sound.Play();
            }
            Destroy(gameObject);
        }
    }
}
