/*
 * A clickable lever for the player within three units: a click flips its animation and toggles
 * each of up to three linked doors. It then ignores clicks until a cooldown counted in FixedUpdate
 * runs out. Hovering shows the lever's label on the pickup canvas and arms the click, and moving
 * the cursor away disarms it.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2CaveLever : MonoBehaviour 
{

	public bool isOn;
	public bool isMoving;
	public bool canPressE;

	public float timeBeforeClickableAgain = 2f;
	/// <summary>
	/// Working copy of the cooldown, refilled from the inspector value each time it expires.
	/// </summary>
	float _timeBeforeClickableAgain;

	public string GUIName = string.Empty;

	public PickupUIContoller pc;

	public GameObject player;

	public AudioSource source;
	public Animator anim;

	public CaveDoor door1;
	public CaveDoor door2;
	public CaveDoor door3;

	// Use this for initialization
	void Start () 
	{
		if (pc == null) 
		{
			try
			{
				pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
			}
			catch
			{
				print ("cant find global variables");
			}
		}
		player = GameObject.FindGameObjectWithTag ("Player");
		_timeBeforeClickableAgain = timeBeforeClickableAgain;
		source = gameObject.GetComponent<AudioSource> ();
		anim = gameObject.GetComponent<Animator> ();
		if (!isOn) 
		{
			anim.SetBool("LeverOn", false);
		}
	}

	void Update()
	{
		if (canPressE) 
		{
			if (Input.GetButtonDown ("Fire1") && !EventSystem.current.IsPointerOverGameObject () && Vector3.Distance (gameObject.transform.position, player.transform.position) < 3 && !isMoving) 
			{
				// Blocks further clicks until FixedUpdate clears it: a 2 second cooldown at a 0.02
				// s fixed step takes roughly 100 steps.
				isMoving = true;
				if (!isOn) 
				{
					anim.SetBool ("LeverOn", true);
					isOn = true;
					if(door1 != null)
					{
						// Doors are toggled rather than set, so each door flips from its own
						// current state and need not match the lever.
						door1.ChangeLockState();
					}
					if(door2 != null)
					{
						door2.ChangeLockState();
					}
					if(door3 != null)
					{
						door3.ChangeLockState();
					}
				} 
				else if (isOn) 
				{
					anim.SetBool ("LeverOn", false);
					isOn = false;
					if(door1 != null)
					{
						door1.ChangeLockState();
					}
					if(door2 != null)
					{
						door2.ChangeLockState();
					}
					if(door3 != null)
					{
						door3.ChangeLockState();
					}
				}
				if(!source.isPlaying)
				{
					source.Play();
				}
			}
		}
	}

	void FixedUpdate()
	{
		if (isMoving) 
		{
			if (_timeBeforeClickableAgain <= 0) 
			{
				_timeBeforeClickableAgain = timeBeforeClickableAgain;
				isMoving = false;
			} else 
			{
				_timeBeforeClickableAgain -= Time.fixedDeltaTime;
			}
		}
	}

	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 3)
		{
			pc.itemText.text = GUIName;
			pc.showItem = true;
			canPressE = true;
		}
	}

	void OnMouseExit()
	{
		pc.itemText.text = string.Empty;
		pc.showItem = false;
		canPressE = false;
	}
}
