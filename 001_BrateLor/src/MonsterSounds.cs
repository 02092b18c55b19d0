using UnityEngine;

public class MonsterSounds : MonoBehaviour {

	public AudioSource walkSound;		//get audio sourece to play monster walk sound, attach to monster
	public AudioSource breathSound;		//get audio sourece to play monster breath sound, attach to monster

	// Use this for initialization
	void Start ()
	{
	
	}
	
	public void PlayWalkSound ()		//funcation to play walk sound, called by animation event
	{
		walkSound.Play();				//play walking sound
	}
	
	public void PlayBreathSound ()		//funcation to play breath sound, called by animation event
	{
		breathSound.Play();				//play breath sound
	}
}
