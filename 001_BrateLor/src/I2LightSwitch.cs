/*
 * A clickable switch that flips two sets of objects: OffLights are active while the light is off,
 * and OnLights while it is on. Hovering arms canPressE. A Fire1 press within 2.1 units, not over
 * UI, then toggles isOn, drives the Animator's LightOn bool, plays the clip and notifies the
 * LightSwtichController. It calls Activate when turning off and DeActivate when turning on. With
 * doExtra set, a linked switch's animator and isOn are mirrored, but its light objects are left
 * alone.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class I2LightSwitch : MonoBehaviour
{
    /// <summary>
    /// Passed to the controller on every toggle. A value of 0 skips the controller call and logs an
    /// error instead.
    /// </summary>
    public int lightValue;
    public bool doExtra;
    public I2LightSwitch otherLightSwitch;
    public bool isOn = true;
    public LightSwtichController lsc;
    public GameObject[] OffLights;
    public GameObject[] OnLights;
    public AudioClip sound;
    public AudioSource source;
    public Animator anim;
    public GameObject player;
    public bool canPressE = false;
    // Use this for initialization
    void Start()
    {
        try
        {
            player = GameObject.FindGameObjectWithTag("Player");
        }
        catch
        {
            print("Can't find player: Radio");
        }

        if (anim == null)
        {
            try { anim = gameObject.GetComponent<Animator>(); }
            catch { print("no aniamtor on light switch"); }
        }

        // The clip is copied into the source only when the source is found here. A source assigned
        // in the Inspector plays whatever clip it already holds.
        if (source == null)
        {
            try
            {
                print("S");
                source = gameObject.GetComponent<AudioSource>();
                source.clip = sound;
            }
            catch { print("no audio source on light switch"); }

        }

        // Syncs the animator and both object sets with the starting isOn before any click. This
        // needs anim to have been assigned or found above.
        anim.SetBool("LightOn", isOn);
        canPressE = false;

        foreach (GameObject i in OffLights)
        {
            i.SetActive(!isOn);
        }
        foreach (GameObject i in OnLights)
        {
            i.SetActive(isOn);
        }
    }



    void Update()
    {
        if (canPressE == true && Input.GetButtonDown("Fire1") && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1 && !EventSystem.current.IsPointerOverGameObject())
        {
            if (isOn) //turn off
            {
                foreach (GameObject i in OffLights)
                {
                    i.SetActive(true);
                }
                foreach (GameObject i in OnLights)
                {
                    i.SetActive(false);
                }

                // This checks only that sound is set; source.Play plays the source's own clip.
                if (sound != null)
                {
                    source.Play();
                }
                else
                {
                    print("no clip on lightswitch");
                }

                anim.SetBool("LightOn", false);

                isOn = false;

                if (lightValue != 0)
                {
                    lsc.Activate(lightValue);
                }
                else
                {
                    print("Error - Light set at 0");
                }

                // Example: with both switches on, clicking this one turns the light off and sets
                // the other's isOn to false. The next click on the other switch then takes the
                // turn-on path and calls DeActivate.
                if (doExtra == true)
                {
                    otherLightSwitch.anim.SetBool("LightOn", false);
                    otherLightSwitch.isOn = false;
                }


            }
            else //turn on
            {
                foreach (GameObject i in OffLights)
                {
                    i.SetActive(false);
                }
                foreach (GameObject i in OnLights)
                {
                    i.SetActive(true);
                }

                if (sound != null)
                {
                    source.Play();
                }
                else
                {
                    print("no clip on lightswitch");
                }

                anim.SetBool("LightOn", true);

                isOn = true;

                if (lightValue != 0)
                {
                    lsc.DeActivate(lightValue);
                }
                else
                {
                    print("Error - Light set at 0");
                }

                if (doExtra == true)
                {
                    otherLightSwitch.anim.SetBool("LightOn", true);
                    otherLightSwitch.isOn = true;
                }

            }


        }
    }

    void OnMouseOver()
    {
        try
        {
            canPressE = true;


        }
        catch { }
    }

    void OnMouseExit()
    {

        // Whichever part of the condition holds, canPressE ends false once the pointer leaves.
        if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {

            try
            {
                canPressE = false;

            }
            catch { }

        }
    }
}
