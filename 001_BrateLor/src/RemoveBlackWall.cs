/*
 * When an object named exactly Player enters this trigger, destroys the wall object and
 * deactivates the trigger itself.
 */
using UnityEngine;

public class RemoveBlackWall : MonoBehaviour
{
    #region Declarations
    public GameObject wall;
    #endregion

    // Start is called before the first frame update
    void Start()
    {

    }

    private void OnTriggerEnter(Collider col)
    {
        if (col.name == "Player")
        {
            Destroy(wall);
            gameObject.SetActive(false);
        }

    }
}
