/*
 * Lets the player click a note from within 2.5 units to read and collect it. Collecting plays a
 * pickup sound, passes the note's name and text key to the note controller, records its value,
 * clears the prompt, removes the note and raises the note counter. Start finds the sound player,
 * the prompt canvas and the note controller by object name. Hovering in range shows GUIName and
 * sets canPressE, which Update needs before it reads Fire1. A count of 27 or more asks the
 * unlocker for achievement value 3.
 */
using UnityEngine;

public class I2ReadNote : MonoBehaviour
{

    PickupSounds ps;
    public PickupUIContoller pc;
    public string itemName = "";
    public string itemTextName = "";
    public GameObject player;
    public NoteController nc;
    public string GUIName = "";
    public int itemValue;
    public bool canPressE;

    // Use this for initialization
    void Start()
    {
        ps = GameObject.Find("PickupSounds").GetComponent<PickupSounds>();

        if (pc == null)
        {
            try
            {
                pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>();
            }
            catch
            {
                print("cant find Pickup Canvas");
            }
        }
        if (nc == null)
        {
            try
            {
                nc = GameObject.Find("NoteController").GetComponent<NoteController>();
            }
            catch
            {
                print("cant access note controller on " + transform.name);
            }
        }
        // An empty itemName is only reported; the note still works and passes the empty name on.
        if (string.IsNullOrEmpty(itemName))
        {
            print("no name on note called " + transform.name);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
                {
                    //do pickup
                    ps.PlayPickupSound("Note");
                    // ReadingNote gets both strings before PickupNote gets the value.
                    nc.ReadingNote(itemName, itemTextName);
                    nc.PickupNote(itemValue);
                    // The prompt is cleared here because the object is destroyed just below, and
                    // no exit callback will clear it afterwards.
                    pc.itemText.text = "";
                    pc.showItem = false;
                    DestroyImmediate(gameObject);
                    // The lines after the destroy look up other objects by name and never touch
                    // this one.
                    GameObject.Find("Note Counter").GetComponent<NoteCounter>().IncreaseNoteCount();

                    // The check runs after the increment, so the note that brings the count to 27
                    // triggers the unlock, and every later note calls it again.
                    if (GameObject.Find("Note Counter").GetComponent<NoteCounter>().GetNoteCount() >= 27)
                    {
                        try
                        {
                            GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(3);
                        }
                        catch
                        {
                            print("Cant find unlocked");
                        }
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {
        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
        {
            pc.itemText.text = GUIName;
            pc.showItem = true;
            canPressE = true;
        }
    }

    /// <summary>
    /// Clears the prompt on any exit, whatever the distance.
    /// </summary>
    void OnMouseExit()
    {
        {
            pc.itemText.text = "";
            pc.showItem = false;
            canPressE = false;
        }
    }
}
