/*
 * A lever that advances one light picture. Pressing Fire1 within 2 units while the puzzle is not
 * complete plays its sound, disables its BoxCollider and sets the Pulled animator parameter.
 * FixedUpdate then waits defaultTimer seconds before stepping lp's colour, re-enabling the
 * collider and asking the controller to test for completion.
 */
using UnityEngine;

public class I2LightPictureLever : MonoBehaviour 
{
    public LightPictureController lpc;
    public AudioSource source;
	public PickupUIContoller pc;

    public Animator anim;
    GameObject player;

    private float _delayTimer;
    public float defaultTimer;

    public bool pulled;

    public LightPicture lp;

    BoxCollider bc;

    public bool canPressE;
    public string GUIName = string.Empty;
    
	// Use this for initialization
	void Start () 
    {
        source = gameObject.GetComponent<AudioSource>();
        anim = gameObject.GetComponent<Animator>();
        player = GameObject.FindGameObjectWithTag("Player");
        bc = gameObject.GetComponent<BoxCollider>();
        _delayTimer = defaultTimer;
        lpc = GameObject.Find("LightPictureController").GetComponent<LightPictureController>();

		if (pc == null)
		{
			try
			{
				pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
			}
			catch
			{
				print("cant find global variables");
			}
		}
	}

	void Update ()
    {
        if (canPressE == true)
        {
            if (Input.GetButtonDown("Fire1") && !lpc.isComplete && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
            {
                if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
                {
                    // A second press during the countdown sets pulled again without resetting the
                    // timer, so it still yields only one colour step.
                    pulled = true;
                    if (!source.isPlaying)
                    {
                        source.Play();
                    }
                    // With the collider disabled, the lever gets no hover events until the
                    // countdown finishes.
                    bc.enabled = false;
                    anim.SetBool("Pulled", true);
                }
            }
        }
	}
    void FixedUpdate()
    {
        if (pulled)
        {
           
                // The countdown runs in fixed steps. With defaultTimer 1 and a fixedDeltaTime of
                // 0.02, the step fires after about 50 physics ticks; with 0 it fires on the first
                // tick.
                if (_delayTimer <= 0)
                {
                    // The colour changes before TestComplete so that the check sees this step's
                    // result.
                    lp.ChangeColor();
                    bc.enabled = true;
                    pulled = false;
                    _delayTimer = defaultTimer;
                    lpc.TestComplete();
                }
                else
                {
                    _delayTimer -= Time.fixedDeltaTime;
                }
           
        }
    }
    public void SetIdle()
    {
        anim.SetBool("Pulled", false);
    }

	void OnMouseOver()
	{
		if (!lpc.isComplete)
		{
			if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
			{
				if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2f)
				{
					pc.itemText.text = "Use";
					pc.showItem = true;
					canPressE = true;
				}
			}
		}
	}
	void OnMouseExit()
	{
     
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
	}
}
