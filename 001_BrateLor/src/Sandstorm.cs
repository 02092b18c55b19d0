/*
 * Pushes every rigidbody inside this trigger along the object's forward axis each physics step,
 * like steady wind.
 */
using UnityEngine;

public class Sandstorm : MonoBehaviour {
	private Vector3 WindDirection;
	[Range(0, 50)]
	public float WindForce = 5.0f;

	/// <summary>
	/// The direction is read once, so rotating the object later does not turn the wind.
	/// </summary>
	void Start()
	{
		// Let's set the direction 
		WindDirection = this.transform.forward;
	}

	void OnTriggerStay(Collider other)
	{
		if (other.attachedRigidbody == null)
			return;

		// Add Force
		other.attachedRigidbody.AddForce(WindDirection * WindForce, ForceMode.Acceleration);
	}
}
