/*
 * Wipes all saved PlayerPrefs as soon as this object awakes.
 */
using UnityEngine;


public class I2ClearPreffs : MonoBehaviour 
{
	void Start ()
	{
	}

	void Awake()
	{
		PlayerPrefs.DeleteAll ();
	}
}
