/*
 * A single-use lever. When it is clicked from within 2 units of the player, and not through UI, it
 * plays its animation, releases the floor panel's rigidbody, spawns dust and slides the panel with
 * iTween, then sets its flag in GlobalVariables. OnMouseOver and OnMouseExit update the shared
 * pickup label and the canPressE flag, and Update reads that flag. SetKinematic runs as the
 * tween's completion callback and locks the panel in place again. Once isComplete is set, neither
 * the hover label nor the click does anything.
 */
using System.Runtime.Remoting.Messaging;
using System.Xml.Schema;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SocialPlatforms.GameCenter;

public class FloorHandle : MonoBehaviour
{
    public GameObject dust;
    public GameObject dustNode;
    public bool isComplete;
    public GameObject floorPanel;
    private GameObject player;
    public AudioSource leverSound;
    public PickupUIContoller pc;
    public Animator anim;
    public bool canPressE = false;

    public string GUIName = string.Empty;
    // Use this for initialization
    void Start()
    {
        player = GameObject.Find("Player");
        anim = gameObject.GetComponent<Animator>();

        // A reference assigned in the Inspector is kept. If no "Pickup Canvas" object exists, Find
        // returns null and the GetComponent call throws; that exception is caught and only logged.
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

    private void Update()
    {
        if (canPressE && Input.GetButtonDown("Fire1"))
        {
            if (!isComplete)
            {
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
                    {
                        anim.SetBool("LeverUsed", true);
                        // The panel stays non-kinematic only while the tween runs, because
                        // SetKinematic switches it back when the move ends.
                        floorPanel.GetComponent<Rigidbody>().isKinematic = false;
                        floorPanel.GetComponent<AudioSource>().Play();
                        Instantiate(dust, dustNode.transform.position, Quaternion.identity);
                        // Moves the panel by 1.5 on x and -0.1 on y over 3 seconds at constant
                        // speed, then calls SetKinematic on this lever's GameObject.
                        iTween.MoveBy(floorPanel, iTween.Hash("x", 1.5f, "y", -0.1f, "time", 3f, "easetype", "linear", "oncomplete", "SetKinematic", "oncompletetarget", gameObject));
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t81 = true;
                        isComplete = true;


                        try
                        {
                            GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
                        }
                        catch
                        {
                            print("cant find triumph sound");
                        }
                    }
                }

            }
        }
    }
    private void OnMouseOver()
    {
        if (!isComplete)
        {
            if (!EventSystem.current.IsPointerOverGameObject())
            {
                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
                {
                    pc.itemText.text = GUIName;
                    pc.showItem = true;
                }
                else
                {
                    pc.itemText.text = string.Empty;
                    pc.showItem = false;
                }

                // This flag is set even when the player is 2 units or more away, which is why
                // Update repeats the distance test before acting.
                canPressE = true;
            }
        }
    }

    /// <summary>
    /// This is not gated on isComplete, so leaving the lever clears the label whenever the pointer
    /// is not over UI.
    /// </summary>
    private void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }

    public void SetKinematic()
    {
        floorPanel.GetComponent<Rigidbody>().isKinematic = true;
    }

}
