/*
 * Saves and restores the office bookshelf puzzle through PlayerPrefs. Start finds the three shelf
 * controllers and the puzzle controller by object name, hides the safe and makes the painting's
 * rigidbody kinematic. Save first deletes every key it owns, then writes each book's out flag by
 * index, each shelf's out count and correct flags, the three shelf-complete flags and the safe's
 * open state. Each write sits in its own try, so one failure does not stop the rest. Load runs
 * only when the saved-game flag is 1; it reads the same keys back, slides stored-out books out,
 * and shows the safe and frees the painting when all three shelves are complete.
 */
using UnityEngine;

public class SaveOfficeShlefPuzzleController : MonoBehaviour
{
	public GameObject office;
	public bool wasOff;


	/// <summary>
	/// All four references are found by name in Start, so any Inspector assignment is replaced.
	/// </summary>
	public OfficeShelfController topShelf;
	public OfficeShelfController middleShelf;
	public OfficeShelfController bottomShelf;
	public OfficeShelfPuzzleController ospc;



	//==========
	// START
	//==========
	void Start()
	{
		// These lookups are not guarded, so each named object must exist when Start runs; only the
		// safe and painting accesses below are wrapped.
		topShelf = GameObject.Find("Office Top Shelf").GetComponent<OfficeShelfController>();
		middleShelf = GameObject.Find("Office Middle Shelf").GetComponent<OfficeShelfController>();
		bottomShelf = GameObject.Find("Office Bottom Shelf").GetComponent<OfficeShelfController>();
		ospc = GameObject.Find("Office Shelf Puzzle Controller").GetComponent<OfficeShelfPuzzleController>();
		try
		{
			// Hidden at start; Load shows the safe again and frees the painting once all three
			// shelves read complete.
			ospc.safe.SetActive(false);
		}
		catch
		{
			print("cant find office painting box collider on " + gameObject.name);
		}
		try
		{
			ospc.paintingRig.isKinematic = true;
		}
		catch
		{
			print("cant find office painting rigidbody on " + gameObject.name);
		}
	}



	//==========
	// SAVE
	//==========
	public void Save()
	{
		// _i serves as the per-shelf book index and later holds each shelf's out count.
		var _i = 0;
		var _b = false;

		// The delete pass clears one out key per book, numbered from 0 in list order, matching the
		// keys written below.
		foreach (var _book in topShelf.books)
		{
			PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_" + _i + "_IS_OUT");
			_i += 1;
		}
		PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_OUT_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_1_CORRECT");
		PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_2_CORRECT");
		PlayerPrefs.DeleteKey("INITIATE_TOP_SHELF_BOOK_3_CORRECT");

		_i = 0;
		foreach (var _book in middleShelf.books)
		{
			PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_" + _i + "_IS_OUT");
			_i += 1;
		}
		PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_OUT_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_1_CORRECT");
		PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_2_CORRECT");
		PlayerPrefs.DeleteKey("INITIATE_MIDDLE_SHELF_BOOK_3_CORRECT");

		_i = 0;
		foreach (var _book in bottomShelf.books)
		{
			PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_" + _i + "_IS_OUT");
			_i += 1;
		}
		// The top-shelf write loop below does not reset _i, so it is reset here; otherwise, with
		// five bottom-shelf books, the top-shelf keys would start at 5 instead of 0.
		_i = 0;
		PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_OUT_COUNT");
		PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_1_CORRECT");
		PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_2_CORRECT");
		PlayerPrefs.DeleteKey("INITIATE_BOTTOM_SHELF_BOOK_3_CORRECT");

		PlayerPrefs.DeleteKey("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_1_COMPLETE");
		PlayerPrefs.DeleteKey("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_2_COMPLETE");
		PlayerPrefs.DeleteKey("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_3_COMPLETE");
		PlayerPrefs.DeleteKey("INITIATE_OFFICE_SAFE_OPEN");


		// TOP SHELF
		try
		{
			// Writes 1 or 0 for every book. A book without a BookSlideInOut throws, and because
			// the catch wraps the whole loop, the rest of this shelf's books are skipped.
			foreach (var _book in topShelf.books)
			{
				_b = _book.GetComponent<BookSlideInOut>().isBookOut;

				if (_b)
				{
					PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_" + _i + "_IS_OUT", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_" + _i + "_IS_OUT", 0);
				}
				_i += 1;
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 1");
		}

		try
		{
			// The out count overwrites _i, which is why the middle and bottom sections reset it to
			// 0 before their loops.
			_i = topShelf.bookOutCount;
			PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_OUT_COUNT", _i);
		}
		catch
		{
			print("Error saving office shelf puzzle controller 2");
		}

		try
		{
			// Correct flags are written only when true; the key was deleted above, so a false flag
			// leaves no key and Load reads it as 0.
			_b = topShelf.book1Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_1_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 3");
		}

		try
		{
			_b = topShelf.book2Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_2_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 4");
		}

		try
		{
			_b = topShelf.book3Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_TOP_SHELF_BOOK_3_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 5");
		}

		// MIDDLE SHELF
		_i = 0;
		try
		{
			foreach (var _book in middleShelf.books)
			{
				_b = _book.GetComponent<BookSlideInOut>().isBookOut;

				if (_b)
				{
					PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_" + _i + "_IS_OUT", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_" + _i + "_IS_OUT", 0);
				}
				_i += 1;
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 6");
		}

		try
		{
			_i = middleShelf.bookOutCount;
			PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_OUT_COUNT", _i);
		}
		catch
		{
			print("Error saving office shelf puzzle controller 7");
		}

		try
		{
			_b = middleShelf.book1Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_1_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 8");
		}

		try
		{
			_b = middleShelf.book2Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_2_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 9");
		}

		try
		{
			_b = middleShelf.book3Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_MIDDLE_SHELF_BOOK_3_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 10");
		}

		// BOTTOM SHELF
		_i = 0;
		try
		{
			foreach (var _book in bottomShelf.books)
			{
				_b = _book.GetComponent<BookSlideInOut>().isBookOut;

				if (_b)
				{
					PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_" + _i + "_IS_OUT", 1);
				}
				else
				{
					PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_" + _i + "_IS_OUT", 0);
				}
				_i += 1;
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 11");
		}

		try
		{
			_i = bottomShelf.bookOutCount;
			PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_OUT_COUNT", _i);
		}
		catch
		{
			print("Error saving office shelf puzzle controller 12");
		}

		try
		{
			_b = bottomShelf.book1Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_1_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 13");
		}

		try
		{
			_b = bottomShelf.book2Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_2_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 14");
		}

		try
		{
			_b = bottomShelf.book3Correct;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_BOTTOM_SHELF_BOOK_3_CORRECT", 1);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 15");
		}

		// PUZZLE PROGRESS
		try
		{
			// Unlike the per-book correct flags, shelf-complete flags are written as both 1 and 0.
			_b = ospc.shelf1Complete;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_1_COMPLETE", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_1_COMPLETE", 0);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 16");
		}

