/*
 * Clickable radio that starts with a random tune from tunes and switches on or off when clicked
 * within 2 units, playing a click each time. StopMusic lets other code switch it off and does
 * nothing if it is already off. OnMouseOver sets canPressE within 2.1 units, and Update reads it
 * for the click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Radio : MonoBehaviour
{

    public PickupUIContoller pc;
    public AudioClip[] tunes;
    public AudioClip clickSound;
    public AudioSource source;
    public AudioSource clickSource;
    public string itemName = string.Empty;
    public string GUIName = string.Empty;

    public GameObject player;
    public MusicManager mm;
    public bool isOn = true;
    // Use this for initialization
    void Start()
    {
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
        try
        {
            mm = GameObject.Find("MusicManager").GetComponent<MusicManager>();
        }
        catch
        {
           print("no music manager found");
        }
        try
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }
        catch
        {
            print("Can't find player: Radio");
        }
        // The empty catch also covers an empty tunes array, where index 0 does not exist, so Start
        // still reaches the click-clip line below.
        try
        {
            ChoiceRandomTune();
            source.Play();
        }
        catch
        {
           
        }
        clickSource.clip = clickSound;
    }
    void ChoiceRandomTune()
    {
        // The integer Random.Range excludes its upper bound, so with 3 tunes the index is 0, 1 or
        // 2.
        int randomTune = Random.Range(0, tunes.Length);
        source.clip = tunes[randomTune];
    }

    public bool canPressE;

    private void Update()
    {
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() &&    Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
        {
            if (!isOn)
            {
                // Turning on picks a new random tune each time rather than resuming the last one.
                clickSource.Play();
                ChoiceRandomTune();
                source.Play();
                isOn = true;
            }
            else
            {
                if (clickSource.clip != null)
                {
                    clickSource.Play();
                }
                source.Stop();
                isOn = false;
            }
        }
    }

    public void StopMusic()
    {
        if (isOn)
        {
            if (clickSource.clip != null)
            {
                clickSource.Play();
            }
            source.Stop();
            isOn = false;
        }
    }

    private void OnMouseOver()
    {
        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {
            pc.itemText.text = "Use";
            pc.showItem = true;
            canPressE = true;

            
        }
    }

    private void OnMouseExit()
    {
        // The prompt is cleared if it was set or the player is still in range; far away with
        // canPressE false, nothing changes.
        if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }
}
