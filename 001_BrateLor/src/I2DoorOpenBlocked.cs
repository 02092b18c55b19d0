/*
 * Runs a door that opens once and afterwards only rattles. The first click opens it and starts a
 * short wait in FixedUpdate. After the wait, canTryDoor is set, and later clicks play the locked
 * sound and the DoorTry animation. The hover handlers gate clicks to within 2 units through
 * canPressE, and SetClosed clears DoorTry.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class I2DoorOpenBlocked : MonoBehaviour {

	
	public bool startTimer;
	/// <summary>
	/// Seconds after opening before rattling is allowed: 0.5 s by default.
	/// </summary>
	public float initialWaitTimer = 0.5f;
	
	public bool canTryDoor;
	
	public bool isOpen;
	public bool isNowOpen;
	public string GUIName = "";
	
	public AudioSource source;
	public AudioClip lockedSound;
	public AudioClip openSound;
	public AudioClip closeSound;
	
	public Animator anim;
	
	GameObject player;
	public PickupUIContoller pc;
	public bool canPressE;
	
	void Start () {
		player = GameObject.FindGameObjectWithTag("Player");
		if(pc == null)
		{
			try{pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();}catch{
			print("cant find global variables");}
		}
		if(source == null)
		{
			try{
				source = this.gameObject.GetComponent<AudioSource>();
			}
			catch
			{
				print("No audio source attached to door");
			}
		}
	}
	
	void Update () {
		
		if(canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f )
		{
			// On the first click canTryDoor is still false, so only the opening branch below runs.
			if(canTryDoor)
			{
						source.clip = lockedSound;
						source.Play();
						anim.SetBool("DoorTry", true);
			}
			// Nothing in this class clears isOpen, so this branch runs at most once.
			if(!isOpen)
			{
					isOpen = true;
					source.clip = openSound;
					source.Play();
					anim.SetBool("DoorOpen", true);
					startTimer = true;
			}
		}
	}
	void FixedUpdate()
	{
		// Once the countdown reaches zero, canTryDoor stays true, and the timer is never reset.
		if(startTimer)
		{
			if (initialWaitTimer <= 0)
			{
				canTryDoor = true;
			}
			else
				initialWaitTimer -= Time.fixedDeltaTime;
		}
	}
	
	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f )
		{
			// While open, the prompt keeps whatever text it already had.
			if(!isOpen)
			{
				pc.itemText.text = "Door";
			}
			pc.showItem = true;
			canPressE = true;
		}
	}
	
	void OnMouseExit()
	{
			// The prompt is left as it is if the pointer is over UI when the mouse leaves.
			if(!EventSystem.current.IsPointerOverGameObject())
		{
			pc.itemText.text = "";
			pc.showItem = false;
			canPressE = false;
		}
	}
	
	public void SetClosed()
	{
		anim.SetBool("DoorTry", false);
	}
}
