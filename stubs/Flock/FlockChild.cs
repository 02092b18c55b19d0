// Stand-in for the flock (boids) asset: a flock member whose Wander picks a new point near it to
// fly to after the given delay.
using UnityEngine;

public class FlockChild : MonoBehaviour
{
    public Vector3 wayPoint;
    public float wanderRange = 5f;
    public int wanders { get; private set; }

    public void Wander(float delay)
    {
        wanders++;
        wayPoint = transform.position + Random.insideUnitSphere * wanderRange;
    }
}
