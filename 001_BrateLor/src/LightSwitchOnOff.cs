using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LightSwitchOnOff : MonoBehaviour {

    private GlobalVariables gv;
    public PickupUIContoller pc;
    public AudioSource source;
    public AudioClip sound;
    public Animator anim;
    public GameObject[] lightsOn; //The gameobjects/Lights that turn on when off.
    public GameObject[] lightsOff; //The game objects/Lights that turn off when on.
    public GameObject[] reflectionProbes; //Reflection probes to optimise shadows when lights on or off.
    public bool isLinkedToOtherLights = false; //Determines whether the lights are linked to others, thus being able to make a chain of switches. 
    public GameObject[] linkedLights;
    public GameObject player;
    public bool canPressE;

    public bool isOn = true; //Determines whether the switch should be on at the start of the level, default is on.

    void Start () {
        player = GameObject.FindGameObjectWithTag("Player");
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        if(anim == null) //Finds animator on lights on/off, unless set.
        {
            try
            {
                anim = this.gameObject.GetComponent<Animator>();
            }
            catch
            {
                print("no aniamtor on light switch");
            }
        }
        if (source == null) //find audio source on the light switch, unless set, and sets clip.
        {
            try
            {
                source = this.gameObject.GetComponent<AudioSource>();
                source.clip = sound;
            }
            catch
            {
                print("no audio source on light switch");
            }
        }
        if (pc == null) //finds pickup UI canvas.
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

        if (lightsOff.Length == 0 || lightsOff[0] == null) //error checking
        {
            print("no lights off set on light switch"); //Might be normal, depends on light switch
        }
        if(lightsOn.Length == 0 || lightsOn[0] == null) //error checking
        {
            print("no lights off set on light switch"); //Might be normal, depends on light switch
        }
        if (reflectionProbes == null) //error checking
        {
            print("no reflection probe on light switch"); //Might be normal, depends on light switch
        }

        if (isOn == false) //sets the correct lights active depending on their state.
        {
            try
            {
                foreach (GameObject lightOn in lightsOn)
                {
                    lightOn.SetActive(false);
                }
            }
            catch
            {
                print("error turning on lights"); //Might be normal, depends on light switch
            }
            try
            {
                foreach (GameObject lightOff in lightsOff)
                {
                    lightOff.SetActive(true);
                }
            }
            catch
            {
                print("error turning off lights");//Might be normal, depends on light switch
            }

            try
            {
                foreach (GameObject reflect in reflectionProbes)
                {
                    reflect.SetActive(false);
                }
            }
            catch
            {
                print("error turning off reflection"); //Might be normal, depends on light switch
            }
            anim.SetBool("LightOn", true);
        }
        else
        {
            try //Vice versa
            {
                foreach (GameObject lightOn in lightsOn)
                {
                    lightOn.SetActive(true);
                }
            }
            catch
            {
                print("error turning on lights"); //Might be normal, depends on light switch
            }
            try
            {
               foreach (GameObject lightOff in lightsOff)
               {
                  lightOff.SetActive(false);
               }
            }
            catch
            {
                print("error turning off lights"); //Might be normal, depends on light switch
            }
            try 
            {
                foreach (GameObject reflect in reflectionProbes)
                {
                    reflect.SetActive(true);
                }
            }
            catch
            {
                print("error turning off reflection"); //Might be normal, depends on light switch
            }
            anim.SetBool("LightOn", false);
        }
    }

    void Update() //if 'Fire1' pressed turns lights on and off via the LightSwitchOnOff.
    {
        if(canPressE == true && Input.GetButtonDown("Fire1") && !EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 3)
        {
            if(isOn == true)
            {
                if (sound != null)
                {
                    source.Play();
                }
                else
                {
                    print("no clip on lightswitch");
                }
                try
                {
                    foreach (GameObject lightOn in lightsOn)
                    {
                        lightOn.SetActive(false);
                    }
                }
                catch
                {
                    print("error turning on lights"); //Might be normal, depends on light switch
                }
                try
                {
                    foreach (GameObject lightOff in lightsOff)
                    {
                        lightOff.SetActive(true);
                    }
                }
                catch
                {
                    print("error turning off lights"); //Might be normal, depends on light switch
                }

                try
                {
                    foreach (GameObject reflect in reflectionProbes)
                    {
                        reflect.SetActive(false);
                    }
                }
                catch
                {
                    print("error turning off reflection"); //Might be normal, depends on light switch
                }
                anim.SetBool("LightOn", true);

                //if this light is set to be linked to others, these are turned off using the Light Switch On/Off script.
                if(isLinkedToOtherLights == true)
                {
                    if (linkedLights[0] != null)
                    {
                      foreach (GameObject lights in linkedLights)
                      {
                        lights.GetComponent<LightSwitchOnOff>().isOn = !lights.GetComponent<LightSwitchOnOff>().isOn;
                      }
                    }
                    else
                    {
                       print("linked lights activated but none set");
                    }
                }
                isOn = false;
                gv.roomALightOn = false;
            }
            else //Vice versa
            {
                if (sound != null)
                {
                    source.Play();
                }
                else
                {
                    print("no clip on lightswitch");
                }
                
                try
                {
                    foreach (GameObject lightOn in lightsOn)
                    {
                        lightOn.SetActive(true);
                    }
                }
                catch
                {
                    print("error turning on lights"); //Might be normal, depends on light switch
                }
                try
                {
                    foreach (GameObject lightOff in lightsOff)
                    {
                        lightOff.SetActive(false);
                    }
                }
                catch
                {
                    print("error turning off lights"); //Might be normal, depends on light switch
                }

                try
                {
                    foreach (GameObject reflect in reflectionProbes)
                    {
                        reflect.SetActive(true);
                    }
                }
                catch
                {
                    print("error turning off reflection"); //Might be normal, depends on light switch
                }
                anim.SetBool("LightOn", false);

                isOn = true;
                gv.roomALightOn = true;
            }
        }
    }

    void OnMouseOver() //Can press 'e'
    {
        if (!EventSystem.current.IsPointerOverGameObject() && Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {
            //UI pop up
            pc.itemText.text = "Use";
            pc.showItem = true;
            canPressE = true;
        }
    }
    void OnMouseExit() //Can't press 'e; 
    {
        if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.1)
        {
            //UI pop up 
            pc.itemText.text = string.Empty;
            pc.showItem = false;
            canPressE = false;
        }
    }

    public void TurnOffLights() //turning off the lights 
    {
        if (sound != null)
        {
            source.Play();
        }
        else
        {
            print("no clip on lightswitch");
        }
        try
        {
            foreach (GameObject lightOn in lightsOn)
            {
                lightOn.SetActive(false);
            }
        }
        catch
        {
            print("error turning on lights"); //Might be normal, depends on light switch
        }
        try
        {
            foreach (GameObject lightOff in lightsOff)
            {
                lightOff.SetActive(true);
            }
        }
        catch
        {
            print("error turning off lights"); //Might be normal, depends on light switch
        }

        try
        {
            foreach (GameObject reflect in reflectionProbes)
            {
                reflect.SetActive(false);
            }
        }
        catch
        {
            print("error turning off reflection"); //Might be normal, depends on light switch
        }
        isOn = false;
        gv.roomALightOn = false;
    }
}
