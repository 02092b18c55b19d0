/*
 * Orbits this object around TargetPos about the world up axis at Speed degrees per second; at the
 * default 7.5 one full turn takes 48 seconds.
 */
using UnityEngine;

public class CamRotat : MonoBehaviour {

	public Transform TargetPos;
	public float Speed = 7.5f;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        transform.RotateAround(TargetPos.position, Vector3.up, Speed * Time.deltaTime);

    }
}
