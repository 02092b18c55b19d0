/*
 * Writes the NoteCounter's count to PlayerPrefs on Save and copies it back into noteCount on Load,
 * but only when the saved-game flag equals 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveNoteCounter : MonoBehaviour
{
	public NoteCounter nc;


	//==========
	// START
	//==========
	void Start()
	{
		
	}



	//==========
	// SAVE
	//==========
	public void Save()
	{
		PlayerPrefs.DeleteKey("INITIATE_NOTE_COUNTER");
		PlayerPrefs.SetInt("INITIATE_NOTE_COUNTER", nc.GetNoteCount());
	}



	//==========
	// LOAD
	//==========
	public void Load()
	{
		if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
		{
			var _noteCount =
							PlayerPrefs.GetInt("INITIATE_NOTE_COUNTER");
			nc.noteCount = _noteCount;
		}
	}
}
