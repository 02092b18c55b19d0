/*
 * Pushes this object's rigidbody along its own forward axis; if there is no rigidbody, the call
 * does nothing.
 */
using UnityEngine;

public class AddForce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    public void AddSomeForce(float value)
    {
        try
        {
            gameObject.GetComponent<Rigidbody>().AddForce(transform.forward * value);
        }
        catch
        {
        }
    }
}
