/*
 * Handles placing the three special objects onto three empty pillars. PlaceObject reads which
 * pillar the inventory reports as clicked and which object is being placed. It then calls the
 * matching place method, closes the inventory popup and turns off that pillar's collider. Each
 * place method plays the placement sound, takes the object out of the inventory, shows it on the
 * pillar and sets or clears that object's flag. The flag ends true only for the triangle on pillar
 * 1, the square on pillar 2 and the pentagon on pillar 3. TestAllPlaced calls
 * I2SpecialObjectController.Begin once all three flags are true, and Activate reopens a pillar.
 */
using UnityEngine;

public class I2SpecialObjectPlacementController : MonoBehaviour
{
    InventoryController ic;
    MusicManager mm;
    public AudioSource source;
    public AudioClip placementSound;

    public bool allObjectsPlaced;
    public GameObject pillar_1_triangle, pillar_1_square, pillar_1_pentagon;
    public GameObject pillar_2_triangle, pillar_2_square, pillar_2_pentagon;
    public GameObject pillar_3_triangle, pillar_3_square, pillar_3_pentagon;
    /// <summary>
    /// The flags are keyed by object, not by pillar: flag 1 tracks the triangle, flag 2 the square
    /// and flag 3 the pentagon.
    /// </summary>
    public bool specialObject1Correct, specialObject2Correct, specialObject3Correct;
    /// <summary>
    /// There is one collider per pillar; PlaceObject turns it off once something is placed there,
    /// and Activate turns it back on.
    /// </summary>
    public BoxCollider pillar1BC, pillar2BC, pillar3BC;
    public I2SpecialObjectController soc;

