/*
 * Shows a spotlight and sets a GlobalVariables flag the second time the player enters this
 * trigger. Start hides the light. Each OnTriggerEnter from a collider named Player raises count,
 * and at two the code shows the light, plays source, sets complete, sets the flag chosen by this
 * object's ObjectID and hides the object. Load restores the finished state directly: it shows the
 * light and destroys the object, but plays no sound and sets neither complete nor any flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BasementSpotlight : MonoBehaviour {

    /// <summary>
    /// Must be assigned in the Inspector; Start, Load and the trigger path all use it without a
    /// check.
    /// </summary>
    public GameObject basementSpotlight;
    /// <summary>
    /// Counts player entries. For example, the first entry makes it 1 and does nothing, and the
    /// second makes it 2 and fires everything.
    /// </summary>
    public int count = 0;
    /// <summary>
    /// Played only on the trigger path, never by Load.
    /// </summary>
    public AudioSource source;
    /// <summary>
    /// Only set to true on the trigger path. Load leaves it false even though the light is shown.
    /// </summary>
    public bool complete;

    // Use this for initialization
    void Start ()
    {
        // The spotlight starts hidden whatever its state in the scene, and only Load or a second
        // entry shows it again.
        basementSpotlight.SetActive(false);
        
	}

    public void Load()
    {
        // Moves straight to the finished count. Destroy below takes effect at the end of the
        // frame, so the object stays until then.
        count = 2;
        basementSpotlight.SetActive(true);
        Destroy(gameObject);
    }

    public void OnTriggerEnter(Collider col)
    {
        // Matches the entering collider's object name exactly, not its tag. A player object with
        // any other name never counts.
        if (col.name == "Player")
        {
            count++;
            // Uses >= rather than ==, but the object is hidden at the end of this block, so this
            // runs at most once.
            if (count >= 2)
            {
                basementSpotlight.SetActive(true);
                source.Play();
                complete = true;
                // Reads id from an ObjectID on this same object; if that component is absent, this
                // line throws after the light and sound have already started. Each numbered case
                // sets the GlobalVariables field tN with the same number. An id of 0, or one above
                // 51, sets no flag, but the object is still hidden.
                switch (gameObject.GetComponent<ObjectID>().id)
                {
                    case 0:

                        break;

                    case 1: //T1
                        // GlobalVariables is found by name in every case, so a missing object
                        // throws here and the object is never hidden.
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t1 = true;
                        break;

                    case 2: //T2
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t2 = true;
                        break;

                    case 3: //T3
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t3 = true;
                        break;

                    case 4: //T4
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t4 = true;
                        break;

                    case 5: //T5
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t5 = true;
                        break;

                    case 6: //T6
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t6 = true;
                        break;

                    case 7: //T7
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t7 = true;
                        break;

                    case 8: //T8
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t8 = true;
                        break;

                    case 9: //T9
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t9 = true;
                        break;

                    case 10: //T10
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t10 = true;
                        break;

                    case 12: //T12
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t12 = true;
                        break;

                    case 13: //T13
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t13 = true;
                        break;

                    case 14: //T14
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t14 = true;
                        break;

                    case 15: //T15
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t15 = true;
                        break;

                    case 16: //T16
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t16 = true;
                        break;

                    case 17: //T17
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t17 = true;
                        break;

                    case 18: //T18
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t18 = true;
                        break;

                    case 19: //T19
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t19 = true;
                        break;

                    case 20: //T20
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t20 = true;
                        break;

                    case 21: //T21
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t21 = true;
                        break;

                    case 22: //T22
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t22 = true;
                        break;

                    case 23: //T23
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t23 = true;
                        break;

                    case 24: //T24
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t24 = true;
                        break;
                    case 25: //T25
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t25 = true;
                        break;

                    case 26: //T26
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t26 = true;
                        break;

                    case 27: //T27
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t27 = true;
                        break;

                    case 28: //T28
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t28 = true;
                        break;
                    case 29: //T29
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t29 = true;
                        break;

                    case 30: //T30
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t30 = true;
                        break;

                    case 31: //T31
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t31 = true;
                        break;

                    case 32: //T32
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t32 = true;
                        break;

                    case 33: //T33
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t33 = true;
                        break;

                    case 34: //T34
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t34 = true;
                        break;

                    case 35: //T35
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t35 = true;
                        break;

                    case 36: //T36
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t36 = true;
                        break;

                    case 37: //T37
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t37 = true;
                        break;

                    case 38: //T38
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t38 = true;
                        break;

                    case 39: //T39
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t39 = true;
                        break;

                    case 40: //T40
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t40 = true;
                        break;

                    case 41: //T41
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t41 = true;
                        break;

                    case 42: //T42
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t42 = true;
                        break;

                    case 43: //T43
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t43 = true;
                        break;

                    case 44: //T44
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t44 = true;
                        break;

                    case 45: //T45
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t45 = true;
                        break;

                    case 46: //T46
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t46 = true;
                        break;

                    case 47: //T47
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t47 = true;
                        break;

                    case 48: //T48
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t48 = true;
                        break;

                    case 49: //T49
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t49 = true;
                        break;

                    case 50: //T50
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t50 = true;
                        break;

                    case 51: //T51
                        GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t51 = true;
                        break;
                }
                // Runs for every id, matched or not. An inactive object gets no more trigger
                // events, so count never rises past this point.
                gameObject.SetActive(false);
            }
        }
    }

}
