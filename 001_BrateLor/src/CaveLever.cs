/*
 * A lever that the player toggles with Fire1 from within three units, flipping its own animation
 * and each assigned door. Update acts only after hovering has set canPressE. isMoving then blocks
 * further pulls until FixedUpdate has counted timeBeforeClickableAgain down.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class CaveLever : MonoBehaviour{


    public AudioSource source;
	public GameObject player;
	public Animator anim;

	public bool isOn;

	public CaveDoor door1;
	public CaveDoor door2;
	public CaveDoor door3;

	/// <summary>
	/// Seconds before the lever answers again after a pull. The private copy is the running
	/// countdown and is reloaded from this value whenever it expires.
	/// </summary>
	public float timeBeforeClickableAgain = 2;

	private float _timeBeforeClickableAgain;

	public bool isMoving;

	public string GUIName = string.Empty;

	public PickupUIContoller pc;

	public bool canPressE;
	
	void Start ()
	{
		if (pc == null) {
			try {
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller> ();
			} catch {
				print ("cant find global variables");
			}
		}
		player = GameObject.FindGameObjectWithTag("Player");
		_timeBeforeClickableAgain = timeBeforeClickableAgain;
        source = this.gameObject.GetComponent<AudioSource>();

        anim = this.gameObject.GetComponent<Animator>();

		// Only the off state is pushed to the animator, so a lever marked on keeps the animator's
		// default state.
		if(!isOn)
		{
			anim.SetBool("LeverOn" , false);
		}
	}

	void Update () 
	{
		if (canPressE && Input.GetButtonDown ("Fire1") && !EventSystem.current.IsPointerOverGameObject ()) {
			if (Vector3.Distance (this.gameObject.transform.position, player.transform.position) < 3) {

				if (!isMoving) {
					isMoving = true;
					// Both branches flip the lever and then call ChangeLockState on every non-null
					// door. Each door therefore toggles from its own current state instead of
					// following the lever, and a door that began open closes when the lever turns
					// on.
					if (!isOn) {
						anim.SetBool ("LeverOn", true);
						isOn = true;
						if (door1 != null) {
							door1.ChangeLockState ();
						}
						if (door2 != null) {
							door2.ChangeLockState ();
						}

						if (door3 != null) {
							door3.ChangeLockState ();
						}

					} else {
						anim.SetBool ("LeverOn", false);
						isOn = false;
						if (door1 != null) {
							door1.ChangeLockState ();
						}
						if (door2 != null) {
							door2.ChangeLockState ();
						}
						if (door3 != null) {
							door3.ChangeLockState ();
						}
					}
					// The sound plays only if it is not already playing, so a pull during a
					// running clip stays silent instead of restarting it.
					if(!source.isPlaying)
					{
						source.Play();
					}
				}
			}
		}
		
	}

	void FixedUpdate()
	{
		if(isMoving)
		{
			// With the default 2 and a 0.02 s fixed step, about 100 steps pass before isMoving
			// clears.
			if(_timeBeforeClickableAgain <= 0)
			{
				_timeBeforeClickableAgain = timeBeforeClickableAgain;
				isMoving = false;
			}
			else
			{
				_timeBeforeClickableAgain -= Time.fixedDeltaTime;
			}
		}
	}
	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject ())
		{
			
			if(Vector3.Distance (this.gameObject.transform.position , player.transform.position)<3)
			{
				pc.itemText.text = GUIName;
				pc.showItem = true;
				canPressE = true;
			}
		}
	}

	void OnMouseExit()
	{
		// Unlike the door, this clears the label and canPressE on every exit, with no distance or
		// UI check.
		pc.itemText.text = string.Empty;
		pc.showItem = false;
		canPressE = false;
		
	}
}
