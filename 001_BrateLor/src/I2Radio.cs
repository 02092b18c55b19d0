/*
 * Toggles a radio between playing a randomly chosen tune and silence when the player clicks it
 * from close by. Start looks up the prompt canvas, the music manager and the player, then starts a
 * random tune, so the radio begins playing to match isOn's default of true. Hovering within 2.1
 * units shows a "Use" prompt and sets canPressE, which Update needs before it reads a Fire1 press;
 * leaving clears both. StopMusic lets other code silence the radio without any input.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2Radio : MonoBehaviour
{

    public PickupUIContoller pc;
    public string itemName = "";
    public string GUIName = "";
    public AudioClip[] tunes;
    public AudioClip clickSound;
    public AudioSource source;
    public AudioSource clickSource;
    public GameObject player;

    public bool isOn = true;
    public bool canPressE;
    public MusicManager mm;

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

        try
        {
            // An empty tunes array or a missing source throws here, and the empty catch lets Start
            // carry on; the radio is then silent while isOn still reads true.
            ChoiceRandomTune();
            source.Play();
        }
        catch
        {

        }
        // This sits after the try, so the click clip is set even when starting the tune failed.
        clickSource.clip = clickSound;
    }

    void ChoiceRandomTune()
    {
        // Random.Range with int bounds excludes the maximum, so with 3 tunes idx is 0, 1 or 2.
        int idx = Random.Range(0,tunes.Length);
        source.clip = tunes[idx];
    }

    // Update is called once per frame
    void Update()
    {
        if (canPressE)
        {
            if (Input.GetButtonDown("Fire1"))
            {
                // Clicks that land on a UI element are ignored.
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    // The player must be within 2 units here, slightly less than the 2.1 that sets
                    // canPressE, so a click from between 2 and 2.1 units does nothing.
                    if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2f)
                    {
                        if (!isOn)
                        {
                            // start the radio
                            clickSource.Play();
                            // A fresh random tune is picked on every switch-on, and it may be the
                            // same one as before.
                            ChoiceRandomTune();
                            source.Play();
                            isOn = true;
                        }
                        else
                        {
                            // stop radio
                            if (clickSource.clip != null)
                            {
                                clickSource.Play();
                            }
                            source.Stop();
                            isOn = false;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// This only acts while the radio is on, so repeated calls play the click at most once.
    /// </summary>
    public void StopMusic()
    {
        if (isOn)
        {
            // stop radio
            if (clickSource.clip != null)
            {
                clickSource.Play();
            }
            source.Stop();
            isOn = false;
        }
    }

    void OnMouseOver()
    {
        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {
            pc.itemText.text = "Use";
            pc.showItem = true;
            canPressE = true;
        }
    }
    void OnMouseExit()
    {
        if (canPressE)
        {
            pc.itemText.text = "";
            pc.showItem = false;
            canPressE = false;
        }
    }
}