    void Start()
    {
        source = gameObject.GetComponent<AudioSource>();
        // The placement clip is assigned once here, so every later source.Play in the place
        // methods plays it.
        source.clip = placementSound;
        try
        {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch
        {
            print("cant find invent controller on " + gameObject.name);
        }

        // A controller assigned in the Inspector is kept; the name lookup is only a fallback.
        if (soc == null)
        {
            try
            {
                soc = GameObject.Find("Special Object Controller").GetComponent<I2SpecialObjectController>();
            }
            catch
            {
                print("no special object controller fround on" + gameObject.name);
            }
        }
    }

    public void TestAllPlaced()
    {
        // All three flags must be true at the same time; any place method that clears a flag keeps
        // this from firing.
        if (specialObject1Correct)
        {
            if (specialObject2Correct)
            {
                if (specialObject3Correct)
                {
                    allObjectsPlaced = true;
                    // The three correctly placed shapes are hidden just before Begin shows the
                    // controller's doneTriangle, doneSquare and doneOctagon objects.
                    pillar_1_triangle.SetActive(false);
                    pillar_2_square.SetActive(false);
                    pillar_3_pentagon.SetActive(false);
                    soc.Begin();
                }
            }
        }
    }

    public void PlaceObject(string objectPlacingDown)
    {
        // The pillar blocks are separate ifs, but whatWorldObjectClicked can equal only one name,
        // so at most one block runs; the same holds for the object names inside each block.
        if (ic.whatWorldObjectClicked == "Empty Pillar 1")
        {
            if (objectPlacingDown != null)
            {
                // An object name that matches none of the three places nothing, leaves the popup
                // open and keeps the pillar's collider on.
                if (objectPlacingDown == "Special Object 1")
                {
                    Pillar1TrianglePlace();
                    ic.InventoryPopupClose();
                    pillar1BC.enabled = false;
                }
                if (objectPlacingDown == "Special Object 2")
                {
                    Pillar1SquarePlace();
                    ic.InventoryPopupClose();
                    pillar1BC.enabled = false;
                }
                if (objectPlacingDown == "Special Object 3")
                {
                    Pillar1PentagonPlace();
                    ic.InventoryPopupClose();
                    pillar1BC.enabled = false;
                }
            }
        }

        if (ic.whatWorldObjectClicked == "Empty Pillar 2")
        {
            if (objectPlacingDown != null)
            {
                if (objectPlacingDown == "Special Object 1")
                {
                    Pillar2TrianglePlace();
                    ic.InventoryPopupClose();
                    pillar2BC.enabled = false;
                }
                if (objectPlacingDown == "Special Object 2")
                {
                    Pillar2SquarePlace();
                    ic.InventoryPopupClose();
                    pillar2BC.enabled = false;
                }
                if (objectPlacingDown == "Special Object 3")
                {
                    Pillar2PentagonPlace();
                    ic.InventoryPopupClose();
                    pillar2BC.enabled = false;
                }
            }
        }

        if (ic.whatWorldObjectClicked == "Empty Pillar 3")
        {
            if (objectPlacingDown != null)
            {
                if (objectPlacingDown == "Special Object 1")
                {
                    Pillar3TrianglePlace();
                    ic.InventoryPopupClose();
                    pillar3BC.enabled = false;
                }
                if (objectPlacingDown == "Special Object 2")
                {
                    Pillar3SquarePlace();
                    ic.InventoryPopupClose();
                    pillar3BC.enabled = false;
                }
                if (objectPlacingDown == "Special Object 3")
                {
                    Pillar3PentagonPlace();
                    ic.InventoryPopupClose();
                    pillar3BC.enabled = false;
                }
            }
        }
    }

    #region
    /// <summary>
    /// This is the only triangle placement that sets flag 1; the pillar 2 and pillar 3 variants
    /// clear it.
    /// </summary>
    public void Pillar1TrianglePlace()
    {
        source.Play();
        ic.hasSpecialObject1 = false;
        pillar_1_triangle.SetActive(true);
        specialObject1Correct = true;
        TestAllPlaced();
    }

    public void Pillar2TrianglePlace()
    {
        source.Play();
        ic.hasSpecialObject1 = false;
        pillar_2_triangle.SetActive(true);
        // Placing the triangle here clears flag 1, even if an earlier placement on pillar 1 had
        // set it.
        specialObject1Correct = false;
        TestAllPlaced();
    }

    public void Pillar3TrianglePlace()
    {
        source.Play();
        ic.hasSpecialObject1 = false;
        pillar_3_triangle.SetActive(true);
        specialObject1Correct = false;
        TestAllPlaced();
    }

    public void Pillar1SquarePlace()
    {
        source.Play();
        ic.hasSpecialObject2 = false;
        pillar_1_square.SetActive(true);
        specialObject2Correct = false;
        TestAllPlaced();
    }

    public void Pillar2SquarePlace()
    {
        source.Play();
        ic.hasSpecialObject2 = false;
        pillar_2_square.SetActive(true);
        // The square counts as correct only on pillar 2.
        specialObject2Correct = true;
        TestAllPlaced();
    }

    public void Pillar3SquarePlace()
    {
        source.Play();
        ic.hasSpecialObject2 = false;
        pillar_3_square.SetActive(true);
        specialObject2Correct = false;
        TestAllPlaced();
    }

    public void Pillar1PentagonPlace()
    {
        source.Play();
        ic.hasSpecialObject3 = false;
        pillar_1_pentagon.SetActive(true);
        specialObject3Correct = false;
        TestAllPlaced();
    }

    public void Pillar2PentagonPlace()
    {
        source.Play();
        ic.hasSpecialObject3 = false;
        pillar_2_pentagon.SetActive(true);
        specialObject3Correct = false;
        TestAllPlaced();
    }

    public void Pillar3PentagonPlace()
    {
        source.Play();
        ic.hasSpecialObject3 = false;
        pillar_3_pentagon.SetActive(true);
        // The pentagon counts as correct only on pillar 3.
        specialObject3Correct = true;
        TestAllPlaced();
    }

    /// <summary>
    /// Reopens a pillar by name: it re-enables that pillar's collider and clears the flag with the
    /// pillar's number, so "Pillar 2" clears the square's flag whatever object stood there. These
    /// names are "Pillar N", not the "Empty Pillar N" names that PlaceObject matches.
    /// </summary>
    public void Activate(string _name)
    {
        if (_name == "Pillar 1")
        {
            pillar1BC.enabled = true;
            specialObject1Correct = false;
        }

        if (_name == "Pillar 2")
        {
            pillar2BC.enabled = true;
            specialObject2Correct = false;
        }

        if (_name == "Pillar 3")
        {
            pillar3BC.enabled = true;
            specialObject3Correct = false;
        }
        #endregion
    }
}
