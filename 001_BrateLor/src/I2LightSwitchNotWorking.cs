/*
 * A wall switch that toggles its LightOn animator parameter and plays its sound on Fire1, without
 * any prompt on the pickup canvas. Hovering arms canPressE whatever the distance, and the 2.1 unit
 * range is checked at press time instead.
 */
using UnityEngine;

public class I2LightSwitchNotWorking : MonoBehaviour 
{
    public AudioClip sound;
    public AudioSource source;
    public Animator anim;
    public GameObject player;
    public bool canPressE;

    public bool isOn = true;

	// Use this for initialization
	void Start () 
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
            try
            {
                anim = gameObject.GetComponent<Animator>();
            }
            catch
            {
                print("no aniamtor on light switch");
            }
        }
        // The sound clip is assigned here only when source is fetched from this object; a source
        // set beforehand keeps its own clip.
        if (source == null)
        {
            try
            {
                print("S");
                source = gameObject.GetComponent<AudioSource>();
                source.clip = sound;
            }
            catch
            {
                print("no audio source on light switch");
            }
        }

        // Syncs the animator with the starting isOn, which is true by default, before any press.
        anim.SetBool("LightOn", isOn);

        // The flag is cleared so a press before any hover does nothing.
        canPressE = false;
	}

    void Update()
    {
        if (canPressE == true)
        {
            // All three conditions are checked together, so moving beyond 2.1 units while still
            // hovering blocks the press.
            if (Input.GetButtonDown("Fire1") && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1 && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject())
            {
                if (isOn)
                {
                    // A missing sound only skips the audio; the light state still toggles.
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
                }
                else
                {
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
        catch
        {
        }
    }
    void OnMouseExit()
    {
        // Clears the flag when it is set or the player is within 2.1 units; in any other case it
        // is already false.
        if (canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.1)
        {
            try
            {
                canPressE = false;
            }
            catch
            {
            }
        }
    }
}
