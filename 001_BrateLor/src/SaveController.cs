/*
 * Holds no state and does nothing; its Start method is empty.
 */
using UnityEngine;

public class SaveController : MonoBehaviour
{
    public void Start () 
    {    

    }
}
