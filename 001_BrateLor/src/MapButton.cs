using UnityEngine;
using UnityEngine.EventSystems;
public class MapButton : MonoBehaviour
{
    /// This is the map puzzle colored button that is looked at and pressd.

    public MapPaintingController mpc; // this is the main puzzle controller for the map painting
    public AudioSource click; // the audio source that plays a click sound.
    public bool isOn; // is this box on or off

    public Color originalColor; // the off color of the box
    public Color selectedColor; // the on color of the box

    GameObject player; // player game object
    public PickupUIContoller pc; // pickup UI Controller for displaying text.

    public MeshRenderer rend; // the mesh renderer of the button

    public int id; // the id of this box, read from the game object name
    public bool canPressE; // can we press e for this button.

    public string GUIName=string.Empty; // this the name teh GUI Displays when hoving over the puzzle button.

    void Start()
    {
        id = int.Parse(gameObject.name);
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
        if (rend == null)
        {
            try
            {
                rend = gameObject.GetComponent<MeshRenderer>();
            }
            catch
            {
                print("cant find mesh renderer");
            }
        }
    }

    void Update()
    {
        // every frame check to see if we are lookign at this button and pressing e
        if(canPressE)
        {
            if(Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
            {
                if(Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
                {
                    if(mpc.hasStarted)
                    {
                        if (isOn == true)
                        {
                            click.Play();
                            rend.material.color = originalColor;
                            isOn = false;
                            mpc.Deactivate(id);
                        }
                        else
                        {
                            click.Play();
                            rend.material.color = selectedColor;
                            isOn = true;
                            mpc.Activate(id);
                        }
                    }
                }
            }
        }
    }
    void OnMouseOver()
    {
        // if we are holding over the puzzle box check to see if we can press e fo reteh button
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (mpc.hasStarted)
            {
                if(Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
                {
                    pc.itemText.text = "Map Section";
                    pc.showItem = true;
                    canPressE = true;
                }
            }
        }
    }
    void OnMouseExit()
    {
        // when we stop holding over the puzzle box we cal lthis method
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;
    }
}
