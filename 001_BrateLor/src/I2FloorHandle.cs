/*
 * A one-shot floor lever. When it is hovered and clicked with Fire1 within 2 units, it plays its
 * sound, sets "LeverUsed" and adds one to the LeverController count. Afterwards isComplete blocks
 * both clicking and the hover flag.
 */
using UnityEngine;

public class I2FloorHandle : MonoBehaviour
{
    public LeverController lc;
    public bool isComplete;
    GameObject player;
    public AudioSource leverSound;
    public Animator anim;
    public bool canPressE;

    // Use this for initialization
    void Start()
    {
        // Finds the player by object name, not by tag as the other scripts here do.
        player = GameObject.Find("Player");
        anim = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!isComplete && canPressE && Input.GetButtonDown("Fire1") && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
        {
            leverSound.Play();
            anim.SetBool("LeverUsed", true);
            lc.count++;
            // Runs after the increment, so the completion check includes this lever.
            lc.TestComplete();
            isComplete = true;
        }
    }

    private void OnMouseOver()
    {
        if (!isComplete && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
        {
            canPressE = false;
        }
    }
}
