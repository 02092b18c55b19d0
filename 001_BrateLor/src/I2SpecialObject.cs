/*
 * One clickable piece of a light-colour puzzle: each accepted Fire1 press advances colorValue,
 * stores it on GlobalVariables for the object named Done Triangle, Done Square or Done Octagon,
 * and tells the I2SpecialObjectController whether this piece now matches correctColor. FixedUpdate
 * then fades the light toward the chosen colour and, once waitTimer runs out, ends the fade and
 * asks the controller to check all pieces again. Hovering within 2 units shows a Glowing Object
 * label and arms the press.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class I2SpecialObject : MonoBehaviour
{
    public PickupUIContoller pc;
    public string GUIName = "";
    private GlobalVariables gv;
    public I2SpecialObjectController soc;
    public Light l;
    public AudioSource source;
    public AudioClip clip;
    /// <summary>
    /// Counts down during a fade; it is reset to defaultWaitTimer when the fade ends.
    /// </summary>
    float waitTimer;
    public float defaultWaitTimer;

    /// <summary>
    /// Index 0 to 5 selecting one of color0 to color5; after the first press it only cycles 1 to 5.
    /// </summary>
    public int colorValue;
    public int correctColor;
    public Color color0;
    public Color color1;
    public Color color2;
    public Color color3;
    public Color color4;
    public Color color5;
    public bool changeColor;
    public GameObject player;
    public bool canPressE;
    // Use this for initialization
    void Start()
    {
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        if (pc == null)
        {
            // Find returns null when the canvas is missing and the chained GetComponent throws, so
            // the catch only logs and pc stays null.
            try { pc = GameObject.Find("Pickup Canvas").GetComponent<PickupUIContoller>(); } catch { print("cant find global variables"); }
        }

        if (soc == null)
        {
            try { soc = GameObject.Find("Special Object Controller").GetComponent<I2SpecialObjectController>(); } catch { print("special object controller not found on " + gameObject.name); }
        }
        waitTimer = defaultWaitTimer;
        player = GameObject.FindGameObjectWithTag("Player");
        if (l == null)
        {
            print("no light set for " + gameObject.name);
        }

        try
        {
            source.clip = clip;
        }
        catch
        {
            print("cant assigned audio clip on " + gameObject.name);
        }

        // Unless the saved-game flag is 1, the light starts at colorValue 4 with color4; with the
        // flag set, colorValue and the light keep their current values.
        int hasSavedGame = PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME");
        if (hasSavedGame != 1)
        {
            int rand = 4;
            if (rand == 0)
            {
                colorValue = 0;
                l.color = color0;
            }
            if (rand == 1)
            {
                colorValue = 1;
                l.color = color1;
            }
            if (rand == 2)
            {
                colorValue = 2;
                l.color = color2;
            }
            if (rand == 3)
            {
                colorValue = 3;
                l.color = color3;
            }
            if (rand == 4)
            {
                colorValue = 4;
                l.color = color4;
            }
            if (rand == 5)
            {
                colorValue = 5;
                l.color = color5;
            }
        }
    }

    private void Update()
    {
        // A press is accepted only when hovering armed canPressE, the pointer is not over UI and
        // the player is still within 2 units.
        if (canPressE && Input.GetButtonDown("Fire1"))
        {
            if (!EventSystem.current.IsPointerOverGameObject())
            {
                if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
                {
                    // changeColor stays true for the length of a fade, so presses during it do
                    // nothing.
                    if (!changeColor)
                    {
                        // Stop before Play restarts the clip from its beginning on repeated
                        // presses.
                        source.Stop();
                        source.Play();
                        colorValue++;
                        // Wraps past 5 to 1, not 0: e.g. 4 → 5 → 1 → 2.
                        if (colorValue > 5)
                        {
                            colorValue = 1;
                        }

                        // The exact object name picks which GlobalVariables slot and which
                        // controller flag this piece writes; any other name updates neither but
                        // still fades.
                        if (gameObject.transform.name == "Done Triangle")
                        {
                            gv.specialObject1ColorValue = colorValue;
                            if (colorValue == correctColor)
                            {
                                soc.specialObject1Correct = true;
                                // TestAllCorrect runs on a match here and again after the fade; a
                                // miss only clears this piece's flag.
                                soc.TestAllCorrect();
                            }
                            else
                            {
                                soc.specialObject1Correct = false;
                            }
                        }
                        if (gameObject.transform.name == "Done Square")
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
                        if (gameObject.transform.name == "Done Octagon")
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
            }
        }
    }

    void FixedUpdate()
    {
        if (changeColor)
        {
            if (colorValue == 0)
            {
                // Lerp with t = 2 × fixedDeltaTime moves the light a fixed share of the remaining
                // gap each step, e.g. 4% at a 0.02 s step, so it eases toward the target without
                // landing on it exactly.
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
            // After defaultWaitTimer seconds of fixed steps the fade stops wherever it has
            // reached, and the controller checks all pieces again.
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
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            if (Vector3.Distance(gameObject.transform.position, player.transform.position) < 2)
            {
                pc.itemText.text = "Glowing Object";
                pc.showItem = true;
                canPressE = true;
            }
        }
    }
    private void OnMouseExit()
    {
        if (!EventSystem.current.IsPointerOverGameObject())
        {
            // Clears the label when armed or when the player is within 2.5 units, so leaving from
            // just outside the 2-unit range still clears it.
            if (canPressE || Vector3.Distance(gameObject.transform.position, player.transform.position) < 2.5)
            {
                pc.itemText.text = "";
                pc.showItem = false;
                canPressE = false;
            }
        }
    }
}
