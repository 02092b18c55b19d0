/*
 * When the player enters this trigger, it switches the area to End and sets the FPSCamera far clip
 * plane to 300. It also locks both front doors, sets them to close, plays the left door's locked
 * clip and deactivates itself, so it fires once.
 */
using UnityEngine;

public class EndDoors : MonoBehaviour
{
    public FrontDoorLeft fdl;
    public FrontDoorRight fdr;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider col)
    {
        if(col.tag == "Player")
        {
            GameObject.Find("AreaManager").GetComponent<AreaManager>().ChangeArea("End");
            GameObject.Find("FPSCamera").GetComponent<Camera>().farClipPlane = 300;
            fdl.isLocked = true;
            fdr.isLocked = true;

            fdl.anim.SetBool("DoorOpen", false);
            fdr.anim.SetBool("DoorOpen", false);
            fdl.source.clip = fdl.lockedSound;
            fdl.source.Play();
            this.gameObject.SetActive(false);
        }
    }

}
