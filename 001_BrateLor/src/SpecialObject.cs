/*
 * Runs one piece of a three-light colour puzzle. Clicking the object from nearby steps its light
 * through a set of colours, stores the value in GlobalVariables and tells the
 * SpecialObjectController whether it now matches correctColor. The object's name ("Done Triangle",
 * "Done Square" or "Done Octagon") decides which controller flag and which stored value are
 * updated. After a click, FixedUpdate eases the light toward the chosen colour for
 * defaultWaitTimer seconds and blocks further clicks until then. OnMouseOver and OnMouseExit show
 * the hover label and arm the click.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class SpecialObject : MonoBehaviour
{
    public PickupUIContoller pc;
    private GlobalVariables gv;
    public string GUIName = "";
    public SpecialObjectController soc;
    public Light l;

    public AudioSource source;
    public AudioClip clip;
    public int colorValue = 0;
    public int correctColor = 0;
    public bool changeColor = false;
    public GameObject player;
    public bool canPressE = false;
    public Color color0, color1, color2, color3, color4, color5;
    /// <summary>
    /// Counts down the colour blend after a click. It is reset to defaultWaitTimer when the blend
    /// ends, so each click gets a full blend.
    /// </summary>
    private float waitTimer = 0;
    public float defaultWaitTimer;
    // Start is called before the first frame update
    void Start()
    {
        // Needs an object named GlobalVariables in the scene. The pc and soc lookups below are
        // attempted only when no inspector value is set.
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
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
        if (soc == null)
        {
            try
            {
                soc = GameObject.Find("Special Object Controller").GetComponent<SpecialObjectController>();
            }
            catch
            {
                print("special object controller not found on " + this.gameObject.name);
            }
        }

        // Without this, waitTimer would start at 0 and the first blend would end after a single
        // fixed step.
        waitTimer = defaultWaitTimer;
        player = GameObject.FindGameObjectWithTag("Player");
        if (l == null)
        {
            print("no light set for " + this.gameObject.name);
        }
        // If source is unassigned, this assignment throws NullReferenceException, which is caught
        // and logged.
        try
        {
            source.clip = clip;
        }
        catch
        {
            print("cant assigned audio clip on " + this.gameObject.name);
        }

        
        // GetInt returns 0 when the key is missing, so a fresh game takes the branch below. A
        // stored 1 skips it and leaves colorValue and the light untouched.
        int inited = PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME");
         if (inited != 1)
         {
            // rng is fixed at 4, so only the colour-4 branch runs: colorValue becomes 4 and the
            // light shows color4 at once.
            int rng = 4;
            if (rng == 0)
            {
                colorValue = 0;
                l.color = color0;
            }
            if (rng == 1)
            {
                colorValue = 1;
                l.color = color1;
            }
            if (rng == 2)
            {
                colorValue = 2;
                l.color = color2;
            }
            if (rng == 3)
            {
                colorValue = 3;
                l.color = color3;
            }
            if (rng == 4)
            {
                colorValue = 4;
                l.color = color4;
            }
            if (rng == 5)
            {
                colorValue = 5;
                l.color = color5;
            }
        }
         

    }

    // Update is called once per frame
    void Update()
    {
        // A click counts only while armed by OnMouseOver, not over UI, within 2 units of the
        // player, and not during a blend.
        if (canPressE && Input.GetButtonDown("Fire1") && EventSystem.current.IsPointerOverGameObject() == false && Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2 && changeColor == false)
        {
            // Stop then Play restarts the clip from the beginning even if it is still sounding.
            source.Stop();
            source.Play();
            colorValue += 1;
            // The wrap goes to 1, not 0. From 5, the next click gives 6, which becomes 1, so
            // colour 0 appears only if colorValue starts at 0.
            if(colorValue > 5)
            {
                colorValue = 1;
            }
            if(this.gameObject.transform.name == "Done Triangle")
            {
                gv.specialObject1ColorValue = colorValue;
                if (colorValue == correctColor)
                {
                    soc.specialObject1Correct = true;
                    // Only a match calls TestAllCorrect here; a mismatch just clears the flag.
                    // FixedUpdate calls TestAllCorrect again when the blend finishes.
                    soc.TestAllCorrect();
                }
                else
                {
                    soc.specialObject1Correct = false;
                }
            }
            if (this.gameObject.transform.name == "Done Square")
            {
                gv.specialObject2ColorValue = colorValue;
                if (colorValue == correctColor)
                {
                    soc.specialObject2Correct = true;
                    soc.TestAllCorrect();
                }
                else
                {
                    soc.specialObject2Correct = false;
                }
            }
            if (this.gameObject.transform.name == "Done Octagon")
            {
                gv.specialObject3ColorValue = colorValue;
                if (colorValue == correctColor)
                {
                    soc.specialObject3Correct = true;
                    soc.TestAllCorrect();
                }
                else
                {
                    soc.specialObject3Correct = false;
                }
            }
            changeColor = true;
        }
    }

    private void FixedUpdate()
    {
        if (changeColor)
        {
            if (colorValue == 0)
            {
                // Each step moves the light 2·fixedDeltaTime of the remaining way. At a 0.02 s
                // step that is 4% per step, so the light approaches the target colour but does not
                // land exactly on it.
                l.color = Color.Lerp(l.color, color0, 2 * Time.fixedDeltaTime);
            }
            if (colorValue == 1)
            {
                l.color = Color.Lerp(l.color, color1, 2 * Time.fixedDeltaTime);
            }
            if (colorValue == 2)
            {
                l.color = Color.Lerp(l.color, color2, 2 * Time.fixedDeltaTime);
            }
            if (colorValue == 3)
            {
                l.color = Color.Lerp(l.color, color3, 2 * Time.fixedDeltaTime);
            }
            if (colorValue == 4)
            {
                l.color = Color.Lerp(l.color, color4, 2 * Time.fixedDeltaTime);
            }
            if (colorValue == 5)
            {
                l.color = Color.Lerp(l.color, color5, 2 * Time.fixedDeltaTime);
            }
                if (waitTimer <= 0)
            {
                changeColor = false;
                waitTimer = defaultWaitTimer;
                soc.TestAllCorrect();
            }
            else
            {
                waitTimer -= Time.fixedDeltaTime;
            }
        }
    }

    private void OnMouseOver()
    {
        if (EventSystem.current.IsPointerOverGameObject() == false)
        {
            if (Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2)
            {
                pc.itemText.text = "Glowing Object";
                pc.showItem = true;
                canPressE = true;
            }
        }
    }

    private void OnMouseExit()
    {
        if (EventSystem.current.IsPointerOverGameObject() == false)
        {
            // Disarms if already armed or within 2.5 units, so leaving the object from just
            // outside the 2-unit arm range still clears the label shown earlier.
            if (canPressE || Vector3.Distance(this.gameObject.transform.position, player.transform.position) < 2.5)
            {
                pc.itemText.text = "";
                pc.showItem = false;
                canPressE = false;
            }
        }
    }

}
