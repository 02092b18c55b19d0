/*
 * Toggles a door open and closed when the player clicks it from close by, and plays a locked sound
 * and animation instead while isLocked is set. OnMouseOver and OnMouseExit arm and disarm
 * canPressE, and Update acts on a Fire1 press only while it is armed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SlidingDoorLeft : MonoBehaviour
{
    public bool isOpen;
    public bool isLocked;
    public AudioSource source;
    public AudioClip lockedSound;
    public AudioClip openSound;
    public AudioClip closeSound;
    public Animator anim;
    GameObject player;
    public bool canPressE;
    public bool beginDoorClose;
    public float closeTimer = 5;
    public bool crazyShake;
    private float _shakeTimer = 10;
    public float shakeTimer = 10;
    // Start is called before the first frame update
    void Start()
    {
        _shakeTimer = shakeTimer;
        player = GameObject.FindGameObjectWithTag("Player");
        if (source == null)
        {
            try
            {
                source = this.gameObject.GetComponent<AudioSource>();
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
        // canPressE is armed only within 2.1 units, but this check allows up to 3. A player who
        // hovered close and then backed off slightly can still operate the door until the mouse
        // leaves it. Presses are ignored while crazyShake is true.
        if (canPressE && Input.GetButtonDown("Fire1") && crazyShake == false)
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 3)
            {
                if (isLocked == false)
                {
                    if (isOpen == false)
                    {
                        isOpen = true;
                        source.clip = openSound;
                        source.Play();
                        anim.SetBool("DoorOpen",true);
                        beginDoorClose = true;
                    }
                    else
                    {
                        isOpen = false;
                        source.clip = closeSound;
                        source.Play();
                        anim.SetBool("DoorOpen", false);
                        // Closing resets closeTimer to 5 and clears beginDoorClose, undoing what
                        // the open branch set.
                        closeTimer = 5;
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
    }

    /// <summary>
    /// Clears the DoorLocked bool that a press on a locked door sets in Update; nothing in this
    /// class calls it.
    /// </summary>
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
        // While the pointer is over UI, hovering neither arms nor disarms the door.
        if (EventSystem.current.IsPointerOverGameObject() == false)
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1)
            {
                canPressE = true;
            }
        }
    }

    private void OnMouseExit()
    {
        if (EventSystem.current.IsPointerOverGameObject() == false)
        {
            canPressE = false;
        }
    }

}
