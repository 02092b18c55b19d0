/*
 * Saves the shape-pillar puzzle state held by the I2SpecialObjectController found in the scene,
 * and loads it back. The state covers the lights-up flag, which triangle, square and octagon
 * objects are shown, each shape's colorValue, three correct flags and a completion flag. Start
 * resets the scene side: pillar lights go to 0, and the shapes and newWall are hidden. Save
 * deletes its keys and rewrites each flag as an explicit 0 or 1. Load, gated on
 * INITIATE_HAS_SAVED_GAME, applies the keys again, and on completion swaps the walls, strips
 * components and forces fixed colours.
 */
using UnityEngine;

public class I2SaveSpecialObjectController : MonoBehaviour
{
    public I2SpecialObjectController soc;

    public GameObject doneTriangle;
    public GameObject doneSquare;
    public GameObject doneOctagon;

    // Use this for initialization
    void Start()
    {
        // Start reassigns soc from a lookup by name, so any value set in the inspector is
        // replaced. If no object has this name, Find returns null and the lines below throw.
        soc = GameObject.Find("Special Object Controller").GetComponent<I2SpecialObjectController>();

        // Start hides the three shapes unconditionally, so the visibility that Load restores lasts
        // only if Load runs after this Start.
        soc.pillar_1_triangle_light.intensity = 0;
        soc.pillar_2_square_light.intensity = 0;
        soc.pillar_3_octagon_light.intensity = 0;

        soc.doneTriangle.SetActive(false);
        soc.doneSquare.SetActive(false);
        soc.doneOctagon.SetActive(false);

        // Both checks only print, and the same text appears whichever wall is missing. newWall is
        // hidden only when it is present.
        if (soc.oldWall == null)
        {
            print("no old wall found on " + gameObject.name);
        }

        if (soc.newWall == null)
        {
            print("no old wall found on " + gameObject.name);
        }
        else
        {
            soc.newWall.SetActive(false);
        }
    }

