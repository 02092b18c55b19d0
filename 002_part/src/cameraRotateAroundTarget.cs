/*
 * Orbits the camera around a target every frame and maps held keys to orbit speed, height and
 * field of view, while single key presses toggle the lights and cubes objects; OnGUI draws the key
 * help each GUI pass.
 */
using System;
using UnityEngine;

[Serializable]
public class cameraRotateAroundTarget : MonoBehaviour
{
    public int speedDesgrees;
    public int maxSpeed;
    public int minHeight;
    public int maxHeight;
    public int minFOV;
    public int maxFOV;
    public Transform target;
    public GameObject cubes;
    public GameObject lights;
    public GameObject controller;

    public cameraRotateAroundTarget()
    {
        speedDesgrees = 10;
        maxSpeed = 180;
        minHeight = 1;
        maxHeight = 6;
        minFOV = 15;
        maxFOV = 60;
	}

	public void Update()
	{
		// Speed is in degrees per second, scaled by frame time: at 10 degrees and 60 fps the
		// camera moves about 0.17 degrees per frame, and a negative speed orbits the other way.
		transform.RotateAround(target.position, Vector3.up, speedDesgrees * Time.deltaTime);
		transform.LookAt(target);
		if (Input.GetKey("q"))
		{
			// Holding a key steps speed by 1 per frame, so the clamp stops it at ±maxSpeed.
			speedDesgrees = Mathf.Clamp(speedDesgrees - 1, -maxSpeed, maxSpeed);
		}
		if (Input.GetKey("w"))
		{
			speedDesgrees = Mathf.Clamp(speedDesgrees + 1, -maxSpeed, maxSpeed);
		}
		if (Input.GetKey("e"))
		{
			speedDesgrees = 0;
		}
		if (Input.GetKey("a"))
		{
			Vector3 position = transform.position;
			// Only y moves, by 0.1 per held frame, and it stays within minHeight to maxHeight.
			position.y = Mathf.Clamp(transform.position.y - 0.1f, minHeight, maxHeight);
			transform.position = position;
		}
		if (Input.GetKey("s"))
		{
			Vector3 position = transform.position;
			position.y = Mathf.Clamp(transform.position.y + 0.1f, minHeight, maxHeight);
			transform.position = position;
		}
		// GetKeyDown fires once per press, so a held key flips the object only once.
		if (Input.GetKeyDown("l"))
		{
			ToggleLights();
		}
		if (Input.GetKeyDown("c"))
		{
			ToggleCubes();
		}
		if (Input.GetKey("z"))
		{
            // Z widens the view and X narrows it, by one degree per held frame, within minFOV to
            // maxFOV.
            GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView + 1, minFOV, maxFOV);
		}
		if (Input.GetKey("x"))
		{
			GetComponent<Camera>().fieldOfView = Mathf.Clamp(GetComponent<Camera>().fieldOfView - 1, minFOV, maxFOV);
		}
	}

	public void ToggleLights()
	{
		if (lights.active)
		{
			lights.SetActive(false);
		}
		else
		{
			lights.SetActive(true);
		}
	}

	public void ToggleCubes()
	{
		if (cubes.active)
		{
			cubes.SetActive(false);
		}
		else
		{
			cubes.SetActive(true);
		}
	}

	public void OnGUI()
	{
        // The first label shows currentParticleName, read from the controller's
        // particleDemoControl on every GUI pass.
        GUI.Label(new Rect(10, 10, 100000, 20000), controller.GetComponent<particleDemoControl>().currentParticleName);
        GUI.Label(new Rect(10, 45, 100000, 20000), "Q/W Changes Camera Rotation Speed\nA/S Change Camera Height\nZ/X Zoom Camera\nL Toggles Lights\nC Toggles Cubes\nSPACE to Show Particle\nLEFT/RIGHT Arrows Switch Particle\nNote:  Some look better with lights on or off");
	}
}
