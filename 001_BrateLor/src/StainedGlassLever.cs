/*
 * Lets the player pull a lever by clicking while within 2 units of it; hovering shows a "Lever"
 * prompt. A pull disables the lever's collider and plays its animation and sound. The Main Switch
 * starts the stained glass puzzle. Every other lever waits defaultTimer seconds, then re-enables
 * its collider and, once the puzzle has started, advances the colour of its glassName panel and
 * checks for completion.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class StainedGlassLever : MonoBehaviour {

	public PickupUIContoller pc;
	public StainedGlassPuzzleController sgpc;
	public string GUIName = string.Empty;
	string gameObjectName = string.Empty;
	public AudioSource source;
	public Animator anim;
	GameObject player;
	float _delayTimer;
	public float defaultTimer;

	public bool pulled;

	public BoxCollider bc;
	public string glassName;
	public bool canPressE;


	// Use this for initialization
	void Start () {

		gameObjectName = this.gameObject.name;
		source = this.gameObject.GetComponent<AudioSource>();
		anim = this.gameObject.GetComponent<Animator>();
		player = GameObject.FindGameObjectWithTag ("Player");
		_delayTimer = defaultTimer;

		sgpc = GameObject.Find("Stained Glass Puzzle Controller").GetComponent<StainedGlassPuzzleController>();

		if(pc == null)
		{
			try
			{
				pc = GameObject.Find ("Pickup Canvas").GetComponent<PickupUIContoller>();
			}
			catch
			{
				print("cant find global variables");
			}
		}	
	}

	void FixedUpdate()
	{
		// The Main Switch is never reset here, so its pulled flag stays true and Update will not
		// let it be pulled again.
		if(gameObjectName != "Main Switch")
		{
			if(pulled)
			{
				if(_delayTimer <= 0)
				{
					bc.enabled = true;
					pulled = false;
					_delayTimer = defaultTimer;

					if(sgpc.hasStarted == true)
					{
						sgpc.ChangeColor(glassName);
						sgpc.TestComplete();
					}
				
				}
				else
				{
					_delayTimer -= Time.fixedDeltaTime;
				}

			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		//check for Fire1 press
		if(canPressE)
		{
			if(Input.GetButtonDown("Fire1"))
			{
				if(!EventSystem.current.IsPointerOverGameObject())
				{
					if(Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
					{
						if(!pulled)
						{
							pulled = true;

							if(!source.isPlaying)
							{
								source.Play();
							}

							bc.enabled = false;
							anim.SetBool("Pulled", true);

							if(this.gameObject.name == "Main Switch")
							{
								sgpc.StartPuzzle();
							}

						}
					}
				}




			}
		}

	
	}

	void OnMouseOver()
	{
		if(!EventSystem.current.IsPointerOverGameObject())
		{
			// Hovering accepts up to 2.1 units, slightly more than the 2.0 that Update requires
			// for a pull.
			if(Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1)
			{
				pc.itemText.text = "Lever";
				pc.showItem = true;
				canPressE = true;
			}
		}
	}
	void OnMouseExit()
	{
		if(!EventSystem.current.IsPointerOverGameObject())
		{
			// Clears the prompt whenever it was showing, even if the player has since moved beyond
			// 2.2 units.
			if(canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.2)
			{
				pc.itemText.text = string.Empty;
				pc.showItem = false;
				canPressE = false;
			}
		}
	}

	public void SetIdle()
	{
		anim.SetBool("Pulled", false);
	} 
}
