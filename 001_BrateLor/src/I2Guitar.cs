/*
 * A guitar that plays clips when clicked within 3 units after hovering has set canPressE. Clicks
 * alternate between clips[0] and clips[1]. Hovering within 2 units shows "Guitar" on the pickup
 * canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class I2Guitar : MonoBehaviour
{
    public AudioSource source1;
    public AudioClip[] clips;
    GameObject player;
    public PickupUIContoller pc;
    int count;
    public bool canPressE;

    public string GUINasme = string.Empty;

    // Use this for initialization
    void Start()
    {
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

        // Start needs clips to hold at least one entry, and the second click needs a second entry.
        source1.clip = clips[0];
    }

    // Update is called once per frame
    void Update()
    {
        // Hover sets the flag only within 2 units, but the flag lasts until exit, so a click can
        // count at up to 3.
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 3)
        {
            // The count advances even when no clip starts. For example, clicking while clips[0]
            // still plays moves straight to the clips[1] turn.
            count++;

            if (count == 1)
            {
                print("a");
                if (!source1.isPlaying)
                {
                    source1.Stop();
                    source1.clip = clips[0];
                    source1.Play();
                }
            }
            else
            {
                if (!source1.isPlaying)
                {
                    source1.clip = clips[1];
                    source1.Stop();
                    source1.Play();
                }

                // The count is always 2 here, so the next click returns to clips[0].
                if (count > 1)
                {
                    count = 0;
                }
            }
        }
    }

    private void OnMouseOver()
    {
        if(!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
        {
            // The try keeps a missing canvas from stopping canPressE being set.
            try { pc.itemText.text = "Guitar";
                pc.showItem = true;
            }
            catch { }
            canPressE = true;
        }
    }

    private void OnMouseExit()
    {
        // Clears the flag when it is set or the player is within range, but not while the pointer
        // is over UI.
        if (!EventSystem.current.IsPointerOverGameObject() && (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f))
        {
            try
            {
                pc.itemText.text = string.Empty;
                pc.showItem = false;
            }
            catch { }
            canPressE = false;
        }
    }
}
