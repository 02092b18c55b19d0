/*
 * Counts timer down in fixed steps, then plays the explosion sound once and spawns the explosion
 * prefab at both the deck and node positions. After a further timer2 seconds it sets shouldShow on
 * the ShowGreenlight of the object named Camera Greenlight, and repeats that on every later step.
 * With the defaults and 0.02 s steps, that is 450 steps to the blast and 50 more to the
 * greenlight.
 */
using UnityEngine;

public class EndBarrel : MonoBehaviour
{
    public GameObject explosion;
    public GameObject explosionNode;
    public GameObject explosionDeck;
    public AudioSource explosionSound;
    public bool doneOnce = false;
    public float timer2 = 1f;
    public float timer = 9f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void FixedUpdate()
    {
        if(timer <= 0)
        {
            // This branch runs on every step once timer reaches 0, and doneOnce limits the blast
            // to one.
            if (!doneOnce)
            {
                explosionSound.Play();
                Instantiate(explosion, explosionDeck.transform.position, Quaternion.identity);
                Instantiate(explosion, explosionNode.transform.position, Quaternion.identity);
                doneOnce = true;
            }
            if(timer2 <= 0)
            {
                GameObject.Find("Camera Greenlight").GetComponent<ShowGreenlight>().shouldShow = true;
            }
            else
            {
                timer2 -= Time.fixedDeltaTime;
            }
        }
        else
        {
            timer -= Time.fixedDeltaTime;
        }
    }
}
