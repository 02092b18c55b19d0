/*
 * Final button of the picture puzzle: once the puzzle controller enables it, clicking it within
 * reach marks the puzzle complete, which stops PictureSection input. It also switches the door
 * light from red to green, plays the sound and activates onButton and deathTrigger. Hover handlers
 * set canPressE, Update acts on the click, and then the button deactivates its own object so it
 * fires only once.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class OpenDoorPuzzleButton : MonoBehaviour {

    public PicturePuzzleController ppc;

    public bool isComplete;

    public GameObject deathTrigger;
    public GameObject doorRedLight;
    public GameObject doorGreenLight;

    public GameObject onButton;

    public AudioSource completeSound;

    public bool canPressE;

    public GameObject player;

    // Use this for initialization
    void Start ()
    {
        doorRedLight.SetActive(true);
        doorGreenLight.SetActive(false);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // The UI check keeps a click on an overlay from also pressing the button.
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
        {
            ppc.isComplete = true;

            completeSound.Play();

            onButton.SetActive(true);
            deathTrigger.SetActive(true);

            doorRedLight.SetActive(false);
            doorGreenLight.SetActive(true);

            isComplete = true;

            this.gameObject.SetActive(false);
        }
    }

    void OnMouseOver()
    {        
        canPressE = false;
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
            {
                canPressE = true;
            }
        }
    }

    void OnMouseExit()
    {        
        canPressE = false;
    }
}
