/*
 * When a Player-tagged collider enters this trigger, copies locationEntered into
 * GlobalVariables.area.
 */
using UnityEngine;

public class I2SetSaveLoction : MonoBehaviour 
{
	public string locationEntered;
	private GlobalVariables gv;





	void Start()
	{
		gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
	}


	void OnTriggerEnter(Collider col)
	{
		if(col.tag == "Player")
		{
			gv.area = locationEntered;
		}
	}

}
