/*
 * Every few seconds, at a random interval, calls Wander(0.0f) on a FlockChild, so a boid resting
 * at this waypoint can be released.
 */
using UnityEngine;

public class FlockWaypointTrigger : MonoBehaviour
{

    public FlockChild _flockChild;         //A reference to our flock script
    public float _timer = 1.0f;            //The speed at which we test if a boid could be ready to leave the waypoint

    public void Start () 
    {
        if (_flockChild == null) 
        { //If there is no Follow script attached to the parent
            // Falls back to the parent's FlockChild, so this trigger must sit on a child of the
            // boid when the field is left empty.
            _flockChild = transform.parent.GetComponent<FlockChild>();  //Then use the Boids script attached to the parent now
        }
        // The interval is drawn once from _timer to three times _timer. With _timer 1.0, a seed of
        // 2.3 means the first call comes at 2.3 s and then every 2.3 s.
        float seed = Random.Range(_timer, _timer * 3.0f);  //A random value used for the time it can randomly leave our waypoint
        InvokeRepeating("Trigger", seed, seed);   //Start checking whether we can release our boid on the specified random time
    }
    
    public void Trigger() 
    {
        _flockChild.Wander(0.0f);
    }

}
