/*
 * While the player is within 8 units, turns this object to face them. The move sound plays while
 * the player's position changes between frames and stops when it holds still.
 */
using UnityEngine;

public class I2SecurityCamera : MonoBehaviour 
{
	public AudioSource moveSound;
	public GameObject player;
	public Vector3 oldPos;


	void Start()
	{
		player = GameObject.Find("Player");
	}


	void Update()
	{
		try
		{
			if(Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 8)
			{
				this.gameObject.transform.LookAt(player.transform);
				if(oldPos != player.transform.position)
				{
					if(!moveSound.isPlaying)
						moveSound.Play();
				}
				else
				{
					moveSound.Stop();
				}
				oldPos = player.transform.position;
			}
		}
		catch
		{

		}
	}

} // securityCameraController.cs
