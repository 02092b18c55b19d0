/*
 * Lets the player turn a placed valve by clicking it from within 2 units. Hovering shows its name
 * and arms the click; the click plays a sound, spins the valve with iTween, sets the t82 flag and
 * hands off to ValveController. After the first turn, further clicks are ignored.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class TurnValve : MonoBehaviour
{
    public ValveController vc;
    public PickupUIContoller pc;

    public AudioSource source;

    public string GUIName = string.Empty;

    private GameObject player;

    public bool isComplete;
    public bool canPressE;

    // Use this for initialization
    private void Start()
    {
        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {
                print("cant find pickup canvas on " + gameObject.name);
            }
        }

        if (vc == null)
        {
            try
            {
                vc = GameObject.Find("Valve Controller").GetComponent<ValveController>();
            }
            catch
            {
                print("cant find valce controller on " + gameObject.name);
            }
        }

        player = GameObject.FindGameObjectWithTag("Player");
    }

    private void Update()
    {
        // All five conditions must hold in the same frame: the cursor has hovered here, Fire1 was
        // pressed, the valve is not yet turned, the pointer is not on UI, and the player is closer
        // than 2 units.
        if (canPressE &&
            Input.GetButtonDown("Fire1")
            && !isComplete
            && !EventSystem.current.IsPointerOverGameObject()
            && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f)
        {
            source.Play();
            // Disabling the box collider stops further mouse-over events on this valve.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            // iTween's RotateBy treats the y amount as whole turns, so 1.0 is one full turn over 5
            // s after a 0.2 s delay.
            iTween.RotateBy(gameObject, iTween.Hash("y", 1.0f, "easeType", "easeInOutBack", "time", 5f, "delay", 0.2f));
            GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t82 = true;
            isComplete = true;
            vc.TurnValve();
        }
    }

    private void OnMouseOver()
    {
        if (!isComplete && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f)
        {
            pc.itemText.text = GUIName;
            pc.showItem = true;
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;
    }
}
