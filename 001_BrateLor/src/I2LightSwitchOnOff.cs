/*
 * Drives a wall light switch that the player clicks from close by. It swaps two sets of
 * GameObjects: lightsOn is shown when lit and lightsOff when dark, and the reflection probes
 * follow the lit set. It also sets the switch animator and copies the state into the shared
 * GlobalVariables flag roomALightOn. Start finds the player, the global variables and the pickup
 * canvas, then applies the inspector value of isOn without sound. OnMouseOver and OnMouseExit
 * raise and clear canPressE and the "Use" prompt, Update acts on a click only while canPressE is
 * set, and TurnOffLights forces the dark state from other code.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2LightSwitchOnOff : MonoBehaviour
{
    /// <summary>
    /// Found by name in Start; its roomALightOn field is written on every toggle, so other scripts
    /// can read this room's light state from it.
    /// </summary>
    GlobalVariables gv;
    public GameObject[] lightsOn;
    public GameObject[] lightsOff;
    public GameObject[] reflectionProbes;
    public bool isLinkedToOtherLights;
    /// <summary>
    /// Other switches whose isOn field is flipped when this switch is turned off; only entry 0 is
    /// checked for null before the loop walks the whole array.
    /// </summary>
    public GameObject[] linkedLights;
    /// <summary>
    /// The inspector value is the starting state that Start applies; after that it flips on each
    /// accepted click.
    /// </summary>
    public bool isOn = true;
    public PickupUIContoller pc;

    public AudioSource source;
    public AudioClip sound;
    public Animator anim;

    public GameObject player;

    /// <summary>
    /// Set only while the cursor hovers over the switch within 2.1 units, and cleared on mouse
    /// exit; Update needs it before a click counts.
    /// </summary>
    public bool canPressE;

    // Use this for initialization
    void Start()
    {

        player = GameObject.FindGameObjectWithTag("Player");
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();

        // Each GetComponent or Find is tried only for a reference left empty in the inspector, so
        // an inspector assignment always wins.
        if (anim == null)
        {
            try
            {
                anim = gameObject.GetComponent<Animator>();

            }
            catch
            {
                print("no aniamtor on light switch");
            }

        }

        if (source == null)
        {
            try
            {
                source = gameObject.GetComponent<AudioSource>();
                // The clip is assigned only when the source was fetched here; a source assigned in
                // the inspector keeps the clip it already has.
                source.clip = sound;
            }
            catch
            {
                print("no audio source on light switch");
            }
        }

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

        // Only the first entry of each array is checked, so a null further down the array is not
        // reported here.
        if(lightsOff.Length == 0 || lightsOff[0] == null)
        {
            print("no lights off set on light switch");
        }

        if (lightsOn.Length == 0 || lightsOn[0] == null)
        {
            print("no lights off set on light switch");
        }

        if (reflectionProbes == null)
        {
            print("no reflection probe on light switch");
        }


        // Each array has its own try, so a null entry stops only that array's loop at that entry;
        // the remaining arrays are still switched.
        if (isOn != true)
        {
            try
            {
                for (int i = 0; i < lightsOn.Length; i++)
                {

                    lightsOn[i].SetActive(false);

                }
            }
            catch
            {
                print("error turning on lights");
            }

            try
            {
                for (int i = 0; i < lightsOff.Length; i++)
                {

                    lightsOff[i].SetActive(true);

                }
            }
            catch
            {
                print("error turning off lights");
            }

            try
            {
                for (int i = 0; i < reflectionProbes.Length; i++)
                {

                    reflectionProbes[i].SetActive(false);

                }
            }
            catch
            {
                print("error turning off reflection");
            }

            // The animator's LightOn parameter is set true for the dark state and false for the
            // lit state, the same mapping Update uses.
            anim.SetBool("LightOn", true);


        }
        else
        {
            try
            {
                for (int i = 0; i < lightsOn.Length; i++)
                {

                    lightsOn[i].SetActive(true);

                }
            }
            catch
            {
                print("error turning on lights");
            }

            try
            {
                for (int i = 0; i < lightsOff.Length; i++)
                {

                    lightsOff[i].SetActive(false);

                }
            }
            catch
            {
                print("error turning off lights");
            }

            try
            {
                for (int i = 0; i < reflectionProbes.Length; i++)
                {

                    reflectionProbes[i].SetActive(true);

                }
            }
            catch
            {
                print("error turning off reflection");
            }

            anim.SetBool("LightOn", false);

        }



    }

    private void Update()
    {

        // canPressE stays set until the mouse leaves, so the distance check below also limits
        // clicks made after the player moves. For example, a click at 2.5 units still toggles the
        // switch, while one at 3.2 units is ignored.
        if (canPressE && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 3)
            {
                if (isOn == true)
                {

                    //play sound
                    if (sound != null)
                    {
                        // The null check is on sound, but Play plays whatever clip the source
                        // currently holds.
                        source.Play();
                    }
                    else
                    {
                        print("no clip on lightswitch");
                    }

                    //turn off lights
                    try
                    {
                        for (int i = 0; i < lightsOn.Length; i++)
                        {

                            lightsOn[i].SetActive(false);

                        }
                    }
                    catch
                    {
                        print("error turning on lights");
                    }

                    try
                    {
                        for (int i = 0; i < lightsOff.Length; i++)
                        {

                            lightsOff[i].SetActive(true);

                        }
                    }
                    catch
                    {
                        print("error turning off lights");
                    }

                    try
                    {
                        for (int i = 0; i < reflectionProbes.Length; i++)
                        {

                            reflectionProbes[i].SetActive(false);

                        }
                    }
                    catch
                    {
                        print("error turning off reflection");
                    }

                    //rotate switch
                    anim.SetBool("LightOn", true);

                    // Linked switches are flipped only on this turn-off path; turning this switch
                    // back on leaves them as they are.
                    if (isLinkedToOtherLights == true)
                    {
                        if (linkedLights[0] != null)
                        {
                            for (int i = 0; i < linkedLights.Length; i++)
                            {
                                linkedLights[i].GetComponent<LightSwitchOnOff>().isOn = !linkedLights[i].GetComponent<LightSwitchOnOff>().isOn;

                            }
                        }
                        else
                        {
                            print("linked lights activated but none set");
                        }
                    }

                    //set is off
                    isOn = false;

                    // Keeps the shared flag in step with isOn; the lit branch below sets it back
                    // to true.
                    gv.roomALightOn = false;

                }
                else
                {

                    //play sound
                    if (sound != null)
                    {
                        source.Play();
                    }
                    else
                    {
                        print("no clip on lightswitch");
                    }

                    //turn on lights
                    try
                    {
                        for (int i = 0; i < lightsOn.Length; i++)
                        {

                            lightsOn[i].SetActive(true);

                        }
                    }
                    catch
                    {
                        print("error turning on lights");
                    }

                    try
                    {
                        for (int i = 0; i < lightsOff.Length; i++)
                        {

                            lightsOff[i].SetActive(false);

                        }
                    }
                    catch
                    {
                        print("error turning off lights");
                    }

                    try
                    {
                        for (int i = 0; i < reflectionProbes.Length; i++)
                        {

                            reflectionProbes[i].SetActive(true);

                        }
                    }
                    catch
                    {
                        print("error turning off reflection");
                    }


                    //set is on
                    isOn = true;

                    //rotate switch
                    anim.SetBool("LightOn", false);

                    gv.roomALightOn = true;


                }
            }
        }


    }


    private void OnMouseOver()
    {

        // The prompt shows only within 2.1 units and when the pointer is not over a UI element.
        // OnMouseOver runs every frame while hovered, so the prompt appears as soon as the player
        // steps close enough.
        if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {
            if (!EventSystem.current.IsPointerOverGameObject())
            {
                pc.itemText.text = "Use";

                pc.showItem = true;



                canPressE = true;
            }
        }

    }

    private void OnMouseExit()
    {

        // Clears the prompt if this switch raised it, or if the player is near enough that it
        // could have. Beyond 2.1 units with canPressE false, the shared canvas is left alone, so
        // another object's prompt is not wiped.
        if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {
            pc.itemText.text = string.Empty;

            pc.showItem = false;



            canPressE = false;
        }
    }

    /// <summary>
    /// Forces the dark state with sound, like the off branch of Update, but leaves the animator and
    /// linked switches unchanged. If the switch is already off, it sets the same state again and
    /// replays the sound.
    /// </summary>
    public void TurnOffLights()
    {


        //play sound
        if (sound != null)
        {
            source.Play();
        }
        else
        {
            print("no clip on lightswitch");
        }

        //turn off lights
        try
        {
            for (int i = 0; i < lightsOn.Length; i++)
            {

                lightsOn[i].SetActive(false);

            }
        }
        catch
        {
            print("error turning on lights");
        }

        try
        {
            for (int i = 0; i < lightsOff.Length; i++)
            {

                lightsOff[i].SetActive(true);

            }
        }
        catch
        {
            print("error turning off lights");
        }

        try
        {
            for (int i = 0; i < reflectionProbes.Length; i++)
            {

                reflectionProbes[i].SetActive(false);

            }
        }
        catch
        {
            print("error turning off reflection");
        }

        //set is off
        isOn = false;

        gv.roomALightOn = false;


    }



}
