/*
 * Tracks whether the three target books on one shelf are in their correct state and reports to the
 * shared puzzle controller. Start finds that controller by name and fills bookColliders with one
 * BoxCollider per book. TestCorrectBook receives a book's name. If the name matches an expected
 * value, it toggles that book's flag and moves correctCount up or down with it. When all three
 * flags hold, this shelf's GameObject name decides which shelf flag to set on the controller
 * before the controller checks the whole puzzle.
 */
using UnityEngine;

public class I2OfficeShelfController : MonoBehaviour {

	public AudioSource source;
	public I2OfficeShelfPuzzleController ospc;
	public GameObject[] books;
	public BoxCollider[] bookColliders;

	public int bookOutCount = 0;
	public int correctCount = 0;

	public string correctBook1Value;
	public string correctBook2Value;
	public string correctBook3Value;

	public bool book1Correct = false;
	public bool book2Correct = false;
	public bool book3Correct = false;

	void Start () {
		try
		{
			ospc = GameObject.Find ("Office Shelf Puzzle Controller").GetComponent<I2OfficeShelfPuzzleController>();
		}
		catch
		{
			print ("Cant find office shelf puzzle controller on " + gameObject.name);
		}
		// Resizing makes bookColliders the same length as books, so the loop can index both with
		// the same i.
		System.Array.Resize(ref bookColliders,books.Length);
		for (int i = 0; i < books.Length; i++)
		{
			bookColliders[i] = books[i].GetComponent<BoxCollider>();
		}
	}

	public void IncreaseCorrectCount ()
	{
		correctCount++;
	}
	public void DecreaseCorrectCount ()
	{
		correctCount--;
	}



	/// <summary>
	/// Replaces Group with a new array of length Size. Entries are copied from index 1 up to the
	/// shorter length, so index 0 of the result stays null.
	/// </summary>
	public void ResizeArrayBoxCollider(int Size, ref BoxCollider[] Group)
	{
		// create temporay array
		BoxCollider[] temporayArray = new BoxCollider[Size];
		
		// iterate through the old array and copy them to the new one
		// index will start from 1 rather than 0, because we start from it, because we don't accept deleting 1st target
		for (int i = 1; i < Mathf.Min(Size, Group.Length); i++) temporayArray[i] = Group[i];
		
		Group = temporayArray;
	}
	
	public void TestCorrectBook (string _gameObjectName)
	{
		// The three checks are independent, so a name equal to two expected values toggles both
		// flags. Passing the same matching name twice undoes itself, e.g. correctCount goes 1 → 2
		// → 1.
		if (_gameObjectName == correctBook1Value)
		{
			if (!book1Correct)
			{
				book1Correct = true;
				correctCount ++;
			}
			else
			{
				book1Correct = false;
				correctCount --;

			}
		}
		if (_gameObjectName == correctBook2Value)
		{
			if (!book2Correct)
			{
				book2Correct = true;
				correctCount ++;
			}
			else
			{
				book2Correct = false;
				correctCount --;
				
			}
		}
		if (_gameObjectName == correctBook3Value)
		{
			if (!book3Correct)
			{
				book3Correct = true;
				correctCount ++;
			}
			else
			{
				book3Correct = false;
				correctCount --;
				
			}
		}

		// A shelf name other than the three listed sets no shelf flag but still runs the
		// controller's check.
		if (book1Correct && book2Correct && book3Correct)
		{
			if (gameObject.name == "Office Top Shelf")
			{
				ospc.shelf1Complete = true;
			}
			if (gameObject.name == "Office Middle Shelf")
			{
				ospc.shelf2Complete = true;
			}
			if (gameObject.name == "Office Bottom Shelf")
			{
				ospc.shelf3Complete = true;
			}
			ospc.TestPuzzleCompelte ();
		}
	}
}
