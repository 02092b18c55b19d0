/*
 * Tracks whether rock4 is active. Start finds the Block Rock Controller by name and hides rock4.
 * Save writes 1 only while rock4 is active, and Load reactivates it when that key is 1 in a saved
 * game.
 */
using UnityEngine;
public class I2SaveBlockRockController : MonoBehaviour {

	public BlockRockController brc;

	void Start () {
		brc = GameObject.Find("Block Rock Controller").GetComponent<BlockRockController>();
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

			int tmp = 0;
			tmp = PlayerPrefs.GetInt("INITIATE_BLOCK_ROCK_CONTROLLER_ROCK_4");
			if(tmp == 1){
				brc.rock4.SetActive(true);
			}
		}
	}
}
