/*
 * Loops its clip from Start. While the player is within 5 units, it picks a new random pitch
 * between 0.95 and 1.05 once per second of fixed steps. Out of range, the timer pauses and the
 * pitch stays as it was.
 */
using UnityEngine;

public class I2MyClock : MonoBehaviour
{
    public AudioSource source;
    public AudioClip clip;
    public GameObject player;


    public float timer = 1;

    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");

        source = gameObject.GetComponent<AudioSource>();
        source.clip = clip;
        source.loop = true; source.Play();
    }

    void FixedUpdate()
    {
        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 5)
        {
            if (timer <= 0)
            {
                source.pitch = UnityEngine.Random.Range(0.95f, 1.05f);
                timer = 1;
            }
            else
            {
                timer -= Time.fixedDeltaTime;
            }
        }
    }
}
