/*
 * Holds a vp_FPController reference, but its Start and Update do nothing.
 */
using UnityEngine;

public class CrouchAndMove : MonoBehaviour{

	public vp_FPController fvp;

	void Start () {

	}

	void Update () {


	}

}
