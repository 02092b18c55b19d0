/*
 * Keeps every BoxCollider on this object and its children disabled for a short delay, then turns
 * them all on once. Start collects and disables them. FixedUpdate lowers timer by the fixed step
 * until it reaches zero or below, then enables them and clears started so the countdown stops for
 * good.
 */
using UnityEngine;

public class AreaTriggerTimer : MonoBehaviour {

    public BoxCollider[] children;
    public bool started = true;
    public float timer = 0.05f;

    // Use this for initialization
    void Start () {
        children = gameObject.GetComponentsInChildren<BoxCollider>();
		
        foreach(BoxCollider child in children)
        {
            child.enabled = false;
        }
	}

    void FixedUpdate()
    {
        if (started)
        {
            if(timer <= 0f)
            {
                foreach (BoxCollider child in children)
                {
                    child.enabled = true;
                }
                started = false;
            }

            else
            {
                // With the default 0.05 and a 0.02 s step, timer goes 0.03, 0.01, -0.01, and the
                // colliders turn on during the fourth FixedUpdate.
                timer -= Time.fixedDeltaTime;
            }
        }
    }


}
