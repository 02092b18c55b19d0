/*
 * A round chest that, when clicked from within 2 units, plays its locked sound and sets the
 * Animator's Locked bool. It opens only when other code calls OpenChest, which plays OpenSound at
 * 0.8 volume and sets Open; SetIdle clears Locked. Start takes the Animator and AudioSource from
 * this object and finds the player and the prompt canvas. Hovering within 2.1 units shows the
 * prompt and sets canPressE.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2RoundChest : MonoBehaviour
{
    public PickupUIContoller pc;
    public Animator anim;
    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip OpenSound;
    public bool isOpen;
    GameObject player;
    public bool canPressE;

    public string GUIName = "";


    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("Player");
        anim = gameObject.GetComponent<Animator>();
        source = gameObject.GetComponent<AudioSource>();
        // Preloaded here, though each click assigns the clip again before playing it.
        source.clip = lockedSound;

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
    }

    // Update is called once per frame
    void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.0)
                    {
                        // play locked sound
                        source.clip = lockedSound;
                        source.Play();
                        anim.SetBool("Locked", true);
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
            {
                // While isOpen is true the text is left as it was, but the prompt is still shown.
                if (!isOpen)
                {
                    pc.itemText.text = "Open";
                }
                pc.showItem = true;
                canPressE = true;
            }
        }
    }
    void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // On exit, the prompt is cleared if it was set, or if the player is within 2.2 units.
            if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.2)
            {
                pc.itemText.text = "";
                pc.showItem = false;
                canPressE = false;
            }
        }
    }

    public void SetIdle()
    {
        anim.SetBool("Locked", false);
    }

    public void OpenChest()
    {
        // The volume stays at 0.8 afterwards, so any later locked sound also plays at that volume.
        source.volume = 0.8f;
        source.clip = OpenSound;
        source.Play();
        anim.SetBool("Open", true);
    }
}
