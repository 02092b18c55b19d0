using UnityEngine;

public class LetterLightController : MonoBehaviour 
{
	public AchievementUnlocker unlocker;						//set script as reference to unlocker
	public bool isComplete = false;								//is puzzle complete, set to false
	public EndDoor ed;											//reference to End Door;

	public bool i_letter = true;								//letter i ready, don't want them on, set to true
	public bool n_letter = true;								//letter n ready, don't want them on, set to true
	public bool v_letter = true;								//letter v ready, don't want them on, set to true
	public bool s_letter = true;								//letter s ready, don't want them on, set to true
	public bool u_letter = true;								//letter u ready, don't want them on, set to true
	public bool d_ready = false;								//letter d ready, do want them on, set to false
	public bool e_ready = false;								//letter e ready, do want them on, set to false
	public bool a_ready = false;								//letter a ready, do want them on, set to false
	public bool t_ready = false;								//letter t ready, do want them on, set to false
	public bool h_ready = false;								//letter h ready, do want them on, set to false

	// Use this for initialization
	void Start () 
	{
		i_letter = true;										//letter i ready, don't want them on, set to true
		n_letter = true;										//letter n ready, don't want them on, set to true
		v_letter = true;										//letter v ready, don't want them on, set to true
		s_letter = true;										//letter s ready, don't want them on, set to true
		u_letter = true;										//letter u ready, don't want them on, set to true
		d_ready = false;										//letter d ready, do want them on, set to false
		e_ready = false;										//letter e ready, do want them on, set to false
		a_ready = false;										//letter a ready, do want them on, set to false
		t_ready = false;										//letter t ready, do want them on, set to false
		h_ready = false;										//letter h ready, do want them on, set to false
	}
	
	public void Activate(int value)								//funcation to check activation of letters
	{
		switch(value)											//what letter is activated
		{
			case 1:												//phrase: death, letter: d
				d_ready = true;									//set letter to on
				break;
				
			case 2:												//phrase: death, letter: e
				e_ready = true;									//set letter to on	
				break;
				
			case 3:												//phrase: death, letter: a
				a_ready = true;									//set letter to on
				break;
				
			case 4:												//phrase: death, letter: t
				t_ready = true;									//set letter to on
				break;	
				
			case 5:												//phrase: death, letter: h
				h_ready = true;									//set letter to on
				break;	
				
			case 6:												//phrase: invisible, letter: i
				i_letter = false;								//set letter to off
				break;	
				
			case 7:												//phrase: invisible, letter: n
				n_letter = false;								//set letter to off
				break;	

			case 8:												//phrase: invisible, letter: v
				v_letter = false;								//set letter to off
				break;
			
			case 9:												//phrase: invisible, letter: s
				s_letter = false;								//set letter to off
				break;	
				
			case 10:											//phrase: invisible, letter: u
				u_letter = false;								//set letter to off
				break;	
		}
	}
	
	public void Deactivate(int value)							//funcation to check deactivation of letters
	{
		switch(value)											//what letter is deactivated
		{
			case 1:												//phrase: death, letter: d
				d_ready = false;								//set letter to off
				break;
				
			case 2:												//phrase: death, letter: e
				e_ready = false;								//set letter to off
				break;
				
			case 3:												//phrase: death, letter: a
				a_ready = false;								//set letter to off
				break;
				
			case 4:												//phrase: death, letter: t
				t_ready = false;								//set letter to off
				break;	
				
			case 5:												//phrase: death, letter: h
				h_ready = false;								//set letter to off
				break;	
				
			case 6:												//phrase: invisible, letter: i
				i_letter = true;								//set letter to on
				break;	
				
			case 7:												//phrase: invisible, letter: n
				n_letter = true;								//set letter to on	
				break;	

			case 8:												//phrase: invisible, letter: v
				v_letter = true;								//set letter to on
				break;
			
			case 9:												//phrase: invisible, letter: s
				s_letter = true;								//set letter to on
				break;	
				
			case 10:											//phrase: invisible, letter: u
				u_letter = true;								//set letter to on
				break;			
		}
	}
	
	public void TestComplete()									//test if puzzle is complete
	{
		if(d_ready == true && e_ready == true && a_ready == true && t_ready == true && h_ready == true &&
		i_letter == true && n_letter == true && v_letter == true && s_letter == true && u_letter == true)
		{				
			GameObject.Find("Music 0").GetComponent<AudioSource>().Play();		//play success sound
			try
			{
				unlocker.UnlockAchivementValue(55);								//unlock raven achievement
			}
			catch																//or catch errors
			{
				print("cant find achievement unlocker");						//send output to console
			}			
			ed.roomHasPuzzle = false;											//let timer know that puzzle is done
			isComplete = true;													//set is comlete to true
		}
	}
}
