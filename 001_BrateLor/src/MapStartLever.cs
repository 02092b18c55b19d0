using UnityEngine;
using UnityEngine.EventSystems;
public class MapStartLever : MonoBehaviour
{
    /// This class handles the steart lever on the map painting puzzle in the hospital level
    public bool isOn; // is the lever on or off?
    
    GameObject player; // reference to player gameobject

    public PickupUIContoller pc; // reference to UI controller, this is how we turn text on or off for pop up requests.
    Animator anim; // the animator of the lever.
    AudioSource source; // sound for when the player click on the lever.
    public CustceneCameraController cutsceneController; // we show a little camera cutscene ,show the map lights hold up on the wall.

    public bool canPressE; // can the player press e for the start

    public string GUIName = string.Empty; // gui name for pop up

    // Use this for initialization
    void Start ()
    {
        anim = gameObject.GetComponent<Animator>();
        source = gameObject.GetComponent<AudioSource>();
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
    void Update()
    {
        // if the player clicks on the fire button then do a few things.
        if ( canPressE )
        {
            if (Input.GetButtonDown("Fire1"))
            {
                if (!isOn)
                {
                    if (!EventSystem.current.IsPointerOverGameObject())
                    {
                        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
                        {
                            source.Play();
                            anim.SetBool("IsOn", true);
                            isOn = true;
                            pc.itemText.text = string.Empty;
                            pc.showItem = false;
                            Destroy(gameObject.GetComponent<MapStartLever>());
                            Destroy(gameObject.GetComponent<BoxCollider>());
                            cutsceneController.timer = 3f;
                            cutsceneController.PlayCameraCutscene("Map On Camera");
                            GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t83 = true;
                        }
                    }
                }
            }
        }
    }
    void OnMouseOver()
    {
        // if we are trying to click on the lever, show the pop up gui on the UI element
        if (!isOn)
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
                canPressE = true;
            }
        }
    }
    void OnMouseExit()
    {
        // when we stopm lookign at the UI lever hide the pop up ui.
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }
}
