/*
 * When an object named Player enters this trigger, starts mwt's wall sequence and deactivates this
 * object so it fires only once.
 */
using UnityEngine;

public class MoveWallStartTrigger : MonoBehaviour
{
    public MoveWallTimer mwt;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    #region TRIGGERS
    private void OnTriggerEnter(Collider col) //ENABLES OR DISABLES STUFF
    {

        if (col.name == "Player")
        {
            mwt.Begin();
            this.gameObject.SetActive(false);
        }
    }
    #endregion
}
