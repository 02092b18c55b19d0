/*
 * Lets the player flip one letter lever by clicking it while close, mirroring the flip on its
 * animator and reporting it to LetterLeverController by number. Hovering sets canPressE, Update
 * acts on the click, and FixedUpdate clears the pulled lockout 0.6 seconds later.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LetterPuzzleLever : MonoBehaviour 
{
	public int leverValue;

	public Animator anim;
	public LetterLeverController llc;
	public AudioSource source;

	public GameObject player;
	
	public bool pulled;
	public bool isOn;
	
	public bool waiting;
	
	/// <summary>
	/// Counted down in fixed steps while pulled; at the default 0.02 s step that is about 30 steps
	/// before another pull is accepted.
	/// </summary>
	public float _delayTimer = 0.6f;

	public bool canPressE;

	void Start () 
	{
		anim.SetBool ("IsOn", false);
		if(leverValue == 0)
		{
			print ("lever number not set");
		}
	}
	void FixedUpdate ()
	{
		if (pulled)
		{	
			if (_delayTimer <= 0)
			{
				waiting = false;
				_delayTimer = 0.6f;
				pulled = false;
			}
			else
			{
				_delayTimer -= Time.fixedDeltaTime;
			}
			
		}
	}

	void Update ()
	{
		if(!llc.isComplete)
		{
			if(canPressE)
			{
				if(Input.GetButtonDown("Fire1"))
				{
					// Hover is accepted up to 2.5 units but the pull needs under 2.1, so a click
					// from between 2.1 and 2.5 units is ignored even though canPressE is set.
					if(Vector3.Distance(gameObject.transform.position,player.transform.position)< 2.1)
					{
						if(!pulled)
						{
							if(!isOn)
							{
								waiting = true;
								isOn = true;	
								pulled = true;
								source.Play();
								anim.SetBool("IsOn",true);
								llc.ToggleSwitch(leverValue);
							}
							else
							{
								waiting = true;

								isOn = false;
								
								pulled = true;
								source.Play();
								anim.SetBool("IsOn",false);
								llc.ToggleSwitch(leverValue);
							}
						}
					}
				}
			}
		}
	}
	void OnMouseOver ()
	{
		if(!EventSystem.current.IsPointerOverGameObject())
		{
			if(Vector3.Distance(gameObject.transform.position,player.transform.position)< 2.5)
			{
				canPressE = true;
			}
		}
	}
	void OnMouseExit ()
	{
		if(!EventSystem.current.IsPointerOverGameObject())
		{
			if(canPressE || Vector3.Distance(gameObject.transform.position,player.transform.position)< 2.5)
			{
				canPressE = false;
			}
		}
	}
}
