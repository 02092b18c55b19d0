using UnityEngine;

public class I2SaveNoteCounter : MonoBehaviour
{
    public NoteCounter nc;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    //Used to save Note Count
    public void Save(){

        PlayerPrefs.DeleteKey("INITIATE_NOTE_COUNTER");

        PlayerPrefs.SetInt("INITIATE_NOTE_COUNTER", nc.GetNoteCount());

    }

    public void Load(){

        if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1){

            int _NoteCount = PlayerPrefs.GetInt("INITIATE_NOTE_COUNTER");
            nc.noteCount = _NoteCount;
        }
    }
}
