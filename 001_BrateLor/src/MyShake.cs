/*
 * Exposes public shake settings and a StartShake entry point for other components to call.
 */
using UnityEngine;

public class MyShake : MonoBehaviour
{
    public float elapsed;
    public float timeToShake;
    public float magnitude;
    public bool started;

    // Start is called before the first frame update
    void Start()
    {
    }

    private void FixedUpdate()
    {
    }

    public void StartShake()
    {
    }
}
