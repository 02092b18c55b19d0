/*
 * TestComplete plays the Music 0 audio and clears the EndDoor puzzle flag once count reaches 3.
 */
using UnityEngine;

public class LeverController : MonoBehaviour 
{
	public EndDoor ed;

	public int count;

	void Start () 
	{
	
	}
	public void TestComplete ()
	{
		if(count >= 3)
		{
			GameObject.Find("Music 0").GetComponent<AudioSource>().Play();
			ed.roomHasPuzzle = false;
		}
	}
	
}
