/*
 * Persists whether the attic safe is open using PlayerPrefs, and on load restores that state by
 * setting the door animator directly.
 */
using UnityEngine;

public class SaveAttic : MonoBehaviour {
    public GameObject attic;
    public bool wasOff = false;
    public Safe safe;
    public Animator safeAnim;
    // Use this for initialization
    void Start () {
		
	}
	
	public void Save(){
        // Deleting first means an unsolved safe leaves no key, which GetInt later reads as 0.
        PlayerPrefs.DeleteKey("INITIATE_ATTIC_SAFE_OPEN");
        // GameObject.Find only returns active objects, so the attic is switched on for the lookup
        // and switched back off afterwards.
        if (!attic.activeInHierarchy){
            wasOff = true;
            attic.SetActive(true);
        }
        try{
            bool opened = GameObject.Find("Attic Safe").GetComponent<Safe>().isComplete;
            if (opened){
                PlayerPrefs.SetInt("INITIATE_ATTIC_SAFE_OPEN", 1);
            }
        }
        catch{
            print("save Attic 1");
        }
        if (wasOff){
            attic.SetActive(false);
            wasOff = false;
        }
	}


	public void Load(){
		// Does nothing unless the saved-game flag is exactly 1.
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1){
            if (!attic.activeInHierarchy){
                wasOff = true;
                attic.SetActive(true);
            }
            int isOpen = PlayerPrefs.GetInt("INITIATE_ATTIC_SAFE_OPEN");
            if(isOpen == 1){
                safe.isComplete = true;
                safeAnim.SetBool("isOpened", true);
            }
             if (wasOff){
                attic.SetActive(false);
                wasOff = false;
            }
		} 
	}
}
