/*
 * When the object named Player enters this trigger, sets GlobalVariables.isOutside and turns on
 * every renderer in roof; this script never hides them again.
 */
using UnityEngine;

public class I2ShowRoof : MonoBehaviour
{
    public GlobalVariables gv;
    public MeshRenderer[] roof;

    // Use this for initialization
    void Start()
    {
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            gv.isOutside = true;
            foreach (MeshRenderer mr in roof)
            {
                mr.enabled = true;
            }
        }
    }
}