		// PUZZLE PROGRESS
		try
		{
			_b = ospc.shelf2Complete;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_2_COMPLETE", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_2_COMPLETE", 0);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 17");
		}

		// PUZZLE PROGRESS
		try
		{
			_b = ospc.shelf3Complete;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_3_COMPLETE", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_3_COMPLETE", 0);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 17");
		}

		try
		{
			// The open state comes from an OfficeSafe on the safe or its children; if none is
			// found, the isOpen access throws and the key stays deleted, so Load treats the safe
			// as closed.
			_b = ospc.safe.GetComponentInChildren<OfficeSafe>().isOpen;
			if (_b)
			{
				PlayerPrefs.SetInt("INITIATE_OFFICE_SAFE_OPEN", 1);
			}
			else
			{
				PlayerPrefs.SetInt("INITIATE_OFFICE_SAFE_OPEN", 0);
			}
		}
		catch
		{
			print("Error saving office shelf puzzle controller 18");
		}
	}



	//==========
	// LOAD
	//==========
	public void Load()
	{
		// Compared with shelf3Complete in the test below; because it is true, that test reduces to
		// requiring all three shelves complete.
		var _puzzleComplete = true;

		// Without a saved game, every field keeps its scene value and nothing here touches the
		// shelves.
		if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
		{
			var _i = 0;
			var _bookOut = 0;

			// TOP SHELF
			foreach (var _book in topShelf.books)
			{
				// A missing key reads as 0, so a book with no stored state is treated as in.
				_bookOut = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_" + _i + "_IS_OUT");

				if (_bookOut == 1)
				{
					topShelf.books[_i].GetComponent<BookSlideInOut>().isBookOut = true;
					var _pos1 = _book.transform.position;
					// Only x changes: the book moves 0.0682 world units along x from its current
					// position, and a time of 0 asks iTween for an immediate move.
					var _x = _book.transform.position.x + 0.0682f;
					var _y = _book.transform.position.y;
					var _z = _book.transform.position.z;
					var _posNew = new Vector3(_x, _y, _z);
					iTween.MoveTo(_book, iTween.Hash("Position", _posNew,
							"time", 0));
				}
				else
				{
					topShelf.books[_i].GetComponent<BookSlideInOut>().isBookOut = false;
				}
				_i += 1;
			}
			// Counts are restored as stored, not recomputed from the book flags just read.
			_i = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_OUT_COUNT");
			topShelf.bookOutCount = _i;

			_i = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_1_CORRECT");
			// Correct flags are only ever set to true here, so a flag already true in the scene
			// stays true when the stored value is 0.
			if (_i == 1)
			{
				topShelf.book1Correct = true;
			}
			_i = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_2_CORRECT");
			if (_i == 1)
			{
				topShelf.book2Correct = true;
			}
			_i = PlayerPrefs.GetInt("INITIATE_TOP_SHELF_BOOK_3_CORRECT");
			if (_i == 1)
			{
				topShelf.book3Correct = true;
			}

			// MIDDLE SHELF
			_i = 0;
			// The middle and bottom shelves repeat the top-shelf steps with their own key
			// prefixes.
			foreach (var _book in middleShelf.books)
			{
				_bookOut = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_" + _i + "_IS_OUT");

				if (_bookOut == 1)
				{
					middleShelf.books[_i].GetComponent<BookSlideInOut>().isBookOut = true;
					var _pos1 = _book.transform.position;
					var _x = _book.transform.position.x + 0.0682f;
					var _y = _book.transform.position.y;
					var _z = _book.transform.position.z;
					var _posNew = new Vector3(_x, _y, _z);
					iTween.MoveTo(_book, iTween.Hash("Position", _posNew,
							"time", 0));
				}
				else
				{
					middleShelf.books[_i].GetComponent<BookSlideInOut>().isBookOut = false;
				}
				_i += 1;
			}
			_i = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_OUT_COUNT");
			middleShelf.bookOutCount = _i;

			_i = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_1_CORRECT");
			if (_i == 1)
			{
				middleShelf.book1Correct = true;
			}
			_i = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_2_CORRECT");
			if (_i == 1)
			{
				middleShelf.book2Correct = true;
			}
			_i = PlayerPrefs.GetInt("INITIATE_MIDDLE_SHELF_BOOK_3_CORRECT");
			if (_i == 1)
			{
				middleShelf.book3Correct = true;
			}

			// BOTTOM SHELF
			_i = 0;
			foreach (var _book in bottomShelf.books)
			{
				_bookOut = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_" + _i + "_IS_OUT");

				if (_bookOut == 1)
				{
					bottomShelf.books[_i].GetComponent<BookSlideInOut>().isBookOut = true;
					var _pos1 = _book.transform.position;
					var _x = _book.transform.position.x + 0.0682f;
					var _y = _book.transform.position.y;
					var _z = _book.transform.position.z;
					var _posNew = new Vector3(_x, _y, _z);
					iTween.MoveTo(_book, iTween.Hash("Position", _posNew,
							"time", 0));
				}
				else
				{
					bottomShelf.books[_i].GetComponent<BookSlideInOut>().isBookOut = false;
				}
				_i += 1;
			}
			_i = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_OUT_COUNT");
			bottomShelf.bookOutCount = _i;

			_i = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_1_CORRECT");
			if (_i == 1)
			{
				bottomShelf.book1Correct = true;
			}
			_i = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_2_CORRECT");
			if (_i == 1)
			{
				bottomShelf.book2Correct = true;
			}
			_i = PlayerPrefs.GetInt("INITIATE_BOTTOM_SHELF_BOOK_3_CORRECT");
			if (_i == 1)
			{
				bottomShelf.book3Correct = true;
			}

			// PUZZLE PROGRESS
			_i = PlayerPrefs.GetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_1_COMPLETE");
			// Shelf-complete flags are assigned both ways, so they follow the stored state
			// exactly.
			if (_i == 1)
			{
				ospc.shelf1Complete = true;
			}
			else
			{
				ospc.shelf1Complete = false;
			}

			// PUZZLE PROGRESS
			_i = PlayerPrefs.GetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_2_COMPLETE");
			if (_i == 1)
			{
				ospc.shelf2Complete = true;
			}
			else
			{
				ospc.shelf2Complete = false;
			}

			// PUZZLE PROGRESS
			_i = PlayerPrefs.GetInt("INITIATE_OFFICE_SHELF_PUZZLE_CONTROLLER_SHELF_3_COMPLETE");
			if (_i == 1)
			{
				ospc.shelf3Complete = true;
			}
			else
			{
				ospc.shelf3Complete = false;
			}

			// Example: stored flags 1, 1, 1 make all three true, so the puzzle is marked complete,
			// the safe is shown and the painting's rigidbody returns to physics; flags 1, 1, 0
			// leave the state Start set.
			if (ospc.shelf1Complete && ospc.shelf2Complete && ospc.shelf3Complete == _puzzleComplete)
			{
				ospc.puzzleComplete = true;
				ospc.safe.SetActive(true);
				ospc.paintingRig.isKinematic = false;
			}

			// Applied only when the stored value is 1; the Animator's Open parameter on the safe
			// object is set too, so its animation state agrees with isOpen.
			_i = PlayerPrefs.GetInt("INITIATE_OFFICE_SAFE_OPEN");
			if (_i == 1)
			{
				ospc.safe.GetComponentInChildren<OfficeSafe>().isOpen = true;
				ospc.safe.GetComponent<Animator>().SetBool("Open", true);
			}
		}
	}
}
