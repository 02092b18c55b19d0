/*
 * Lets the player toggle one map block by pressing Fire1 while hovering it within 2 units. Each
 * press flips the block between originalColor and selectedColor and reports the block's id to mpc
 * through Activate or Deactivate. OnMouseOver and OnMouseExit set canPressE, which gates the input
 * check in Update.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using XboxCtrlrInput;

public class I2MapButton : MonoBehaviour
{
    public MapPaintingController mpc;
    public AudioSource click;
    public bool isOn = false;
    public Color originalColor;
    public Color selectedColor;
    GameObject player;
    public PickupUIContoller pc;
    public string GUIName = "";
    public MeshRenderer rend;
    public int id = -1;
    public bool canPressE = false;

    void Start()
    {
        // The GameObject's name must parse as an integer, since it becomes the id sent to mpc;
        // otherwise int.Parse throws and the lookups below never run.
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
        if (canPressE)
        {
            // Distance is checked again on the press because the player can walk away while the
            // cursor stays over the block.
            if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f && mpc.hasStarted)
            {
                //if this is on (yellow)
                if (isOn)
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

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject() && mpc.hasStarted)
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f)
            {
                pc.itemText.text = "Map Section";
                pc.showItem = true;
                // canPressE becomes true only when all three checks pass, and it stays true until
                // OnMouseExit clears it.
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
