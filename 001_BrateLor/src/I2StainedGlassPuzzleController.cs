/*
 * Holds the state of the stained-glass puzzle: six panes, each with a base object and red, yellow,
 * white and blue versions, of which ChangeColor and StartPuzzle leave exactly one active.
 * StartPuzzle, called by the main switch lever, lights the main indicator and turns every pane
 * red. After that, each other lever calls ChangeColor to step its pane through red, yellow, white
 * and blue and back to red, and then calls TestComplete. Four panes have a ready flag that is true
 * only on one target colour. When cross, robe, heart and star are all ready at once, TestComplete
 * opens the chest and plays the rewards, guarded by doOnce.
 */
using UnityEngine;

public class I2StainedGlassPuzzleController : MonoBehaviour
{
    /// <summary>
    /// Enabled only when the puzzle is solved.
    /// </summary>
    public BoxCollider mapCollider;
    /// <summary>
    /// When the puzzle is solved, TestComplete destroys this object's I2StainedGlassLever and
    /// BoxCollider.
    /// </summary>
    public GameObject stg;
    public RoundChest rc;
    public bool isComplete;
    public GameObject chest;
    public Animator chestAnim;

    /// <summary>
    /// Set by StartPuzzle; the levers skip ChangeColor while it is false.
    /// </summary>
    public bool hasStarted;

    public GameObject mainOff, mainOn,
        heartsBase, heartsRed, heartsYellow, heartsWhite, heartsBlue,
        crossBase, crossRed, crossYellow, crossWhite, crossBlue,
        robeBase, robeRed, robeYellow, robeWhite, robeBlue,
        starBase, starRed, starYellow, starWhite, starBlue,
        modernBase, modernRed, modernYellow, modernWhite, modernBlue,
        owlBase, owlRed, owlYellow, owlWhite, owlBlue;

    /// <summary>
    /// Each flag is true only while its pane shows its target colour: cross yellow, robe red, heart
    /// white, star blue. modernReady and owlReady are never set here, and TestComplete does not
    /// read them.
    /// </summary>
    public bool heartReady, crossReady, robeReady, starReady, modernReady, owlReady;

    /// <summary>
    /// Each count holds its pane's current colour as 1 red, 2 yellow, 3 white or 4 blue; 0 means
    /// the pane still shows its base, before StartPuzzle.
    /// </summary>
    public int heartCount, starCount, robeCount, crossCount, modernCount, owlCount;
    /// <summary>
    /// Set after the rewards run, so a later TestComplete with the same flags does nothing.
    /// </summary>
    public bool doOnce;

    void Start()
    {

    }

