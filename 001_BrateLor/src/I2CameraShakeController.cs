/*
 * StartShake sets the countdown and raises hasStarted. Each physics step then applies the
 * shakeSpeed field to the UFPS camera until the timer runs out, when the shake is set to zero.
 */
using UnityEngine;

public class I2CameraShakeController : MonoBehaviour
{
	public vp_FPCamera vpCam;
	public bool hasStarted;
	public float shakeTimer = 2f;
	public float shakeSpeed = 5;

	// Use this for initialization
	void Start ()
	{
		vpCam = GameObject.Find ("FPSCamera").GetComponent<vp_FPCamera> ();
	}

	void FixedUpdate ()
	{
		if (hasStarted == true) {
			if (shakeTimer <= 0.0f) {
				vpCam.ShakeSpeed = 0;
				hasStarted = false;
			} else {
				shakeTimer -= Time.fixedDeltaTime;
				vpCam.ShakeSpeed = shakeSpeed;
			}
		}
	}

	public void StartShake (float time, float shakeSpeed)
	{
		shakeTimer = time;
		this.shakeSpeed = shakeSpeed;
		hasStarted = true;
	}
}
