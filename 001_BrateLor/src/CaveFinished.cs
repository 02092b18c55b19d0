/*
 * Opens both cave doors when the player enters this trigger, plays both sounds, sets t68 and
 * disables itself. Start keeps the first door closed until then.
 */
using UnityEngine;


public class CaveFinished : MonoBehaviour{

	public CaveDoor cd;
    public CaveDoor cd2;

	void Start () 
	{
		cd.isOpen = false;
		cd.anim.SetBool("DoorOpen", false);
	}

	public void Load()
	{
		cd.isOpen = true;
		cd.anim.SetBool("DoorOpen", true);

        cd2.isOpen = true;
        cd2.anim.SetBool("DoorOpen", true);

        // Load also destroys the object named "T_ Cave Close" and then this trigger, which leaves
        // both doors open.
        try{
            Destroy(GameObject.Find("T_ Cave Close"));
		}
		catch{}
        Destroy(this.gameObject);
	}


	void OnTriggerEnter (Collider col) {
		if (col.name == "Player") {
			cd.isOpen = true;
			cd.anim.SetBool("DoorOpen", true);
			cd.source.Play();
            cd2.isOpen = true;
            cd2.anim.SetBool("DoorOpen", true);
            cd2.source.Play();
			GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t68 = true;
            this.gameObject.SetActive(false);
		}
	}

}
