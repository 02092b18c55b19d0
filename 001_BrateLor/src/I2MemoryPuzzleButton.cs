/*
 * Start button for the memory puzzle. Pressing Fire1 while hovering it within 2 units, before the
 * puzzle is complete and while the clock hand's timer is not running, starts ch's timer, switches
 * the button's material to on and calls mpc.StartPuzzle.
 */
using UnityEngine;
using XboxCtrlrInput;
using UnityEngine.EventSystems;
public class I2MemoryPuzzleButton : MonoBehaviour
{
    public I2ClockHand ch;
    public I2MemoryPuzzleController mpc;
    public MeshRenderer rend;
    public Material off;
    public Material on;
    public AudioSource sound;
    GameObject player;
    public PickupUIContoller pc;
    public string GUIName = "";
    public bool canPressE = false;
    public string itemName = "";
    void Start()
    {
        // The renderer is always taken from this object, replacing any assigned one, and its
        // material is reset to off at start.
        rend = gameObject.GetComponent<MeshRenderer>();
        //when we hit play set it to off
        rend.material = off;
        if (mpc == null)
        {
            try
            {
                mpc = GameObject.Find("MemoryPuzzleController").GetComponent<I2MemoryPuzzleController>();
            }
            catch
            {

            }
        }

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

        // Found by tag here, while the lookups above go by object name.
        player = GameObject.FindGameObjectWithTag("Player");
    }

    void Update()
    {
        if (canPressE)
        {
            //if we press this confirm button!
            if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f && !mpc.isComplete && !ch.timerStarted)
            {
                // The ch.timerStarted check blocks repeat presses while the timer runs; nothing in
                // this class sets the material back to off.
                ch.StartTimer();
                sound.Play();
                rend.material = on;
                mpc.StartPuzzle();
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f && !mpc.isComplete)
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
                canPressE = true;
            }
        }
    }
    void OnMouseExit()
    {
        pc.itemText.text = "";
        pc.showItem = false;
        canPressE = false;
    }
}
