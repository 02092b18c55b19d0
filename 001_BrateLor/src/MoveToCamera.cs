/*
 * Counts timer down, then removes the Rigidbody and moves the object toward FPSCamera at speed
 * units per second. Once endTimer runs out, it sets shouldShow on Camera Greenlight. With the
 * defaults, the move starts after 3 s and the greenlight after 5 s.
 */
using UnityEngine;

public class MoveToCamera : MonoBehaviour {
	public Transform endPoint;

	public float timer = 3f, speed = 10f;
	public float endTimer = 5f;

	void Start () {
		endPoint = GameObject.Find ("FPSCamera").transform;
	}
	
	void FixedUpdate () {
		//Move to playercamrea
		if (timer <=0) {
			try {
				Destroy (gameObject.GetComponent<Rigidbody> ());
			}catch{}

			float step = speed* Time.deltaTime;
			try {
				transform.position = Vector3.MoveTowards (transform.position, endPoint.position, step);
			}catch{}
		} else {
			timer -=  Time.fixedDeltaTime;
		}

		//Activate Greenlight
		if (endTimer <= 0) {
			GameObject.Find ("Camera Greenlight").GetComponent<ShowGreenlight>().shouldShow = true;
		} else {
			endTimer -= Time.fixedDeltaTime;
		}

	}
}
