/*
 * When the player enters this trigger, it starts EndObjectTimer's final stage directly and sets
 * doOnce so the audio sources are gathered. It then deactivates itself; the final stage runs for
 * whatever finalTimer currently holds.
 */
using UnityEngine;

public class EndWalkMusic : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    void FixedUpdate()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            GameObject.Find("EndObjectTimer").GetComponent<EndObjectTimer>().finalStart = true;
            GameObject.Find("EndObjectTimer").GetComponent<EndObjectTimer>().doOnce = true;
            this.gameObject.SetActive(false);
        }
    }
}
