/*
 * When the Player enters, this starts the siren and the dark-world sequence, then deactivates
 * itself so it fires only once.
 */
using UnityEngine;

public class ChangeWorldTrigger : MonoBehaviour
{
    public AudioSource siren;
    public ChangeWorldToDarkWorld cw;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            siren.Play();
            cw.ChangeWorldBegin();
            gameObject.SetActive(false);
        }
    }
}
