using UnityEngine;

public class NoteCounter : MonoBehaviour
{
	public int noteCount = 0;					//set note count to 0
	
	// Use this for initialization
	void Start ()
	{
	}
	
	public void IncreaseNoteCount ()			//increase note count
	{
		noteCount++;							//increase note count
	}
	
	public int GetNoteCount()					//get note count
	{
		return noteCount;						//return note count 
	}
}
