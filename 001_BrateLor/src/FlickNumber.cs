/*
 * One wheel of a dial combination. Each Fire1 click while hovered and within 2 units steps
 * position through 1 to 7, turns the wheel with iTween, plays a click and asks DialCodeController
 * to test the code. A short timer in FixedUpdate blocks new clicks while the turn plays out. dcc
 * and clickSound have no lookup and must be assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class FlickNumber : MonoBehaviour
{
    public DialCodeController dcc; 

    public int position = 1;

    GameObject player = null;

    public PickupUIContoller pc;

    public bool waitTimerStart = false;
    public float waitTimer = 0.142857f;

    public AudioSource clickSound;


    public bool canPressE = false;

    public string GUIName = string.Empty;

    // Start is called before the first frame update

    private void Start()
    {
        if (player == null)
        {
            try
            {
                player = GameObject.Find("Player");
            }
            catch
            {
                print("cant find player");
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
                print("cant find pickup canvas");
            }
        }
    }

    private void FixedUpdate()
    {
        if (waitTimerStart)
        {
            // Each click resets waitTimer to 0.2, the same as the tween time, so input reopens
            // about when the rotation ends.
            if (waitTimer <= 0)
            {
                waitTimerStart = false;
            }
            else
            {
                waitTimer -= Time.fixedDeltaTime;
            }
        }
    }

    void Update () {
        if(canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f && !waitTimerStart)
        {
            
            {
                position++;
                // Wraps after 7: a wheel at 7 goes to 8 and is set back to 1.
                if (position > 7)
                {
                    position = 1;
                }

                clickSound.Play();

                iTween.RotateBy(gameObject, iTween.Hash("z", 0.142857f, "looptype", iTween.LoopType.none, "time", 0.2f));

                waitTimer = 0.2f;
                waitTimerStart = true;

                // The code test runs on every click, after position has advanced.
                dcc.TestComplete();
            }
        }
	}

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
            {
                pc.itemText.text = GUIName;

                pc.showItem = true;
            }
            else
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
            }
            // canPressE is set whenever the pointer is off UI, even out of range; Update repeats
            // the 2-unit distance check before acting.
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;

            pc.showItem = false;
            canPressE = false;
        }
    }
}
