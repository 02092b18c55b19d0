/*
 * A clickable button that starts the memory puzzle. While the cursor is over it and the player is
 * within 2 units, it shows GUIName on the pickup canvas and sets canPressE. A Fire1 click then
 * checks two things: that the puzzle isn't complete and that the clock hand's timer hasn't
 * started. If both hold, it starts that timer, plays the sound, switches to the on material and
 * calls StartPuzzle. Moving the cursor off the button clears the prompt and resets canPressE.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MemoryPuzzleButton : MonoBehaviour
{
    public ClockHand ch;
    public MemoryPuzzleController mpc;
    public MeshRenderer rend;
    public Material off;
    public Material on;
    public AudioSource sound;

    GameObject player;

    public PickupUIContoller pc;

    public bool canPressE;

    public string GUIName = string.Empty;

    public string itemName = string.Empty;

    // Use this for initialization
    void Start ()
    {
        rend = gameObject.GetComponent<MeshRenderer>();
        // The button begins on the off material, and only a successful click switches it to on;
        // nothing here switches it back.
        rend.material = off;
        if(mpc == null)
        {
            try
            {
                mpc = GameObject.Find("MemoryPuzzleController").GetComponent<MemoryPuzzleController>();
            }
            catch
            {

            }
        }
        if ( pc == null)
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
        // Update and OnMouseOver read this object's position, so the scene needs an object tagged
        // Player.
        player = GameObject.FindGameObjectWithTag("Player");
    }
    void Update()
    {
        if(canPressE)
        {
            if(Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
            {
                if(Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
                {
                    if(!mpc.isComplete)
                    {
                        // Because this checks timerStarted, repeated clicks while the clock runs
                        // neither restart the timer nor call StartPuzzle again.
                        if(!ch.timerStarted)
                        {
                            ch.StartTimer();
                            sound.Play();
                            rend.material = on;
                            mpc.StartPuzzle();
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
            if(Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
            {
                if(!mpc.isComplete)
                {
                    pc.itemText.text = GUIName;
                    pc.showItem = true;
                    canPressE = true;
                }             
            }
        }                  
    }
    void OnMouseExit()
    {
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;
           
    }
}
