/*
 * Toggles a door between open and closed on a Fire1 press, if the cursor hovered over it while the
 * player was within 2.1 units and the player is still within 3; a locked door plays its locked
 * sound and sets the Animator's DoorLocked bool instead, which SetClosed clears.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2SlidingDoorLeft : MonoBehaviour
{
    public bool crazyShake;
    public bool beginDoorClose;
    public bool isOpen;
    public bool isLocked;
    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip openSound;
    public AudioClip closeSound;
    public Animator anim;
    private GameObject player;
    public bool canPressE;

    /// <summary>
    /// Start copies shakeTimer into this field, so the Inspector value replaces this default.
    /// </summary>
    private float _shakeTimer = 10f;
    public float shakeTimer = 10f;
    public float closeTimer = 5f;

    // Use this for initialization
    void Start()
    {
        _shakeTimer = shakeTimer;
        player = GameObject.FindGameObjectWithTag("Player");
        if (source == null)
        {
            try
            {
                source = gameObject.GetComponent<AudioSource>();
            }
            catch
            {
                print("No audio source attached to door");
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // crazyShake blocks any press; the 3-unit distance check re-tests range because canPressE
        // can stay true after the player walks off while the cursor stays on the door.
        if (canPressE && Input.GetButtonDown("Fire1") && !crazyShake && Vector3.Distance(gameObject.transform.position, player.transform.position) < 3)
        {
            if (!isLocked)
            {
                if (!isOpen)
                {
                    isOpen = true;
                    source.clip = openSound;
                    source.Play();
                    anim.SetBool("DoorOpen", true);
                    beginDoorClose = true;
                }
                else
                {
                    isOpen = false;
                    source.clip = closeSound;
                    source.Play();
                    anim.SetBool("DoorOpen", false);
                    // Closing by hand resets closeTimer to 5 and clears beginDoorClose, which
                    // opening set.
                    closeTimer = 5f;
                    beginDoorClose = false;
                }
            }
            else
            {
                anim.SetBool("DoorLocked", true);
                source.clip = lockedSound;
                source.Play();
            }
        }
    }
    public void SetClosed()
    {
        anim.SetBool("DoorLocked", false);
    }
    public void PlayShakeSound()
    {
        source.clip = lockedSound;
        source.Play();
    }
    private void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // 2.1 is tighter than the 3 used in Update, so arming needs the player within 2.1
            // while the cursor is over the door.
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
            {
                canPressE = true;
            }
        }
    }
    private void OnMouseExit()
    {
        // If the pointer is over a UI element at exit, canPressE stays true.
        if (!EventSystem.current.IsPointerOverGameObject())
        {

            canPressE = false;
        }
    }
}