    /// <summary>
    /// Advances the pane named by the lever's glassName by one colour; a name that matches no case
    /// changes nothing. Every case hides the base and every colour but the new one, so the pane's
    /// look depends only on its count.
    /// </summary>
    public void ChangeColor(string _glassName)
    {
        switch (_glassName)
        {
            case "Cross":
                crossCount += 1;
                // Wraps to 1, not 0, so the base is never shown again: a count of 4 becomes 5 and
                // then 1, which is red.
                if (crossCount > 4)
                {
                    crossCount = 1;
                }
                if (crossCount == 1)
                {
                    crossBase.SetActive(false);
                    crossRed.SetActive(true);
                    crossYellow.SetActive(false);
                    crossWhite.SetActive(false);
                    crossBlue.SetActive(false);
                    crossReady = false;
                }
                if (crossCount == 2)
                {
                    crossBase.SetActive(false);
                    crossRed.SetActive(false);
                    crossYellow.SetActive(true);
                    crossWhite.SetActive(false);
                    crossBlue.SetActive(false);
                    // Yellow is the cross's target, the only state in which crossReady is true.
                    crossReady = true;
                }
                if (crossCount == 3)
                {
                    crossBase.SetActive(false);
                    crossRed.SetActive(false);
                    crossYellow.SetActive(false);
                    crossWhite.SetActive(true);
                    crossBlue.SetActive(false);
                    crossReady = false;
                }
                if (crossCount == 4)
                {
                    crossBase.SetActive(false);
                    crossRed.SetActive(false);
                    crossYellow.SetActive(false);
                    crossWhite.SetActive(false);
                    crossBlue.SetActive(true);
                    crossReady = false;
                }
                break;

            case "Robe":
                robeCount += 1;
                if (robeCount > 4)
                {
                    robeCount = 1;
                }
                if (robeCount == 1)
                {
                    robeBase.SetActive(false);
                    robeRed.SetActive(true);
                    robeYellow.SetActive(false);
                    robeWhite.SetActive(false);
                    robeBlue.SetActive(false);
                    // The robe's target is red, which StartPuzzle already shows, so the robe
                    // starts ready; one pull clears it, and four pulls in all (2, 3, 4, 1) bring
                    // it back.
                    robeReady = true;
                }
                if (robeCount == 2)
                {
                    robeBase.SetActive(false);
                    robeRed.SetActive(false);
                    robeYellow.SetActive(true);
                    robeWhite.SetActive(false);
                    robeBlue.SetActive(false);
                    robeReady = false;
                }
                if (robeCount == 3)
                {
                    robeBase.SetActive(false);
                    robeRed.SetActive(false);
                    robeYellow.SetActive(false);
                    robeWhite.SetActive(true);
                    robeBlue.SetActive(false);
                    robeReady = false;
                }
                if (robeCount == 4)
                {
                    robeBase.SetActive(false);
                    robeRed.SetActive(false);
                    robeYellow.SetActive(false);
                    robeWhite.SetActive(false);
                    robeBlue.SetActive(true);
                    robeReady = false;
                }
                break;

            case "Heart":
                heartCount += 1;
                if (heartCount > 4)
                {
                    heartCount = 1;
                }
                if (heartCount == 1)
                {
                    heartsBase.SetActive(false);
                    heartsRed.SetActive(true);
                    heartsYellow.SetActive(false);
                    heartsWhite.SetActive(false);
                    heartsBlue.SetActive(false);
                    heartReady = false;
                }
                if (heartCount == 2)
                {
                    heartsBase.SetActive(false);
                    heartsRed.SetActive(false);
                    heartsYellow.SetActive(true);
                    heartsWhite.SetActive(false);
                    heartsBlue.SetActive(false);
                    heartReady = false;
                }
                if (heartCount == 3)
                {
                    heartsBase.SetActive(false);
                    heartsRed.SetActive(false);
                    heartsYellow.SetActive(false);
                    heartsWhite.SetActive(true);
                    heartsBlue.SetActive(false);
                    // The heart's target is white, two pulls after the red that StartPuzzle sets.
                    heartReady = true;
                }
                if (heartCount == 4)
                {
                    heartsBase.SetActive(false);
                    heartsRed.SetActive(false);
                    heartsYellow.SetActive(false);
                    heartsWhite.SetActive(false);
                    heartsBlue.SetActive(true);
                    heartReady = false;
                }
                break;

            case "Star":
                starCount += 1;
                if (starCount > 4)
                {
                    starCount = 1;
                }
                if (starCount == 1)
                {
                    starBase.SetActive(false);
                    starRed.SetActive(true);
                    starYellow.SetActive(false);
                    starWhite.SetActive(false);
                    starBlue.SetActive(false);
                    starReady = false;
                }
                if (starCount == 2)
                {
                    starBase.SetActive(false);
                    starRed.SetActive(false);
                    starYellow.SetActive(true);
                    starWhite.SetActive(false);
                    starBlue.SetActive(false);
                    starReady = false;
                }
                if (starCount == 3)
                {
                    starBase.SetActive(false);
                    starRed.SetActive(false);
                    starYellow.SetActive(false);
                    starWhite.SetActive(true);
                    starBlue.SetActive(false);
                    starReady = false;
                }
                if (starCount == 4)
                {
                    starBase.SetActive(false);
                    starRed.SetActive(false);
                    starYellow.SetActive(false);
                    starWhite.SetActive(false);
                    starBlue.SetActive(true);
                    // The star's target is blue, three pulls after red.
                    starReady = true;
                }
                break;

            // Modern and owl cycle like the others but set no ready flag, so their colour never
            // affects completion.
            case "Modern":
                modernCount += 1;
                if (modernCount > 4)
                {
                    modernCount = 1;
                }
                if (modernCount == 1)
                {
                    modernBase.SetActive(false);
                    modernRed.SetActive(true);
                    modernYellow.SetActive(false);
                    modernWhite.SetActive(false);
                    modernBlue.SetActive(false);
                }
                if (modernCount == 2)
                {
                    modernBase.SetActive(false);
                    modernRed.SetActive(false);
                    modernYellow.SetActive(true);
                    modernWhite.SetActive(false);
                    modernBlue.SetActive(false);
                }
                if (modernCount == 3)
                {
                    modernBase.SetActive(false);
                    modernRed.SetActive(false);
                    modernYellow.SetActive(false);
                    modernWhite.SetActive(true);
                    modernBlue.SetActive(false);
                }
                if (modernCount == 4)
                {
                    modernBase.SetActive(false);
                    modernRed.SetActive(false);
                    modernYellow.SetActive(false);
                    modernWhite.SetActive(false);
                    modernBlue.SetActive(true);
                }
                break;

            case "Owl":
                owlCount += 1;
                if (owlCount > 4)
                {
                    owlCount = 1;
                }
                if (owlCount == 1)
                {
                    owlBase.SetActive(false);
                    owlRed.SetActive(true);
                    owlYellow.SetActive(false);
                    owlWhite.SetActive(false);
                    owlBlue.SetActive(false);
                }
                if (owlCount == 2)
                {
                    owlBase.SetActive(false);
                    owlRed.SetActive(false);
                    owlYellow.SetActive(true);
                    owlWhite.SetActive(false);
                    owlBlue.SetActive(false);
                }
                if (owlCount == 3)
                {
                    owlBase.SetActive(false);
                    owlRed.SetActive(false);
                    owlYellow.SetActive(false);
                    owlWhite.SetActive(true);
                    owlBlue.SetActive(false);
                }
                if (owlCount == 4)
                {
                    owlBase.SetActive(false);
                    owlRed.SetActive(false);
                    owlYellow.SetActive(false);
                    owlWhite.SetActive(false);
                    owlBlue.SetActive(true);
                }
                break;
        }
    }

