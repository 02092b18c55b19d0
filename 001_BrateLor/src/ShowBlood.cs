/*
 * Moves a wall to an alternate marker at start and can hide a group of triggers. The first Player
 * entry shows them, puts the wall back and disables this trigger.
 */
using UnityEngine;

public class ShowBlood : MonoBehaviour {

	public bool turnOffItemsAtStart;
	public GameObject[] triggersToTurnOn;

	public bool complete = false;

	public float timer = 0.5f;

	public bool started = true;

	public GameObject wall;

	public GameObject wallOriginalPos;
	public GameObject wallNewPos;

	// Use this for initialization
	void Start () {

		if(turnOffItemsAtStart == true)
		{
			foreach(GameObject i in triggersToTurnOn)
			{
				i.SetActive(false);
			}
		}

		wall.transform.position = wallNewPos.transform.position;
	}

	public void OnTriggerEnter(Collider col)
	{
		// Matches by object name, so only an object named exactly Player fires this.
		if(col.name == "Player")
		{
			if(complete == false)
			{
				foreach(GameObject i in triggersToTurnOn)
				{
					i.SetActive(true);
				}
			}

			wall.transform.position = wallOriginalPos.transform.position;

			// Deactivating itself keeps this from running a second time.
			this.gameObject.SetActive(false);
		}
	}
}
