/*
 * Empty component: Start does nothing, and the class keeps no state.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class I2SaveController : MonoBehaviour {
	public void Start () {
	}
}
