/*
 * Holds this object's box colliders, and those of its active children, off at start, and
 * re-enables them all once timer seconds of fixed steps have passed.
 */
using UnityEngine;

public class I2AreaTriggerTimer : MonoBehaviour
{
    public BoxCollider[] children;
    public bool started = true;
    public float timer = .05f;

    void Start()
    {
        children = gameObject.GetComponentsInChildren<BoxCollider>();

        foreach (BoxCollider i in children)
        {
            i.enabled = false;
        }
    }
    void FixedUpdate()
    {
        if (started == true)
        {
            // Example: with the default 0.05 and Unity's default 0.02 s fixed step, the colliders
            // come back on the fourth FixedUpdate.
            if (timer <= 0)
            {
                foreach (BoxCollider i in children)
                {
                    i.enabled = true;
                }
                started = false;
            }
            else
            {
                timer -= Time.fixedDeltaTime;
            }
        }
    }
}
