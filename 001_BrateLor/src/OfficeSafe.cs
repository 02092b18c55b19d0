/*
 * Lets the player open a safe once. Hovering within 2.5 units shows a "Use" prompt on the shared
 * pickup canvas and arms canPressE. A Fire1 click in Update while armed plays the safe's sound and
 * sets the animator's Open bool. OnMouseExit clears the prompt and the flag, so a click only
 * counts while the cursor is on the safe.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class OfficeSafe : MonoBehaviour
{
    public string itemName = string.Empty;
    public string GUIName = string.Empty;
    public PickupUIContoller pc;
    public bool isOpen;
    public AudioSource source;
    public Animator anim;

    private GameObject player;
    public bool canPressE = false;

    /// <summary>
    /// Start fills pc only if the inspector left it empty, but it always replaces source with this
    /// object's AudioSource.
    /// </summary>
    void Start()
    {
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
        player = GameObject.FindGameObjectWithTag("Player");

        source = gameObject.GetComponent<AudioSource>();
    }

    private void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
            {
                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5f)
                {
                    // isOpen is never cleared here, so the safe opens only once, and OnMouseOver
                    // stops offering the prompt after that.
                    if (!isOpen)
                    {
                        if (!source.isPlaying)
                        {
                            source.Play();
                        }
                        anim.SetBool("Open", true);
                        isOpen = true;
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
            {
                if (!isOpen)
                {
                    pc.itemText.text = "Use";
                    pc.showItem = true;
                    canPressE = true;
                }
            }
        }

    }

    void OnMouseExit()
    {
        // Runs whatever the distance, so moving the cursor off the safe always hides the prompt
        // and disarms clicks.
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;

    }

    


    
}
