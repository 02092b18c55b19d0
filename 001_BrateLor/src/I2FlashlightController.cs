/*
 * Switches among three flashlight beams with the F, Q and R keys. Each key toggles its own beam
 * only when the inventory controller reports the matching item. Every toggle turns the other two
 * beams off, so at most one is lit at a time, and the booleans mirror each light's enabled state.
 * A click sound plays on every accepted toggle, whether the beam goes on or off.
 */
using UnityEngine;

public class I2FlashlightController : MonoBehaviour {
    public AudioSource source;
    public InventoryController ic;
    public Light standardLight;
    public Light UVLight;
    public Light specialLight;
    public bool standardOn;
    public bool UVOn;
    public bool specialOn;
    public bool wasFlashlightOn;

    // Use this for initialization
    void Start () {
        // Found by name at each start, replacing any value assigned beforehand.
        try {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        } catch {
            print("cant find invent controller");
        }

        if (source == null)
        {
            source = this.gameObject.GetComponent<AudioSource>();
        }

        if (source == null)
        {
            print("no audiosource attached on flashlight controller");
        }

        // Each beam starts dark; a missing one is reported by name.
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

        if (specialLight != null)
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

    void Update()
    {
        // Each key is checked on its own, so pressing two in one frame runs both toggles in order,
        // and the later one decides which beam stays lit.
        if (Input.GetKeyDown(KeyCode.F))
        {
            TurnOnOffFlashLight();
        }

        if (Input.GetKeyDown(KeyCode.Q))
        {
            TurnOnOffUVLight();
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            TurnOnOffSpecialLight();
        }
    }

    // turn on and off standard light
    private void TurnOnOffFlashLight()
    {
        if (ic.hasFlashlight)
        {
            // Both branches switch the UV and special beams off; they differ only in whether the
            // standard beam ends on or off.
            if (standardOn)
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
    }

    private void TurnOnOffUVLight()
    {
        // Needs the lens cap item; pressing Q while the standard beam is lit swaps straight to UV.
        if (ic.hasLenseCap)
        {
            if (UVOn)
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
    }

    private void TurnOnOffSpecialLight()
    {
        // check for lense
        if (ic.hasSpecialLenseCap)
        {
            if (specialOn)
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
}
