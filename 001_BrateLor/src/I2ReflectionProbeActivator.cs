/*
 * Enables the ReflectionProbe on this object only while the player, found by object name, is
 * closer than distance (8 units by default), and disables it otherwise. showDistance prints the
 * current distance every frame to help tune that value.
 */
using UnityEngine;

public class I2ReflectionProbeActivator : MonoBehaviour
{

    public GameObject player;
    public bool showDistance;
    public float distance = 8.0f;

    // Use this for initialization
    void Start()
    {
        player = GameObject.Find("Player");
    }

    // Update is called once per frame
    void Update()
    {
        if (showDistance)
        {
            print(Vector3.Distance(gameObject.transform.position, player.transform.position));
        }

        // A missing player or probe throws, and the empty catch swallows it, so the probe keeps
        // whatever state it had.
        try
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < distance)
            {
                gameObject.GetComponent<ReflectionProbe>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<ReflectionProbe>().enabled = false;
            }
        }
        catch
        {

        }
    }
}
