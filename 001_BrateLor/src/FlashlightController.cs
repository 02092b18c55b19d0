/*
 * Runs a flashlight with three exclusive modes, a standard, a UV and a special light, toggled by
 * the F, Q and R keys. Each toggle method plays the click sound and sets all three lights and
 * their flags, so at most one light is on after any key press. Start switches every assigned light
 * off and clears the flags; the toggle methods use all three lights without checking that they are
 * assigned.
 */
using UnityEngine;

public class FlashlightController : MonoBehaviour
{
    public AudioSource source;

    public InventoryController ic;

    public Light standardLight;
    public Light UVLight;
    public Light specialLight;

    public bool standardOn = false;
    public bool UVOn = false;
    public bool specialOn = false;

    public bool wasFlashlightOn = false;

    private void Start()
    {
        try
        {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch
        {
            print("cant find invent controller");
        }


        // GetComponent fills the source only when none was set in the inspector.
        if(source == null)
        {
            source = gameObject.GetComponent<AudioSource>();
            
        }
        else
        {
            print("no audiosource attached on flashlight controller");
        }

        if (standardLight != null)
        {
            standardLight.enabled = false;
        }
        else
        {
            print("no standardLight set on flashlight controller");
        }


        if (UVLight != null)
        {
            UVLight.enabled = false;
        }
        else
        {
            print("no UVLight light set on flashlight controller");
        }

        if(specialLight != null)
        {
            specialLight.enabled = false;
        }
        else
        {
            print("no Special light set on flashlight controller");
        }

        if (standardLight != null)
        {
            standardLight.enabled = false;
        }
        standardOn = false;

        if (UVLight != null)
        {
            UVLight.enabled = false;
        }
        UVOn = false;
    }

    private void Update()
    {
        // Keys are checked in the order F, Q, R, so if several are pressed in one frame, the last
        // toggle decides which light, if any, stays on.
        if(Input.GetKeyDown(KeyCode.F))
        {
            TurnOnOffFlashLight();
        }

        if(Input.GetKeyDown(KeyCode.Q))
        {
            TurnOnOffUVLight();
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            TurnOnOffSpecialLight();
        }
    }

    private void TurnOnOffFlashLight()
    {
        // Turning the standard light off also forces the other two off; turning it on clears UV
        // and special so that only one light is lit.
        if (standardOn == true)
        {
            source.Play();
            specialLight.enabled = false;
            specialOn = false;

            standardLight.enabled = false;
            standardOn = false;

            UVLight.enabled = false;
            UVOn = false;

            
        }
        else
        {
            source.Play();
            specialLight.enabled = false;
            specialOn = false;

            standardLight.enabled = true;
            standardOn = true;

            UVLight.enabled = false;
            UVOn = false;
           
        }
    }

    private void TurnOnOffUVLight()
    {
        // Same pattern as the standard light: a press while UV is on turns every light off, and
        // otherwise UV becomes the only light on.
        if (UVOn == true)
        {
            source.Play();
            specialLight.enabled = false;
            specialOn = false;

            UVLight.enabled = false;
            UVOn = false;

            standardLight.enabled = false;
            standardOn = false;
        }
        else
        {
            source.Play();

            specialLight.enabled = false;
            specialOn = false;

            UVLight.enabled = true;
            UVOn = true;

            standardLight.enabled = false;
            standardOn = false;
        }
    }

    private void TurnOnOffSpecialLight()
    {
        // With special on, R turns all lights off; otherwise it switches from whichever light was
        // on to special alone, so UV on followed by R leaves only special on.
        if (specialOn == true)
        {
            source.Play();

            specialLight.enabled = false;
            specialOn = false;

            UVLight.enabled = false;
            UVOn = false;

            standardLight.enabled = false;
            standardOn = false;

          
        }
        else
        {
            source.Play();
            specialLight.enabled = true;
            specialOn = true;

            UVLight.enabled = false;
            UVOn = false;

            standardLight.enabled = false;
            standardOn = false;
        }
    }
}
