/*
 * A one-shot lever that starts the map. When hovered and pressed with Fire1 within 2 units, it
 * animates, plays its sound and removes its own script and collider so it cannot fire again. It
 * then plays the Map On Camera cutscene and sets t83 on GlobalVariables.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2MapStartLever : MonoBehaviour
{
    GameObject player;
    public PickupUIContoller pc;
    Animator anim;
    AudioSource source;
    public bool isOn = false;
    public CustceneCameraController cutsceneController;
    public string GUIName = "";
    public bool canPressE = false;

    void Start()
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
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1") && !isOn && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f)
            {
                //play lever anim and sound!
                source.Play();
                anim.SetBool("IsOn", true);
                isOn = true;
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                // Unity carries out Destroy at the end of the frame, so the remaining lines in
                // this block still run.
                Destroy(gameObject.GetComponent<I2MapStartLever>());
                Destroy(gameObject.GetComponent<BoxCollider>());
                //play cutscene
                cutsceneController.timer = 3;
                cutsceneController.PlayCameraCutscene("Map On Camera");
                GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t83 = true;

            }
        }
    }
    void OnMouseOver()
    {
        if (!isOn && !EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0f)
            {
                pc.itemText.text = GUIName;
                pc.showItem = true;
            }
            else
            {
                pc.itemText.text = "";
                pc.showItem = false;
            }
            // Set on any hover while the lever is off, even out of range; Update repeats the
            // 2-unit check before acting.
            canPressE = true;
        }
    }

    void OnMouseExit()
    {
        // The prompt is cleared only when the pointer is not over UI, so moving from the lever
        // onto a UI element leaves the prompt and canPressE unchanged.
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = "";
            pc.showItem = false;
            canPressE = false;
        }
    }
}
