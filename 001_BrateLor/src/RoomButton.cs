/*
 * Clickable wall button that lights up once and reports to a RoomButtonController. Start finds the
 * Player-tagged object and this object's AudioSource, and shows the off model. Despite its name,
 * notPressed becomes true after the first click and blocks repeats; that click plays the sound,
 * swaps to the on model, then calls IncreaseCount before TestComplete so the new press is counted.
 * canPressE is set on hover and cleared on exit only while the player is within 3 units and the
 * pointer is not over a UI element.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RoomButton : MonoBehaviour
{
    #region Declarations
    //declaring the object
    public GameObject player;
    public AudioSource source;

    public bool canPressE;
    public bool notPressed;
    public GameObject buttonOn1;
    public GameObject buttonOff1;
    public RoomButtonController rbc;
    #endregion

    #region Functions

    // Start is called before the first frame update
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        source = gameObject.GetComponent<AudioSource>();

        buttonOn1.SetActive(false);
        buttonOff1.SetActive(true);
    }


    private void OnMouseDown()
    {
        if (notPressed == false)
        {
        

        notPressed = true;
            if(source != null)
            {
                source.Play();
            }
           


        buttonOn1.SetActive(true);
        buttonOff1.SetActive(false);

        rbc.IncreaseCount();

         rbc.TestComplete();

        }
    }

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 3f)
            {
                canPressE = true;//shows the screen the E Can appear to allow you to press it
            }
        }
    }

    private void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 3f)
            {
                canPressE = false;//makes to images invisable
            }
        }
    }
    #endregion

}
