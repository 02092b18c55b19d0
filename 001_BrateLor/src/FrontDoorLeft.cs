/*
 * The left half of the front double door, which the player hovers over and clicks. When unlocked
 * it opens; when locked it plays a locked sound and animation. OnMouseOver shows the "Front Door"
 * label and sets canPressE only when the player is within 2 units, and Update acts on a Fire1
 * press while that flag holds. Opening also hides the underground room and tunnel through
 * AreaManager, and it sets the right half's open animation so both halves swing together.
 * UnlockFrontDoor, called from FrontDoorController, clears isLocked and plays the unlock sound.
 */
using System.Xml.Schema;
using UnityEngine;
using UnityEngine.EventSystems;

public class FrontDoorLeft : MonoBehaviour
{
    public bool started = false;
    public float timer = 4;
    public bool isLocked = false;
    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip openSound;
    public AudioClip unlockedSound;
    public Animator anim;
    GameObject player;
    public PickupUIContoller pc;
    public bool canPressE = false;

    public string GUIName = string.Empty;

    // Use this for initialization
    void Start()
    {
        anim = gameObject.GetComponent<Animator>();
        // Here the player is found by tag, whereas FloorHandle looks it up by the object name
        // "Player".
        player = GameObject.FindGameObjectWithTag("Player");
        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {
            }

        }
        try
        {
            source = gameObject.GetComponent<AudioSource>();
        }
        catch
        {
            print("No audio source attached to door");
        }


    }
    // Update is called once per frame
    void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1"))

                if (!EventSystem.current.IsPointerOverGameObject())
                {

                    // The distance is checked again on click because canPressE stays true if the
                    // player walks away while still hovering.
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
                    {


                        if (isLocked == false)
                        {
                            source.clip = openSound;
                            source.Play();
                            anim.SetBool("DoorOpen", true);

                            try
                            {

                                // Both door halves run this step, so clicking either one hides
                                // these areas. If AreaManager is missing, the exception is caught
                                // and logged.
                                GameObject.Find("AreaManager").GetComponent<AreaManager>().undergroundRoom.SetActive(false);
                                GameObject.Find("AreaManager").GetComponent<AreaManager>().undergroundTunnel.SetActive(false);
                            }
                            catch
                            {
                                print("cant open front door");
                            }
                            try
                            {
                                // The other half is found by its scene name "Front Right Door". If
                                // that lookup fails, the exception is caught and only this half
                                // opens.
                                GameObject.Find("Front Right Door").GetComponent<FrontDoorRight>().anim.SetBool("DoorOpen", true);
                            }
                            catch
                            {
                                print("G");
                            }

                        }
                        else
                        {
                            source.clip = lockedSound;
                            source.Play();
                            // This flag stays true until SetClosed clears it.
                            anim.SetBool("DoorLocked", true);
                        }
                    }
                }
        }
    }

    private void FixedUpdate()
    {
        if (started)
        {
            // While started is true, this counts down by the fixed time step until timer is no
            // longer positive. Starting from 4 with a 0.02 s step, that takes about 200 steps and
            // can end slightly below zero.
            if (timer > 0)
            {
                timer -= Time.fixedDeltaTime;
            }
        }
    }

    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
            {
                pc.itemText.text = "Front Door";
                pc.showItem = true;
                canPressE = true;
            }
        }
    }

    private void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // State is cleared only when this door may have set it, meaning it was armed or the
            // player is close enough for OnMouseOver to have shown the label.
            if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                canPressE = false;
            }
        }
    }
    public void SetClosed()
    {
        anim.SetBool("DoorLocked", false);
    }
    public void UnlockFrontDoor()
    {
        source.clip = unlockedSound;
        source.Play();
        isLocked = false;
        // Removes this door's InventoryOpenClose component once the door is unlocked. Destroy
        // takes effect at the end of the current frame.
        Destroy(gameObject.GetComponent<InventoryOpenClose>());

    }
}
