/*
 * Awake erases all saved PlayerPrefs data whenever this object loads.
 */
using UnityEngine;


public class ClearPreffs : MonoBehaviour{

	void Start () {
	}


	void Awake()
	{
		PlayerPrefs.DeleteAll ();

	}

}
