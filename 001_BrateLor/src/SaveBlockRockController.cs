/*
 * Saves and restores whether rock4 of the Block Rock Controller is active, storing 1 only while it
 * is shown.
 */
using UnityEngine;

public class SaveBlockRockController : MonoBehaviour {
    public BlockRockController brc;

    // Use this for initialization
    void Start () {
        brc = GameObject.Find("Block Rock Controller").GetComponent<BlockRockController>();
        // Start hides rock4 every time, so Load must run after Start or this line would undo the
        // restored state.
        brc.rock4.SetActive(false);
	}
	
	public void Save(){
        PlayerPrefs.DeleteKey("INITIATE_BLOCK_ROCK_CONTROLLER_ROCK_4");
        try{
            if(brc.rock4.activeInHierarchy){
                PlayerPrefs.SetInt("INITIATE_BLOCK_ROCK_CONTROLLER_ROCK_4", 1);
            }
        }catch{
            print("Error block rock controller");
        }
    }

    public void Load(){
        if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1){
            int temp = 0;
            temp = PlayerPrefs.GetInt("INITIATE_BLOCK_ROCK_CONTROLLER_ROCK_4");
            if(temp == 1){
                brc.rock4.SetActive(true);
            }
        }
    }
}
