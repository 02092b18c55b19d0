/*
 * Sends Crushing to any collider that enters this trigger and whose object name is exactly one of
 * four prop names, so each box or barrel handles its own breaking.
 */
using UnityEngine;

public class MonsterSmashTrigger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    #region TRIGGERS
    private void OnTriggerEnter(Collider col)
    {

        // Names are compared exactly, so an instance whose name Unity suffixed with (Clone) when
        // instantiating it does not match.
        if (col.name == "Wooden Box Ex")
        {
            // Any exception from SendMessage is caught and only a one-letter marker is printed;
            // the other three names are handled the same way.
            try
            {
                col.SendMessage("Crushing");
            }
            catch
            {
                print("S");
            }
        }
        if (col.name == "Small Box")
        {
            try
            {
                col.SendMessage("Crushing");
            }
            catch
            {
                print("F");
            }
        }
        if (col.name == "Wooden Box Old")
        {
            try
            {
                col.SendMessage("Crushing");
            }
            catch
            {
                print("G");
            }
        }
        if (col.name == "Barrel")
        {
            try
            {
                col.SendMessage("Crushing");
            }
            catch
            {
                print("G");
            }
        }
    }
    #endregion
}
