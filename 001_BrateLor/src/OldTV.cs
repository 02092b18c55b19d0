/*
 * Runs a TV that cycles through four camera screens. Start shows the off screen and hides all four
 * camera screens. Each Fire1 click while armed and within 2 units turns the TV on, plays a button
 * sound, starts the signal sound if it is silent, and advances count through 1 to 4 and back,
 * showing only the matching screen. OnMouseOver and OnMouseExit keep the prompt text and the armed
 * flag in step with hovering and distance.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OldTV : MonoBehaviour
{
    private GameObject player;
    public PickupUIContoller pc;
    public AudioSource signal;
    public AudioSource buttonPress;
    public GameObject screenOff;

    public GameObject screenCam1;
    public GameObject screenCam2;
    public GameObject screenCam3;
    public GameObject screenCam4;


    public bool isOn;
    /// <summary>
    /// count holds the channel shown: 0 before the first click, then 1 to 4.
    /// </summary>
    public int count;
    public string GUIName = string.Empty;

    public bool canPressE = false;
    
    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.Find("Player");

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
        screenOff.SetActive(true);
        screenCam1.SetActive(false);
        screenCam2.SetActive(false);
        screenCam3.SetActive(false);
        screenCam4.SetActive(false);
    }



    // Update is called once per frame
    void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
            {
                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
                {
                    isOn = true;
                    buttonPress.Play();
                    if (!signal.isPlaying)
                    {
                        signal.Play();
                    }
                    // Wraps after the fourth channel: from count 4 the next click makes 5, which
                    // becomes 1, so the order runs 1, 2, 3, 4, 1. Each branch below turns off the
                    // other screens so that exactly one is active.
                    count++;

                    if (count > 4)
                    {
                        count = 1;
                    }

                    if (count == 1)
                    {
                        screenOff.SetActive(false);
                        screenCam1.SetActive(true);
                        screenCam2.SetActive(false);
                        screenCam3.SetActive(false);
                        screenCam4.SetActive(false);
                    }

                    if (count == 2)
                    {
                        screenOff.SetActive(false);
                        screenCam1.SetActive(false);
                        screenCam2.SetActive(true);
                        screenCam3.SetActive(false);
                        screenCam4.SetActive(false);
                    }

                    if (count == 3)
                    {
                        screenOff.SetActive(false);
                        screenCam1.SetActive(false);
                        screenCam2.SetActive(false);
                        screenCam3.SetActive(true);
                        screenCam4.SetActive(false);
                    }

                    if (count == 4)
                    {
                        screenOff.SetActive(false);
                        screenCam1.SetActive(false);
                        screenCam2.SetActive(false);
                        screenCam3.SetActive(false);
                        screenCam4.SetActive(true);
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // The prompt appears within 3 units but Update only acts within 2, so between 2 and 3
            // the prompt shows while clicks do nothing.
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 3f)
            {
                if (!isOn)
                {
                    pc.itemText.text = "Turn On TV";
                }
                else
                {
                    pc.itemText.text = "Change Channel";
                }
                pc.showItem = true;
                canPressE = true;
            }
            else if (canPressE)
            {
                // Moving beyond 3 units while still hovering clears the prompt and disarms clicks,
                // but only if they were armed, so text on the shared canvas is left alone
                // otherwise.
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                canPressE = false;
            }
        }

    }

    void OnMouseExit()
    {
        // Clears only when the pointer is not over UI and the player is within 4 units; otherwise
        // the prompt and the armed flag stay as they are.
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 4f)
            {
                {
                    pc.itemText.text = string.Empty;
                }
                pc.showItem = false;
                canPressE = false;
            }
        }

    }
}
