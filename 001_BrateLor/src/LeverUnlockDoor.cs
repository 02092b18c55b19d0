/*
 * A one-use lever: clicking it while hovering and standing within 2.1 units plays its sound,
 * starts the LeverUsed animation and unlocks the door through PickupHandleController. Hover
 * handling and the 0.6 second pulled lockout work as in the letter levers.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LeverUnlockDoor : MonoBehaviour 
{
	public int leverValue;
	
	public Animator anim;
	public PickupHandleController phc;
	public AudioSource source;
	
	public GameObject player;
	
	public bool pulled;
	public bool isOn;
	
	public bool waiting;
	
	public float _delayTimer = 0.6f;
	
	public bool canPressE;
	
	void Start () 
	{
		anim.SetBool ("IsOn", false);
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
		if(canPressE)
		{
			if(Input.GetButtonDown("Fire1"))
			{
				if(Vector3.Distance(gameObject.transform.position,player.transform.position)< 2.1)
				{
					if(!pulled)
					 {
						// Nothing in this class sets isOn back to false, so after the first pull
						// every later click is ignored and UnlockDoor is not called again.
						if(!isOn)
						{
							waiting = true;
							isOn = true;	
							pulled = true;
							source.Play();
							anim.SetBool("LeverUsed",true);
							phc.UnlockDoor();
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
