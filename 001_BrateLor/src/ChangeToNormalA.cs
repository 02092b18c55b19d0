/*
 * The way back from the dark world. ChangeWorldToDarkWorld's Finish hides the normal world and
 * shows its dark copy; ChangeWorld, called once by PianoTrigger, does the reverse: it hides the
 * dark world and shows the normal one again.
 */
using UnityEngine;

public class ChangeToNormalA : MonoBehaviour
{
    public GameObject darkWorld, normalWorld;

    // Use this for initialization
    void Start()
    {
    }

    public void ChangeWorld()
    {
        darkWorld.SetActive(false);
        normalWorld.SetActive(true);
    }
}
