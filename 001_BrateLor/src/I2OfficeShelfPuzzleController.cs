/*
 * Completes the office shelf puzzle once all three shelf flags are true. It passes 42 to the voice
 * manager's PlayStoryClip, sets puzzleComplete, activates the safe, hands the painting's Rigidbody
 * to physics and plays the triumph sound. Shelf controllers set their flag before calling
 * TestPuzzleCompelte, so a missing voice manager or triumph object only prints a message.
 */
using UnityEngine;

public class I2OfficeShelfPuzzleController : MonoBehaviour {

	public Rigidbody paintingRig;
	public GameObject safe;
	public bool puzzleComplete = false;
	public bool shelf1Complete = false;
	public bool shelf2Complete = false;
	public bool shelf3Complete = false;


	void Start () {
	
	}

	public void TestPuzzleCompelte ()
	{
		if (shelf1Complete && shelf2Complete && shelf3Complete == true)
		{
			print ("All done");
			try
			{
				GameObject.Find ("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(42);
			}
			catch
			{
				print ("Cant find music manager");
			}
			puzzleComplete = true;
			safe.SetActive (true);
			paintingRig.isKinematic = false;
			try
			{
				GameObject.Find ("Triumph").GetComponent<AudioSource>().Play();
			}
			catch
			{
				print ("cant find triumph sound");
			}
		}
	}
}
