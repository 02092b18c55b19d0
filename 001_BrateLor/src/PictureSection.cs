/*
 * One clickable section of the picture puzzle. While the puzzle isn't complete, a click within 2.5
 * units, with the cursor over the section and not over UI, toggles isOn, plays the sound, recolors
 * the material and refreshes dynamic GI. It then reports value to the controller through Activate
 * or Deactivate and calls TestComplete.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class PictureSection : MonoBehaviour {

    public PicturePuzzleController rpc;

    public AudioSource sound;

    public GameObject player;

    public Color onColor;
    public Color offColor;

    public bool canPressE;

    /// <summary>
    /// Section number 1 to 36 as understood by PicturePuzzleController; other values are ignored
    /// there.
    /// </summary>
    public int value;

    public bool isOn;

    public float waitTime = 0.6f;

    // Use this for initialization
    void Start ()
    {       
        // Starts showing onColor while isOn keeps its field value, so with the default false the
        // first click keeps the color and calls Activate.
        this.gameObject.GetComponent<Renderer>().material.color = onColor;
        // Refreshes realtime GI so the lighting follows the new material color.
        DynamicGI.UpdateMaterials(this.gameObject.GetComponent<Renderer>());
        DynamicGI.UpdateEnvironment();  
    }
	
	// Update is called once per frame
	void Update ()
    {
        if (!rpc.isComplete)
        {
            if (canPressE && Input.GetButtonDown("Fire1"))
            {
                if (!EventSystem.current.IsPointerOverGameObject())
                {
                    if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
                    {
                        if (!isOn)
                        {
                            sound.Play();

                            isOn = true;
                            this.gameObject.GetComponent<Renderer>().material.color = onColor;
                            DynamicGI.UpdateMaterials(this.gameObject.GetComponent<Renderer>());
                            DynamicGI.UpdateEnvironment();

                            rpc.Activate(value);
                            // Tested after each change, so the click that sets the last flag
                            // triggers completion.
                            rpc.TestComplete();
                        }
                        else
                        {
                            sound.Play();

                            isOn = false;
                            this.gameObject.GetComponent<Renderer>().material.color = offColor;
                            DynamicGI.UpdateMaterials(this.gameObject.GetComponent<Renderer>());
                            DynamicGI.UpdateEnvironment();

                            rpc.Deactivate(value);
                            rpc.TestComplete();
                        }
                    }
                }
            }
        }
    }

    void OnMouseOver()
    {

        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
            {
                canPressE = true;

               
            }            
        }       
    }

    void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
            {
                canPressE = false;                
            }            
        }       
    }
}