    public void Save()
    {
        // Every key this method writes is deleted first. The flags below are written as 0 or 1, so
        // after a save only the colour keys can end up absent.
        PlayerPrefs.DeleteKey("INITIATE_SOC_LIGHTS_UP");
        PlayerPrefs.DeleteKey("INITIATE_SOC_DONE_TRIANGLE");
        PlayerPrefs.DeleteKey("INITIATE_SOC_DONE_SQUARE");
        PlayerPrefs.DeleteKey("INITIATE_SOC_DONE_OCTAGON");
        PlayerPrefs.DeleteKey("INITIATE_DONE_TRIANGLE_COLOR_VALUE");
        PlayerPrefs.DeleteKey("INITIATE_DONE_SQUARE_COLOR_VALUE");
        PlayerPrefs.DeleteKey("INITIATE_DONE_OCTAGON_COLOR_VALUE");
        PlayerPrefs.DeleteKey("INITIATE_SOC_1_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_SOC_2_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_SOC_3_CORRECT");
        PlayerPrefs.DeleteKey("INITIATE_SOC_COMPLETE");

        // Each read sits in its own try block. A null soc or a missing object then skips only that
        // key and prints a numbered message, and the rest of the save carries on.
        try
        {
            if (soc.lightsUp)
            {
                PlayerPrefs.SetInt("INITIATE_SOC_LIGHTS_UP", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOC_LIGHTS_UP", 0);
            }
        }
        catch
        {
            print("save special object controller 1");
        }

        try
        {
            // activeInHierarchy is false when the shape or any of its parents is inactive, so a
            // shape under an inactive parent is saved as 0.
            if (soc.doneTriangle.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOC_DONE_TRIANGLE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOC_DONE_TRIANGLE", 0);
            }
        }
        catch
        {
            print("save special object controller 2");
        }

        try
        {
            if (soc.doneSquare.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOC_DONE_SQUARE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOC_DONE_SQUARE", 0);
            }
        }
        catch
        {
            print("save special object controller 3");
        }

        try
        {
            if (soc.doneOctagon.activeInHierarchy)
            {
                PlayerPrefs.SetInt("INITIATE_SOC_DONE_OCTAGON", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOC_DONE_OCTAGON", 0);
            }
        }
        catch
        {
            print("save special object controller 4");
        }

        int i = 0;

        // Colour values are saved only while the puzzle is incomplete. Once it is complete, these
        // keys stay deleted, and Load's completion branch sets the colours itself.
        if (!soc.isComplete)
        {
            try
            {
                i = soc.doneTriangle.GetComponent<I2SpecialObject>().colorValue;
                // Only values 0 to 5 are written, and each case stores i unchanged. Any other
                // value leaves the key deleted, so Load reads 0. For example, a colorValue of 7
                // saves nothing and comes back as 0 with color0.
                switch (i)
                {
                    case 0:
                        PlayerPrefs.SetInt("INITIATE_DONE_TRIANGLE_COLOR_VALUE", i);
                        break;

                    case 1:
                        PlayerPrefs.SetInt("INITIATE_DONE_TRIANGLE_COLOR_VALUE", i);
                        break;

                    case 2:
                        PlayerPrefs.SetInt("INITIATE_DONE_TRIANGLE_COLOR_VALUE", i);
                        break;

                    case 3:
                        PlayerPrefs.SetInt("INITIATE_DONE_TRIANGLE_COLOR_VALUE", i);
                        break;

                    case 4:
                        PlayerPrefs.SetInt("INITIATE_DONE_TRIANGLE_COLOR_VALUE", i);
                        break;

                    case 5:
                        PlayerPrefs.SetInt("INITIATE_DONE_TRIANGLE_COLOR_VALUE", i);
                        break;
                }
            }
            catch
            {
                print("save special object controller 5");
            }

            try
            {
                // Same 0 to 5 filter for the square shape.
                i = soc.doneSquare.GetComponent<I2SpecialObject>().colorValue;
                switch (i)
                {
                    case 0:
                        PlayerPrefs.SetInt("INITIATE_DONE_SQUARE_COLOR_VALUE", i);
                        break;

                    case 1:
                        PlayerPrefs.SetInt("INITIATE_DONE_SQUARE_COLOR_VALUE", i);
                        break;

                    case 2:
                        PlayerPrefs.SetInt("INITIATE_DONE_SQUARE_COLOR_VALUE", i);
                        break;

                    case 3:
                        PlayerPrefs.SetInt("INITIATE_DONE_SQUARE_COLOR_VALUE", i);
                        break;

                    case 4:
                        PlayerPrefs.SetInt("INITIATE_DONE_SQUARE_COLOR_VALUE", i);
                        break;

                    case 5:
                        PlayerPrefs.SetInt("INITIATE_DONE_SQUARE_COLOR_VALUE", i);
                        break;
                }
            }
            catch
            {
                print("save special object controller 6");
            }

            try
            {
                // Same 0 to 5 filter for the octagon shape.
                i = soc.doneOctagon.GetComponent<I2SpecialObject>().colorValue;
                switch (i)
                {
                    case 0:
                        PlayerPrefs.SetInt("INITIATE_DONE_OCTAGON_COLOR_VALUE", i);
                        break;

                    case 1:
                        PlayerPrefs.SetInt("INITIATE_DONE_OCTAGON_COLOR_VALUE", i);
                        break;

                    case 2:
                        PlayerPrefs.SetInt("INITIATE_DONE_OCTAGON_COLOR_VALUE", i);
                        break;

                    case 3:
                        PlayerPrefs.SetInt("INITIATE_DONE_OCTAGON_COLOR_VALUE", i);
                        break;

                    case 4:
                        PlayerPrefs.SetInt("INITIATE_DONE_OCTAGON_COLOR_VALUE", i);
                        break;

                    case 5:
                        PlayerPrefs.SetInt("INITIATE_DONE_OCTAGON_COLOR_VALUE", i);
                        break;
                }
            }
            catch
            {
                print("save special object controller 7");
            }
        }

        bool b = false;

        try
        {
            // The three correct flags and isComplete are plain field reads on soc. Each is still
            // wrapped, so a null soc skips it with a message.
            b = soc.specialObject1Correct;
            if (b)
            {
                PlayerPrefs.SetInt("INITIATE_SOC_1_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOC_1_CORRECT", 0);
            }
        }
        catch
        {
            print("save special object controller 8");
        }

        try
        {
            b = soc.specialObject2Correct;
            if (b)
            {
                PlayerPrefs.SetInt("INITIATE_SOC_2_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOC_2_CORRECT", 0);
            }
        }
        catch
        {
            print("save special object controller 9");
        }

        try
        {
            b = soc.specialObject3Correct;
            if (b)
            {
                PlayerPrefs.SetInt("INITIATE_SOC_3_CORRECT", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOC_3_CORRECT", 0);
            }
        }
        catch
        {
            print("save special object controller 10");
        }

        try
        {
            b = soc.isComplete;
            if (b)
            {
                PlayerPrefs.SetInt("INITIATE_SOC_COMPLETE", 1);
            }
            else
            {
                PlayerPrefs.SetInt("INITIATE_SOC_COMPLETE", 0);
            }
        }
        catch
        {
            print("save special object controller 11");
        }
    }

    public void Load()
    {
        // A missing INITIATE_HAS_SAVED_GAME key reads as 0, so nothing is applied without a save.
        // Every other key is read with GetInt's default of 0, so an absent key takes the false or
        // hidden branch.
        if (PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME") == 1)
        {
            int i = 0;

            // The lights-up flag is assigned in both directions, so a load can turn lightsUp off
            // in the running game.
            i = PlayerPrefs.GetInt("INITIATE_SOC_LIGHTS_UP");

            if (i == 1)
            {
                soc.lightsUp = true;
            }
            else
            {
                soc.lightsUp = false;
            }

            // A shape becomes visible only when its key is exactly 1; any other stored number
            // hides it.
            i = PlayerPrefs.GetInt("INITIATE_SOC_DONE_TRIANGLE");

            if (i == 1)
            {
                soc.doneTriangle.SetActive(true);
            }
            else
            {
                soc.doneTriangle.SetActive(false);
            }

            i = PlayerPrefs.GetInt("INITIATE_SOC_DONE_SQUARE");

            if (i == 1)
            {
                soc.doneSquare.SetActive(true);
            }
            else
            {
                soc.doneSquare.SetActive(false);
            }

            i = PlayerPrefs.GetInt("INITIATE_SOC_DONE_OCTAGON");

            if (i == 1)
            {
                soc.doneOctagon.SetActive(true);
            }
            else
            {
                soc.doneOctagon.SetActive(false);
            }

            // The switch maps a stored 0 to 5 onto the matching color0 to color5 on the shape's
            // light and sets intensity to 2.15 each time. A value outside 0 to 5 matches no case
            // and leaves the light unchanged. A missing key reads as 0 and applies color0.
            i = PlayerPrefs.GetInt("INITIATE_DONE_TRIANGLE_COLOR_VALUE");
            switch (i)
            {
                case 0:
                    soc.doneTriangle.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.color = soc.doneTriangle.GetComponent<I2SpecialObject>().color0;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 1:
                    soc.doneTriangle.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.color = soc.doneTriangle.GetComponent<I2SpecialObject>().color1;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 2:
                    soc.doneTriangle.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.color = soc.doneTriangle.GetComponent<I2SpecialObject>().color2;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 3:
                    soc.doneTriangle.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.color = soc.doneTriangle.GetComponent<I2SpecialObject>().color3;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 4:
                    soc.doneTriangle.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.color = soc.doneTriangle.GetComponent<I2SpecialObject>().color4;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 5:
                    soc.doneTriangle.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.color = soc.doneTriangle.GetComponent<I2SpecialObject>().color5;
                    soc.doneTriangle.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;
            }

            // Same colour mapping for the square shape, with the same 2.15 intensity.
            i = PlayerPrefs.GetInt("INITIATE_DONE_SQUARE_COLOR_VALUE");
            switch (i)
            {
                case 0:
                    soc.doneSquare.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.color = soc.doneSquare.GetComponent<I2SpecialObject>().color0;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 1:
                    soc.doneSquare.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.color = soc.doneSquare.GetComponent<I2SpecialObject>().color1;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 2:
                    soc.doneSquare.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.color = soc.doneSquare.GetComponent<I2SpecialObject>().color2;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 3:
                    soc.doneSquare.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.color = soc.doneSquare.GetComponent<I2SpecialObject>().color3;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 4:
                    soc.doneSquare.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.color = soc.doneSquare.GetComponent<I2SpecialObject>().color4;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 5:
                    soc.doneSquare.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.color = soc.doneSquare.GetComponent<I2SpecialObject>().color5;
                    soc.doneSquare.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;
            }

            // Same colour mapping for the octagon shape, with the same 2.15 intensity.
            i = PlayerPrefs.GetInt("INITIATE_DONE_OCTAGON_COLOR_VALUE");
            switch (i)
            {
                case 0:
                    soc.doneOctagon.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.color = soc.doneOctagon.GetComponent<I2SpecialObject>().color0;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 1:
                    soc.doneOctagon.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.color = soc.doneOctagon.GetComponent<I2SpecialObject>().color1;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 2:
                    soc.doneOctagon.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.color = soc.doneOctagon.GetComponent<I2SpecialObject>().color2;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 3:
                    soc.doneOctagon.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.color = soc.doneOctagon.GetComponent<I2SpecialObject>().color3;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 4:
                    soc.doneOctagon.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.color = soc.doneOctagon.GetComponent<I2SpecialObject>().color4;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;

                case 5:
                    soc.doneOctagon.GetComponent<I2SpecialObject>().colorValue = i;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.color = soc.doneOctagon.GetComponent<I2SpecialObject>().color5;
                    soc.doneOctagon.GetComponent<I2SpecialObject>().l.intensity = 2.15f;
                    break;
            }

            // The correct flags are assigned both ways. A load can therefore clear a flag that is
            // true in the running game, unlike the room loader, which only sets flags to true.
            i = PlayerPrefs.GetInt("INITIATE_SOC_1_CORRECT");
            if (i == 1)
            {
                soc.specialObject1Correct = true;
            }
            else
            {
                soc.specialObject1Correct = false;
            }

            i = PlayerPrefs.GetInt("INITIATE_SOC_2_CORRECT");
            if (i == 1)
            {
                soc.specialObject2Correct = true;
            }
            else
            {
                soc.specialObject2Correct = false;
            }

            i = PlayerPrefs.GetInt("INITIATE_SOC_3_CORRECT");
            if (i == 1)
            {
                soc.specialObject3Correct = true;
            }
            else
            {
                soc.specialObject3Correct = false;
            }

            i = PlayerPrefs.GetInt("INITIATE_SOC_COMPLETE");
            if (i == 1)
            {
                soc.isComplete = true;

                // On completion the new wall replaces the old one. The cabinet doors lose their
                // LeftCabinetDoor or RightCabinetDoor component and their Animator, and each shape
                // loses its I2SpecialObject.
                soc.oldWall.SetActive(false);
                soc.newWall.SetActive(true);
                Destroy(soc.leftDoor.GetComponent<LeftCabinetDoor>());
                Destroy(soc.leftDoor.GetComponent<Animator>());
                Destroy(soc.rightDoor.GetComponent<RightCabinetDoor>());
                Destroy(soc.rightDoor.GetComponent<Animator>());
                // Destroy is deferred until the end of the frame, so the GetComponent calls just
                // below still find these I2SpecialObject components and set them before they are
                // removed.
                Destroy(soc.doneTriangle.GetComponent<I2SpecialObject>());
                Destroy(soc.doneSquare.GetComponent<I2SpecialObject>());
                Destroy(soc.doneOctagon.GetComponent<I2SpecialObject>());
                // Completion forces fixed colours: triangle to 3, square to 1, octagon to 5. This
                // overrides what the switches above applied. After a complete save the colour keys
                // are absent, so each switch first applied color0 and these lines replace it.
                // Intensity stays at the 2.15 that case 0 set.
                soc.doneTriangle.GetComponent<I2SpecialObject>().colorValue = 3;
                soc.doneTriangle.GetComponent<I2SpecialObject>().l.color = soc.doneTriangle.GetComponent<I2SpecialObject>().color3;
                soc.doneSquare.GetComponent<I2SpecialObject>().colorValue = 1;
                soc.doneSquare.GetComponent<I2SpecialObject>().l.color = soc.doneSquare.GetComponent<I2SpecialObject>().color1;
                soc.doneOctagon.GetComponent<I2SpecialObject>().colorValue = 5;
                soc.doneOctagon.GetComponent<I2SpecialObject>().l.color = soc.doneOctagon.GetComponent<I2SpecialObject>().color5;
            }
            else
            {
                // Only the flag is reset here. The walls, door components and shape components are
                // left as they are.
                soc.isComplete = false;
            }
        }
    }
}
