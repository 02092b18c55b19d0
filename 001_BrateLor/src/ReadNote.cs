/*
 * Collectible note: hovering within 2.5 units shows GUIName and sets canPressE. A click within
 * that range passes the note's names and itemValue to the NoteController, destroys this object and
 * raises the note counter. Once the counter reaches 27 or more, an achievement unlock is tried
 * through "Unlocker".
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ReadNote : MonoBehaviour
{
    private PickupSounds ps;
    public PickupUIContoller pc;

    public GameObject player;

    public NoteController nc;

    public int itemValue;

    public bool canPressE;

    public string itemName = string.Empty;
    public string itemTextName = string.Empty;
    public string GUIName = string.Empty;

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
                print("cant access note controller on " + gameObject.name);
            }
        }
        if (string.IsNullOrEmpty(itemName))
        {
            print("no name on note called " + gameObject.name);
        }
    }

    private void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1") && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
            {
                ps.PlayPickupSound("Note");
                nc.ReadingNote(itemName, itemTextName);
                nc.PickupNote(itemValue);
                // The prompt is cleared here because this object's own OnMouseExit will not run
                // once it is gone.
                pc.itemText.text = string.Empty;
                pc.showItem = false;
                // DestroyImmediate removes the object at once, but the rest of this method still
                // runs; the lines after it only use objects looked up by name.
                DestroyImmediate(gameObject);
                GameObject.Find("Note Counter").GetComponent<NoteCounter>().IncreaseNoteCount();
                // The count is read after the increment, so the note that brings the total to 27
                // is the one that tries the unlock.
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

    private void OnMouseOver()
    {
        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
        {
            pc.itemText.text = GUIName;
            pc.showItem = true;
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        // Unlike the hover check, leaving clears the prompt with no distance or UI check.
        pc.itemText.text = string.Empty;
        pc.showItem = false;
        canPressE = false;
    }
}
