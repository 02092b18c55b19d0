/*
 * Runs a lockable door that the player clicks within 3 units to open or close. Opening starts a
 * countdown in FixedUpdate that closes the door after closeTimer seconds. While crazyShake is set,
 * clicks and that countdown pause, and FixedUpdate plays the CrazyShake animation for shakeTimer
 * seconds. Clicking a locked door plays the locked sound and sets DoorLocked, which SetClosed
 * clears. UnlockDoor, UnlockSpyRoomDoor and Load clear isLocked, and the spy-room path also
 * records a flag in GlobalVariables chosen by ObjectID.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class I2DoorOpenClose : MonoBehaviour {
	
	/// <summary>
	/// While true, clicks are ignored and the auto-close countdown stops, in favour of the shake
	/// countdown.
	/// </summary>
	public bool crazyShake;
	
	/// <summary>
	/// Working copy of shakeTimer. It is counted down while shaking and refilled from shakeTimer
	/// when a shake ends or the door auto-closes.
	/// </summary>
	float _shakeTimer = 10f;
	public float shakeTimer = 10f;
	/// <summary>
	/// Seconds until an opened door closes itself. Every reset sets it to the literal 5, so an
	/// inspector value other than 5 applies only to the first auto-close.
	/// </summary>
	public float closeTimer = 5f;
	
	/// <summary>
	/// Set when the door is opened by click, and cleared when it closes by any path.
	/// </summary>
	public bool beginDoorClose;
	
	public bool isOpen;
	public bool isLocked;
	public string GUIName = "";
	
	public AudioSource source;
	public AudioClip lockedSound;
	public AudioClip openSound;
	public AudioClip closeSound;
	
	public AudioClip unlockedSound;
	
	public Animator anim;
	
	GameObject player;
	public PickupUIContoller pc;
	public bool canPressE;
	
	void Start () {
		// Copies the inspector value, so the first shake lasts shakeTimer seconds.
		_shakeTimer = shakeTimer;
		anim = this.gameObject.GetComponent<Animator>();
		try{
		// Makes sure the door does not start in the shake state. The catch hides a missing
		// Animator.
		anim.SetBool("CrazyShake", false);
		}catch{}
		player = GameObject.FindGameObjectWithTag("Player");
		
		if(pc == null)
		{
			try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}catch{}
		}
		// The AudioSource on this object replaces any value set in the inspector.
		try{
			source = this.gameObject.GetComponent<AudioSource>();
		}
		catch
		{
			print("No audio source attached to door");
		}
	}
	
	public void Load()
	{
		// Named Spy Room Door: removes InventoryOpenClose and unlocks. This is the end state of
		// UnlockSpyRoomDoor, without its sounds or GlobalVariables flag.
		if(this.gameObject.name == "Spy Room Door")
		{
			Destroy(this.gameObject.GetComponent<InventoryOpenClose>());
			isLocked = false;
		}
	}
	
	void Update () {
			
		// All conditions must hold in the same frame: not over UI, not shaking, within 3 units,
		// armed by hover, and Fire1 pressed this frame.
		if(!EventSystem.current.IsPointerOverGameObject() && !crazyShake && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f && canPressE && Input.GetButtonDown("Fire1"))
		{
			if(!isLocked)
			{
				if(!isOpen)
				{
					isOpen = true;
					source.clip = openSound;
					source.Play();
					try{anim.SetBool("DoorOpen", true);}catch{}
					
					// Starts the FixedUpdate countdown that will close the door on its own.
					beginDoorClose = true;
				}
				else
				{
					isOpen = false;
					source.clip = closeSound;
					source.Play();
					try{anim.SetBool("DoorOpen", false);}catch{}
					
					// A manual close refills the countdown and cancels the pending auto-close, so
					// reopening gets a fresh 5 seconds.
					closeTimer = 5f;
					beginDoorClose = false;
				}	
			}
			else
			{
				try{
				// Only sets DoorLocked, and SetClosed must clear it.
				anim.SetBool("DoorLocked", true);
				}catch{}
				source.clip = lockedSound;
				source.Play();
			}
		}
	}
	
	void FixedUpdate()
	{
		if(!crazyShake)
		{
			if(beginDoorClose)
			{
				// At a 0.02 s fixed step, 5 seconds takes 250 steps before the door closes.
				if (closeTimer <= 0)
				{
					isOpen = false;
					
					source.clip = closeSound;
					source.Play();
					
					
					// Unlike the click path, this SetBool has no try, so a missing Animator throws
					// here.
					anim.SetBool("DoorOpen", false);
					closeTimer = 5f;
					beginDoorClose = false;
					
					crazyShake = false;
					// Refills the shake timer so a later shake lasts the full shakeTimer.
					_shakeTimer = shakeTimer;
					
				}
				else
					closeTimer -= Time.fixedDeltaTime;
			}
		}
		else
		{
			// Keeps CrazyShake true on each step until the timer runs out. Then it clears the bool
			// and the flag and refills the timer, so for example 10 seconds of shaking takes 500
			// steps of 0.02 s.
			if(_shakeTimer <= 0)
			{
				anim.SetBool("CrazyShake", false);
				crazyShake = false;
				_shakeTimer = shakeTimer;
			}
			else
			{
				anim.SetBool("CrazyShake", true);
				_shakeTimer -= Time.fixedDeltaTime;
			}
		}
	}
	
	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3f )
		{
			// When the door is open, the prompt text is left unchanged, but showItem is still set.
			if(!isOpen)
			{
				try{pc.itemText.text = "Door";}catch{}
			}
			try{pc.showItem = true;}catch{}
			canPressE = true;
		}
	}
	
	void OnMouseExit()
	{
		// Clears the prompt and disarms clicks on every exit, with no distance or UI check.
		try{
			pc.itemText.text = "";
			pc.showItem = false;
		}catch{}
		canPressE = false;
	}
	
	public void SetClosed()
	{
		// Clears the locked animation state that a click on a locked door set.
		anim.SetBool("DoorLocked", false);
	}
	
	public void PlayShakeSound()
	{
		// Reuses the locked clip as the shake sound.
		source.clip = lockedSound;
				source.Play();
	}
	
	public void UnlockDoor()
	{
		     // Plays the shared Triumph sound and then the unlock clip. It only unlocks and does
		     // not open the door.
		     try{
					GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
					   }catch{
			               print("cant find triumph sound");}
		source.clip = unlockedSound;
		source.Play();
		isLocked = false;
	}
	
	public void CloseDoor()
	{
		// Does nothing if the door is already closed. Otherwise it is the same reset as a manual
		// close.
		if(isOpen)
		{
			isOpen = false;
			source.clip = closeSound;
			source.Play();
			anim.SetBool("DoorOpen", false);
			closeTimer = 5f;
			beginDoorClose = false;
		}
	}
	
	public void UnlockSpyRoomDoor()
	{
		// Acts only when the InventoryController records Spy Room Door as the clicked object. It
		// checks that recorded name, not this object's own name.
		if(GameObject.Find("InventoryController").GetComponent<InventoryController>().whatWorldObjectClicked == "Spy Room Door" )
		{
			source.clip = unlockedSound;
			source.Play();
			isLocked = false;
			// Closes the inventory popup and takes the key away, so the key is used up by this
			// door.
			GameObject.Find("InventoryController").GetComponent<InventoryController>().InventoryPopupClose();
			GameObject.Find("InventoryController").GetComponent<InventoryController>().hasSpyRoomKey = false;
			
			
			// Removes InventoryOpenClose, as Load does for a door with this name.
			Destroy(this.gameObject.GetComponent<InventoryOpenClose>());
			
			// Sets the GlobalVariables flag whose number matches this object's ObjectID id, for
			// example id 7 sets t7. An id of 0, or any id with no case, sets no flag.
			switch(this.gameObject.GetComponent<ObjectID>().id)
				             {	
					                   case(0):
					                     
					                   break;
					                   case(1):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t1 = true;
					                    break;
					                    case(2):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t2 = true;
					                    break;
					                    case(3):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t3 = true;
					                    break;
					                   case(4):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t4 = true;
					                    break;
					                    case(5):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t5 = true;
					                    break;
					                    case(6):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t6 = true;
					                    break;
					                    case(7):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t7 = true;
					                    break;
					                    case(8):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t8 = true;
					                    break;
					                    case(9):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t9 = true;
					                    break;
					                    case(10):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t10 = true;
					                    break;
					                    case(12):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t12 = true;
					                    break;
					                    case(13):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t13 = true;
					                    break;
					                    case(14):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t14 = true;
					                    break;
					                     case(15):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t15 = true;
					                    break;
					                    case(16):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t16 = true;
					                    break;
					                    case(17):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t17 = true;
					                    break;
					                    case(18):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t18 = true;
					                    break;
					                    case(19):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t19 = true;
					                    break;
					                    case(20):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t20 = true;
					                    break;
					                    case(21):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t21 = true;
					                    break;
					                    case(22):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t22 = true;
					                    break;
					                    case(23):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t23 = true;
					                    break;
					                    case(24):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t24 = true;
					                    break;
					                    case(25):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t25 = true;
					                    break;
					                    case(26):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t26 = true;
					                    break;
					                    case(27):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t27 = true;
					                    break;
					                    case(28):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t28 = true;
					                    break;
					                    case(29):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t29 = true;
					                    break;
					                    case(30):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t30 = true;
					                    break;
					                    case(31):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t31 = true;
					                    break;
					                    case(32):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t32 = true;
					                    break;
					                    case(33):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t33 = true;
					                    break;
					                    case(34):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t34 = true;
					                    break;
					                    case(35):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t35 = true;
					                    break;
					                    case(36):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t36 = true;
					                    break;
					                    case(37):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t37 = true;
					                    break;
					                    case(38):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t38 = true;
					                    break;
					                    case(39):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t39 = true;
					                    break;
					                     case(40):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t40 = true;
					                    break;
					                    case(41):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t41 = true;
					                    break;
					                    case(42):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t42 = true;
					                    break;
					                    case(43):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t43 = true;
					                    break;
					                    case(44):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t44 = true;
					                    break;
					                    case(45):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t45 = true;
					                    break;
					                    case(46):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t46 = true;
					                    break;
					                    case(47):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t47 = true;
					                    break;
					                    case(48):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t48 = true;
					                    break;
					                    case(49):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t49 = true;
					                    break;
					                    case(50):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t50 = true;
					                    break;
					                    case(51):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t51 = true;
					                    break;
					                    case(52):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t52 = true;
					                    break;
					                    case(53):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t53 = true;
					                    break;
					                    case(54):
										GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t54 = true;
					                    break;
				               }
			
			
			try{
					GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
					   }catch{
			               print("cant find triumph sound");}
		}
	}
	
	
	
}
