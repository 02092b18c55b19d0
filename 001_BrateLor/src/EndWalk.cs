/*
 * When the player enters this trigger, it plays story clip 54 and sets endFade on the fade panel.
 * It then starts EndObjectTimer's frontdoorEnd countdown and its forced walking, and deactivates
 * itself so it fires once.
 */
using UnityEngine;

public class EndWalk : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(54);
            try
            {
                // Only the fade lookup is guarded; the other Find calls here need their objects to
                // exist.
                GameObject.Find("Fade Panel").GetComponent<FadeInOut>().endFade = true;
            }
            catch
            {
                print("S");
            }
            GameObject.Find("EndObjectTimer").GetComponent<EndObjectTimer>().frontdoorEnd = true;
            GameObject.Find("EndObjectTimer").GetComponent<EndObjectTimer>().shouldWalk = true;
            this.gameObject.SetActive(false);
        }
    }
}
