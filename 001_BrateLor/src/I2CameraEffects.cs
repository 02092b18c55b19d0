/*
 * Drives the screen filters and static sound on this camera object. Start pulls any unassigned
 * filter from the same GameObject and switches it off, then turns on one filter by option: 1 is
 * rain, 2 is VHS and 3 is glitch. DoEffect switches on VHS and glitch with static at pitch 0.7.
 * FixedUpdate counts timer down, then silences the sound and disables all three filters.
 */
using UnityEngine;

public class I2CameraEffects : MonoBehaviour
{
	public int option;
	public bool effectStarted;
	public AudioSource staticSound;

	public CameraFilterPack_AAA_WaterDrop rainScreen;
	public CameraFilterPack_Real_VHS vhs;
	public CameraFilterPack_FX_Glitch1 glitch1;
	public float timer = 0.5f;

	// Use this for initialization
	void Start ()
	{
		if (staticSound == null) {
			staticSound = this.gameObject.GetComponent<AudioSource> ();
		}

		if (rainScreen == null) {
			rainScreen = this.gameObject.GetComponent<CameraFilterPack_AAA_WaterDrop> ();
			rainScreen.enabled = false;
		}

		if (vhs == null) {
			vhs = this.gameObject.GetComponent<CameraFilterPack_Real_VHS> ();
			vhs.enabled = false;
		}

		if (glitch1 == null) {
			glitch1 = this.gameObject.GetComponent<CameraFilterPack_FX_Glitch1> ();
			glitch1.enabled = false;
		}

		switch (option) {
		case 0:
			break;
		case 1:
			rainScreen.enabled = true;
			break;
		case 2:
			vhs.enabled = true;
			break;
		case 3:
			glitch1.enabled = true;
			break;
		default:
			break;

		}
	}

	void FixedUpdate ()
	{
		if (effectStarted == true) {
			if (timer <= 0.00f) {
				staticSound.Stop ();
				rainScreen.enabled = false;
				vhs.enabled = false;
				glitch1.enabled = false;
				effectStarted = false;
			} else {
				timer -= Time.fixedDeltaTime;
			}
		}
	}

	public void DoEffect (int option, float time)
	{
		vhs.enabled = true;
		glitch1.enabled = true;
		staticSound.pitch = 0.7f;
		staticSound.Play ();
		timer = time;
		effectStarted = true;
	}
}
