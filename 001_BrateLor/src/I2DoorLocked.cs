/*
 * Has an empty Start and an empty Update, so it adds no behaviour.
 */
using UnityEngine;

public class I2DoorLocked : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
