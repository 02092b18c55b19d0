/*
 * Exposes a bathroom GameObject field that is set in the Inspector.
 */
using UnityEngine;

public class I2SaveBathroom : MonoBehaviour
{
    public GameObject bathroom;

    void Start()
    {

    }

    void Save()
    {

    }
}
