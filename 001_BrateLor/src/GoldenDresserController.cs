using UnityEngine;

public class GoldenDresserController : MonoBehaviour
{
	
	public InventoryController ic;					//get a reference to the Inventory controller script
	public int goldenCounter = 0;					//set counter to 0
	
	[Header("Drawer A")]
	public ToiletDresserDrawer scriptA;				//get reference to script
	[Header("Drawer B")]
	public ToiletDresserDrawer scriptB;				//get reference to script
	[Header("Drawer C")]
	public ToiletDresserDrawer scriptC;				//get reference to script
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	public void UnlockDrawerC ()
	{
		//make sure this is the object that is clicked
		if(ic.whatWorldObjectClicked == "GoldenDrawerC")
		{
			goldenCounter++;													//increase count
			scriptC.source.clip = scriptC.unlockSound;							//change audio clip
			scriptC.source.Play();												//play unlock sound
			scriptC.isLocked = false;											//unlock door, in script 
			scriptC.anim.SetBool("DrawerOpen", false);							//reset drawer open, in script
    		try																	//try and destroy inventory script
    		{
    			Destroy(scriptC.gameObject.GetComponent<InventoryOpenClose>());	//destroy inventory script
    		}																	
    		catch																//or catch errors
    		{
    			print("Golden Drawer C Error");									//send output to console
    		}
			ic.InventoryPopupClose();											//close inventory
			ic.hasGoldenKey = false;											//player not everything the key
			Destroy(gameObject.GetComponent<InventoryOpenClose>());					//destroy this script
		}
	}
	
	public void UnlockDrawerB ()
	{
		//make sure this is the object that is clicked
		if(ic.whatWorldObjectClicked == "GoldenDrawerB")
		{
			goldenCounter++;													//increase count
			scriptB.source.clip = scriptB.unlockSound;							//change audio clip
			scriptB.source.Play();												//play unlock sound
			scriptB.isLocked = false;											//unlock door, in script 
			scriptB.anim.SetBool("DrawerOpen", false);							//reset drawer open, in script
    		try 																//try and destroy inventory script
    		{
				Destroy(scriptB.gameObject.GetComponent<InventoryOpenClose>());	//destroy inventory script
    		} 
    		catch 																//or catch errors
    		{
    			print("Golden Drawer B Error");									//send output to console
    		}
			ic.InventoryPopupClose();											//close inventory
			ic.hasSilverKey = false;											//player not everything the key
			Destroy(gameObject.GetComponent<InventoryOpenClose>());					//destroy this script
		}	
	}
	
	public void UnlockDrawerA ()
	{
		//make sure this is the object that is clicked
		if(ic.whatWorldObjectClicked == "GoldenDrawerA")
		{
			goldenCounter++;													//increase count
			scriptA.source.clip = scriptA.unlockSound;							//change audio clip
			scriptA.source.Play();												//play unlock sound
			scriptA.isLocked = false;											//unlock door, in script 
			scriptA.anim.SetBool("DrawerOpen", false);							//reset drawer open, in script
    		try 																//try and destroy inventory script
    		{
    			Destroy(scriptA.gameObject.GetComponent<InventoryOpenClose>());	//destroy inventory script
    		}
    		catch 																//or catch errors
    		{
    			print("Golden Drawer A Error");									//send output to console
    		}
			ic.InventoryPopupClose();											//close inventory
			ic.hasBronzeKey = false;											//player not everything the key
			Destroy(gameObject.GetComponent<InventoryOpenClose>());					//destroy this script
		}
	}
}
