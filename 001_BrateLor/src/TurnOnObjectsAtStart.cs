/*
 * Activates every object in objects when the scene starts; an empty array does nothing.
 */
using UnityEngine;

public class TurnOnObjectsAtStart : MonoBehaviour
{
    public GameObject[] objects;

    // Start is called before the first frame update
    void Start()
    {
        foreach (GameObject o in objects)
        {
            o.SetActive(true);
        }
    }
}