    /// <summary>
    /// All four flags must be true together, and any pull that moves a pane off its target clears
    /// its flag. Starting from StartPuzzle's all-red state, the shortest solution is 1 cross pull,
    /// 2 heart pulls, 3 star pulls and no robe pulls, six pulls in all.
    /// </summary>
    public void TestComplete()
    {
        if (heartReady)
        {
            if (crossReady)
            {
                if (robeReady)
                {
                    if (starReady)
                    {
                        if (!doOnce)
                        {
                            try
                            {
                                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(14);
                            }
                            catch
                            {
                                print("Cant find unlocked");
                            }
                            isComplete = true;
                            // Destroy takes effect at the end of the frame; this removes the lever
                            // script and collider from stg and the collider and RoundChest script
                            // from chest.
                            Destroy(stg.GetComponent<I2StainedGlassLever>());
                            Destroy(stg.GetComponent<BoxCollider>());
                            Destroy(chest.GetComponent<BoxCollider>());
                            Destroy(chest.GetComponent<RoundChest>());
                            // Each reward step has its own try, so a missing or unassigned
                            // reference only logs and the later steps still run.
                            try
                            {
                                rc.OpenChest();
                            }
                            catch
                            {
                                print("A");
                            }
                            try
                            {
                                mapCollider.enabled = true;
                            }
                            catch
                            {
                                print("B");
                            }
                            try
                            {
                                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
                            }
                            catch
                            {
                                print("cant find triumph sound");
                            }
                            try
                            {
                                GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(46);
                            }
                            catch
                            {
                                print("Cant find music manager");
                            }
                            // Set after every step, whether or not any of them threw.
                            doOnce = true;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Increments each count rather than setting it, so from the starting 0 every pane lands on 1,
    /// red, which matches the objects shown below.
    /// </summary>
    public void StartPuzzle()
    {
        hasStarted = true;
        mainOff.SetActive(false);
        mainOn.SetActive(true);

        crossCount += 1;
        starCount += 1;
        robeCount += 1;
        heartCount += 1;
        modernCount += 1;
        owlCount += 1;

        crossBase.SetActive(false);
        crossRed.SetActive(true);
        crossYellow.SetActive(false);
        crossWhite.SetActive(false);
        crossBlue.SetActive(false);

        starBase.SetActive(false);
        starRed.SetActive(true);
        starYellow.SetActive(false);
        starWhite.SetActive(false);
        starBlue.SetActive(false);

        heartsBase.SetActive(false);
        heartsRed.SetActive(true);
        heartsYellow.SetActive(false);
        heartsWhite.SetActive(false);
        heartsBlue.SetActive(false);

        robeBase.SetActive(false);
        robeRed.SetActive(true);
        robeYellow.SetActive(false);
        robeWhite.SetActive(false);
        robeBlue.SetActive(false);

        owlBase.SetActive(false);
        owlRed.SetActive(true);
        owlYellow.SetActive(false);
        owlWhite.SetActive(false);
        owlBlue.SetActive(false);

        modernBase.SetActive(false);
        modernRed.SetActive(true);
        modernYellow.SetActive(false);
        modernWhite.SetActive(false);
        modernBlue.SetActive(false);

        // Only the robe's target is red, so it alone starts ready; the other three flags start
        // false.
        robeReady = true;
        heartReady = false;
        starReady = false;
        crossReady = false;
    }
}
