/*
 * A one-use button that slides a piano. While the button is hovered, unused, and within 2 units of
 * the player, it shows GUIName in the pickup UI and arms itself. A Fire1 click marks it complete,
 * plays the click sound, swaps its material from off to on, moves the piano with iTween and plays
 * the move sound. Once isComeplete is true, hovering no longer arms it and later clicks do
 * nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2MovePianoButton : MonoBehaviour
{
    public GameObject piano;
    public AudioSource pianoMoveSound;
	public bool isComeplete;
    public string GUIName = string.Empty;

    public MeshRenderer rend;
    public Material off;
    public Material on;

    public AudioSource sound;
    GameObject player;
    public PickupUIContoller pc;

    public bool canPressE;

    // Use this for initialization
    void Start()
    {
        rend = gameObject.GetComponent<MeshRenderer>();
        // Starts showing the off material; only a successful press switches it to on.
        rend.material = off;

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
                    if (!isComeplete)
                    {
                        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
                        {
							isComeplete = true;
                            sound.Play();
                            rend.material = on;

                            // MoveBy shifts the piano 1 unit on x relative to where it stands,
                            // over 3.5 seconds, and LoopType none makes it run once.
                            iTween.MoveBy(piano, iTween.Hash(
                                "x", 1f,
                                "loopType", iTween.LoopType.none,
                                "time", 3.5f
                                ));

                            pianoMoveSound.Play();
                            isComeplete = true;
                        }
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (!isComeplete)
            {
                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
                {
                    pc.itemText.text = GUIName;
                    pc.showItem = true;
                    canPressE = true;
                }
            }
        }
    }

    void OnMouseExit()
    {
        // Unlike the puzzle button, this exit handler only clears the UI when the pointer is not
        // over a UI element.
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }
}
