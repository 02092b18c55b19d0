/*
 * Moves this object toward target in physics steps at speed units per second, without
 * overshooting; speed 2 with a 0.02 s step moves 0.04 units per step. If no object named Player is
 * found at Start, the exception is swallowed and target keeps its inspector value.
 */
using UnityEngine;

public class MoveToPlayer : MonoBehaviour
{
    public Transform target;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        try
        {
            target = GameObject.Find("Player").transform;
        }
        catch
        {

        }
    }

    private void FixedUpdate()
    {
        float step = speed * Time.fixedDeltaTime;
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);
    }
}
