using UnityEngine;

public class SavePressurePadController : MonoBehaviour
{
	public PressurePadController ppc;									//get reference to pressure pad controller

	// Use this for initialization
	void Start()
	{
		
	}
	
	public void Save()
	{
		PlayerPrefs.DeleteKey("INITIATE_PRESSURE_PAD_COMPLETE");			//initial reset
		
		if(ppc.isPuzzleComplete == true)
		{
			PlayerPrefs.SetInt("INITIATE_PRESSURE_PAD_COMPLETE", 1);		//pads are open
		}
	}
	
	public void Load()
	{
		if(PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)				//check for saved game
		{
			int isComplete = 0;												//default to 0
			
			isComplete = PlayerPrefs.GetInt("INITIATE_PRESSURE_PAD_COMPLETE");	//get value
			if(isComplete == 1)												//if puzzle is complete
			{
				ppc.anim.SetBool("GateOpen", true);							//play open gate anim
				ppc.isPuzzleComplete = true;								//set puzzle complete to true
			
				foreach(PressurePad pp in ppc.pads)							//loop through pads
				{
					pp.GetComponent<BoxCollider>().enabled = false;			//disable box colliders
					pp.padCorrect = false;									//pad is not correct
				}
				
				foreach (PressurePadFail pf in ppc.failPads)					//loop through pads
				{
					pf.GetComponent<BoxCollider>().enabled = false;				//disable box colliders
				}
				
				ppc.pps.isOn = false;										//shut off main pressure pad light
			}
		}
	}
}
