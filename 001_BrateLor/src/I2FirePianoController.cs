/*
 * Holds only empty Start and Update methods, so it adds no behaviour.
 */
using UnityEngine;

public class I2FirePianoController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
