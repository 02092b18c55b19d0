/*
 * Moves its object toward the FPSCamera. After timer seconds of physics steps, it removes its
 * Rigidbody and steps toward the camera each fixed update. Once endTimer runs out, it sets
 * shouldShow on the Camera Greenlight object every step. Both timers count down independently from
 * Start.
 */
using UnityEngine;

public class I2MoveToCamera : MonoBehaviour
{
    public Transform endPoint;
    public float timer = 3;
    public float speed = 10;
    public float endTimer = 5;

    // Use this for initialization
    void Start()
    {
        endPoint = GameObject.Find("FPSCamera").transform;
    }

    void FixedUpdate()
    {
        if (timer <= 0)
        {
            try
            {
                Destroy(gameObject.GetComponent<Rigidbody>());
            }
            catch
            {

            }
            // In FixedUpdate, Time.deltaTime equals the fixed step, so with a 0.02 s step and
            // speed 10 the object moves 0.2 units per step.
            float step = speed * Time.deltaTime;
            try
            {
                transform.position = Vector3.MoveTowards(transform.position, endPoint.position, step);
            }
            catch
            {

            }
        }
        else
        {
            timer -= Time.fixedDeltaTime;
        }

        if (endTimer <= 0)
        {
            GameObject.Find("Camera Greenlight").GetComponent<ShowGreenlight>().shouldShow = true;
        }
        else
        {
            endTimer -= Time.fixedDeltaTime;
        }


    }
}
