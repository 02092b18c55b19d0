/*
 * Runs a puzzle with six candle holders in two phases: first candles are placed, then they are
 * lit. PlaceCandle is the entry point. It reads which world object the InventoryController reports
 * as clicked. It then sends a carried candle's name to one of thirty-six placement methods, or
 * sends a click on a correctly seated candle to a lighting method. Placement methods change which
 * candle model a holder shows, clear that candle from the inventory flags and update per-candle
 * correct flags; most then call TestAllPlaced, which starts a cutscene once all six match.
 * Lighting methods set per-holder lit flags, and when all six are set TestAllLitAndComplete
 * unlocks and opens the cabinet doors, while Activate returns a holder to its empty state.
 */
using UnityEngine;

/// <summary>
/// Most references are wired in the inspector. The pickup, open-close, camera and inventory
/// references are looked up by name in Awake and Start instead.
/// </summary>
public class I2CandlePuzzleController : MonoBehaviour
{
    /// <summary>
    /// Replaced in Start by a lookup of the object named CutsceneCamerasController, so a value
    /// assigned in the inspector does not survive past Start when that object exists.
    /// </summary>
    public I2CustceneCameraController ccc;
    /// <summary>
    /// TestAllLitAndComplete reads whether this object is active in the hierarchy. If it is hidden,
    /// that method activates it around the door update and then hides it again.
    /// </summary>
    public GameObject livingRoom;
    public bool wasLivingRoomOn=false;
    /// <summary>
    /// DoCabinetDoors fetches a KitchenCabinetLeft and an Animator from this object without
    /// checking the results. Both components must be present.
    /// </summary>
    public GameObject leftDoor;
    /// <summary>
    /// Needs a KitchenCabinetRight and an Animator with a DoorOpen bool parameter, for the same
    /// reason as leftDoor.
    /// </summary>
    public GameObject rightDoor;

    /// <summary>
    /// Any values assigned in the inspector are overwritten in Awake. Awake finds the six
    /// seated-candle objects by name and takes these components from them. They start disabled, and
    /// TestAllPlaced enables all six once every candle is correct.
    /// </summary>
    public InventoryOpenClose redOpenClose;
    public InventoryOpenClose greenOpenClose;
    public InventoryOpenClose orangeOpenClose;
    public InventoryOpenClose purpleOpenClose;
    public InventoryOpenClose blueOpenClose;
    public InventoryOpenClose torquoiseOpenClose;
    /// <summary>
    /// These components sit on the same six objects as the InventoryOpenClose fields above. Awake
    /// enables them, and TestAllPlaced destroys them when the placement phase succeeds.
    /// </summary>
    public I2PickupItem redPickupItem;
    public I2PickupItem greenPickupItem;
    public I2PickupItem orangePickupItem;
    public I2PickupItem purplePickupItem;
    public I2PickupItem bluePickupItem;
    public I2PickupItem torquoisePickupItem;
    /// <summary>
    /// Private and not serialized, so it stays null unless Start finds the InventoryController.
    /// PlaceCandle reads its whatWorldObjectClicked, and every placement method clears one of its
    /// hasCandle flags.
    /// </summary>
    private InventoryController ic;

    /// <summary>
    /// The placement methods load placeSound into a holder's AudioSource, and the lighting methods
    /// load igniteSound. Both reuse the same source per holder, so the Play that follows always
    /// starts whichever clip was assigned last.
    /// </summary>
    public AudioClip placeSound;
    public AudioClip igniteSound;

    /// <summary>
    /// Only TestAllLitAndComplete sets this, once all six lit flags are true. Nothing in this class
    /// clears it.
    /// </summary>
    public bool isComplete;

    //Candle stick 1
    public GameObject redOn;
    /// <summary>
    /// Each holder has seven visuals: one model for each of the six candles seated on it, plus the
    /// Missing placeholder shown while the holder is empty. Names follow the pattern candle On
    /// holder, so redOnRed is the only correct model for this holder. LightRedCandle swaps redOnRed
    /// for redOn, the lit model declared just above.
    /// </summary>
    public GameObject redOnRed;
    public GameObject greenOnRed;
    public GameObject orangeOnRed;
    public GameObject purpleOnRed;
    public GameObject blueOnRed;
    public GameObject torquoiseOnRed;
    public GameObject redMissing;
    /// <summary>
    /// Plays placeSound when any candle is put on this holder and igniteSound when its candle is
    /// lit.
    /// </summary>
    public AudioSource redSource;

    //Candle stick 2
    public GameObject greenOn;
    /// <summary>
    /// Same layout as the first holder. Only greenOnGreen counts as correct here, and
    /// LightGreenCandle replaces it with greenOn.
    /// </summary>
    public GameObject redOnGreen;
    public GameObject greenOnGreen;
    public GameObject orangeOnGreen;
    public GameObject purpleOnGreen;
    public GameObject blueOnGreen;
    public GameObject torquoiseOnGreen;
    public GameObject greenMissing;
    public AudioSource greenSource;

    //Candle stick 3
    public GameObject orangeOn;
    /// <summary>
    /// Third holder, with the same seven visuals and source. orangeOnOrange is the model that gets
    /// lit.
    /// </summary>
    public GameObject redOnOrange;
    public GameObject greenOnOrange;
    public GameObject orangeOnOrange;
    public GameObject purpleOnOrange;
    public GameObject blueOnOrange;
    public GameObject torquoiseOnOrange;
    public GameObject orangeMissing;
    public AudioSource orangeSource;

    //Candle stick 4
    public GameObject purpleOn;
    /// <summary>
    /// Fourth holder. The purple placement methods and LightPurpleCandle drive these objects.
    /// </summary>
    public GameObject redOnPurple;
    public GameObject greenOnPurple;
    public GameObject orangeOnPurple;
    public GameObject purpleOnPurple;
    public GameObject blueOnPurple;
    public GameObject torquoiseOnPurple;
    public GameObject purpleMissing;
    public AudioSource purpleSource;

    //Candle stick 5
    public GameObject blueOn;
    /// <summary>
    /// Fifth holder. blueOnBlue is its correct model, and blueOn is its lit model.
    /// </summary>
    public GameObject redOnBlue;
    public GameObject greenOnBlue;
    public GameObject orangeOnBlue;
    public GameObject purpleOnBlue;
    public GameObject blueOnBlue;
    public GameObject torquoiseOnBlue;
    public GameObject blueMissing;
    public AudioSource blueSource;
    //Candle stick 6
    public GameObject torquoiseOn;
    /// <summary>
    /// Sixth holder. torquoiseOnTorquoise is the only model here that sets a correct flag true, and
    /// LightTorquoiseCandle swaps it for torquoiseOn.
    /// </summary>
    public GameObject redOnTorquoise;
    public GameObject greenOnTorquoise;
    public GameObject orangeOnTorquoise;
    public GameObject purpleOnTorquoise;
    public GameObject blueOnTorquoise;
    public GameObject torquoiseOnTorquoise;
    public GameObject torquoiseMissing;
    public AudioSource torquoiseSource;

    /// <summary>
    /// These flags track candles, not holders. A candle's flag becomes true only when it is placed
    /// on the holder of its own colour, and false when it is placed on any other holder. Activate
    /// clears the flag matching the holder it empties. TestAllPlaced needs all six to be true.
    /// </summary>
    public bool redCandleCorrectPlaced = false;
    public bool greenCandleCorrectPlaced = false;
    public bool orangeCandleCorrectPlaced = false;
    public bool purpleCandleCorrectPlaced = false;
    public bool blueCandleCorrectPlaced = false;
    public bool torquoiseCandleCorrectPlaced = false;

    /// <summary>
    /// Each Light method sets one of these, and nothing here clears them. TestAllLitAndComplete
    /// acts only when all six are true.
    /// </summary>
    public bool redLitAndComplete = false;
    public bool greenLitAndComplete = false;
    public bool orangeLitAndComplete = false;
    public bool purpleLitAndComplete = false;
    public bool blueLitAndComplete = false;
    public bool torquoiseLitAndComplete = false;

    /// <summary>
    /// GameObject.Find returns only active objects, so each seated-candle object must be active
    /// when Awake runs. Otherwise GetComponent is called on a null result and throws. Every object
    /// leaves Awake with its pickup enabled and its InventoryOpenClose disabled, which is the state
    /// the placement phase expects.
    /// </summary>
    private void Awake()
    {
        redPickupItem = GameObject.Find("Red On Red").GetComponent<I2PickupItem>();
        redPickupItem.enabled = true;
        greenPickupItem = GameObject.Find("Green On Green").GetComponent<I2PickupItem>();
        greenPickupItem.enabled = true;
        orangePickupItem = GameObject.Find("Orange On Orange").GetComponent<I2PickupItem>();
        orangePickupItem.enabled = true;
        purplePickupItem = GameObject.Find("Purple On Purple").GetComponent<I2PickupItem>();
        purplePickupItem.enabled = true;
        bluePickupItem = GameObject.Find("Blue On Blue").GetComponent<I2PickupItem>();
        bluePickupItem.enabled = true;
        torquoisePickupItem = GameObject.Find("Torquoise On Torquoise").GetComponent<I2PickupItem>();
        torquoisePickupItem.enabled = true;
        // A second Find on the same six names. Each InventoryOpenClose field therefore points at a
        // component on the same object as the matching I2PickupItem field.
        redOpenClose = GameObject.Find("Red On Red").GetComponent<InventoryOpenClose>();
        redOpenClose.enabled = false;
        greenOpenClose = GameObject.Find("Green On Green").GetComponent<InventoryOpenClose>();
        greenOpenClose.enabled = false;
        orangeOpenClose = GameObject.Find("Orange On Orange").GetComponent<InventoryOpenClose>();
        orangeOpenClose.enabled = false;
        purpleOpenClose = GameObject.Find("Purple On Purple").GetComponent<InventoryOpenClose>();
        purpleOpenClose.enabled = false;
        blueOpenClose = GameObject.Find("Blue On Blue").GetComponent<InventoryOpenClose>();
        blueOpenClose.enabled = false;
        torquoiseOpenClose = GameObject.Find("Torquoise On Torquoise").GetComponent<InventoryOpenClose>();
        torquoiseOpenClose.enabled = false;
    }

    void Start()
    {
        // This lookup has no guard. If the camera controller object is missing, the exception ends
        // Start here, and the inventory lookup below never runs.
        ccc = GameObject.Find("CutsceneCamerasController").GetComponent<I2CustceneCameraController>();

        // A missing InventoryController only prints a message and leaves ic null. PlaceCandle and
        // every placement method read ic, so they need this lookup to have succeeded.
        try
        {
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch
        {
            print("cant find invent controller on " + gameObject.name);
        }
    }

    /// <summary>
    /// Called after most placements. It does nothing until all six correct flags are true. Then, in
    /// order, it tries the achievement unlock, switches each seated candle to its
    /// InventoryOpenClose, tries the success sound and starts the candle cutscene.
    /// </summary>
    public void TestAllPlaced()
    {
        if (redCandleCorrectPlaced && greenCandleCorrectPlaced && orangeCandleCorrectPlaced && purpleCandleCorrectPlaced && blueCandleCorrectPlaced && torquoiseCandleCorrectPlaced)
        {
            // Wrapped so that a missing Unlocker object, or one without an AchievementUnlocker,
            // prints a message instead of stopping the component switch and the cutscene below.
            try
            {
                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(10);
            }
            catch
            {
                print("Cant find unlocked");
            }

            // Enabling InventoryOpenClose and destroying I2PickupItem on each seated candle moves
            // the puzzle into the lighting phase. These are the objects whose names the lighting
            // checks at the end of PlaceCandle compare against. Destroy removes each component at
            // the end of the current frame.
            redOpenClose.enabled = true;
            Destroy(redPickupItem);
            greenOpenClose.enabled = true;
            Destroy(greenPickupItem);
            orangeOpenClose.enabled = true;
            Destroy(orangePickupItem);
            purpleOpenClose.enabled = true;
            Destroy(purplePickupItem);
            blueOpenClose.enabled = true;
            Destroy(bluePickupItem);
            torquoiseOpenClose.enabled = true;
            Destroy(torquoisePickupItem);

            // Guarded like the unlock above, so a missing Triumph object or AudioSource does not
            // prevent StartCutscene.
            try
            {
                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
            }
            catch
            {
                print("error playing triumph sound in " + gameObject.name);
            }

            StartCutscene();
        }
    }

    /// <summary>
    /// Passes the fixed name Candle Cutscene to the camera controller. ccc must have been found in
    /// Start, or this call throws.
    /// </summary>
    public void StartCutscene()
    {
        ccc.PlayCameraCutscene("Candle Cutscene");
    }

    /// <summary>
    /// objectPlacingDown is the carried item's name, matched against six candle names, and
    /// ic.whatWorldObjectClicked selects the holder. The blocks are separate ifs, not else-ifs, and
    /// each one reads whatWorldObjectClicked again. The null check on objectPlacingDown guards only
    /// the six placement blocks. The lighting checks at the end ignore it.
    /// </summary>
    public void PlaceCandle(string objectPlacingDown)
    {
        //------------------------------------------Red Candlestick----------------------------------
        if(ic.whatWorldObjectClicked == "Red Candlestick Missing" && objectPlacingDown != null)
        {
            // Worked case: carrying the green candle and clicking the empty red holder gives "Red
            // Candlestick Missing" and "Green Candle". GreenCandlePlaceOnRed shows greenOnRed,
            // clears ic.hasCandle2 and sets greenCandleCorrectPlaced false. Then the popup closes,
            // redMissing is hidden and t76 is set. An item name matching no case changes nothing
            // and leaves the popup open.
            switch(objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnRed();
                    // The placement method runs before the popup closes. So TestAllPlaced, and any
                    // cutscene it starts, runs while the popup is still open.
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    // The GlobalVariables flag depends only on the candle, never the holder: red
                    // sets t75, green t76, orange t77, purple t78, blue t79 and torquoise t80, in
                    // all six holder blocks. The object is found on every use, so a missing
                    // GlobalVariables throws here after the candle has already been placed.
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;
                    break;
                case "Green Candle":
                    GreenCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;
                    break;
                case "Orange Candle":
                    OrangeCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;
                    break;
                case "Purple Candle":
                    PurpleCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;
                    break;
                case "Blue Candle":
                    BlueCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;
                    break;
                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;
                    break;
            }
        }

        //------------------------------------------Green Candlestick----------------------------------
        if (ic.whatWorldObjectClicked == "Green Candlestick Missing" && objectPlacingDown != null)
        {
            // Same steps as the red block, using the green holder's methods, placeholder and
            // source. Only the Green Candle case can set a correct flag true here.
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;
                    break;
                case "Green Candle":
                    GreenCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;
                    break;
                case "Orange Candle":
                    OrangeCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;
                    break;
                case "Purple Candle":
                    PurpleCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;
                    break;
                case "Blue Candle":
                    BlueCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;
                    break;
                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;
                    break;
            }
        }

        //------------------------------------------Orange Candlestick----------------------------------
        if (ic.whatWorldObjectClicked == "Orange Candlestick Missing" && objectPlacingDown != null)
        {
            // Orange holder. A candle of another colour still shows its model and sets its
            // GlobalVariables flag, but it leaves that candle's correct flag false.
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;
                    break;
                case "Green Candle":
                    GreenCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;
                    break;
                case "Orange Candle":
                    OrangeCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;
                    break;
                case "Purple Candle":
                    PurpleCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;
                    break;
                case "Blue Candle":
                    BlueCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;
                    break;
                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;
                    break;
            }
        }

        //------------------------------------------Purple Candlestick----------------------------------
        if (ic.whatWorldObjectClicked == "Purple Candlestick Missing" && objectPlacingDown != null)
        {
            // Purple holder. The case order and the t75 to t80 mapping match the blocks above.
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;
                    break;
                case "Green Candle":
                    GreenCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;
                    break;
                case "Orange Candle":
                    OrangeCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;
                    break;
                case "Purple Candle":
                    PurpleCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;
                    break;
                case "Blue Candle":
                    BlueCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;
                    break;
                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;
                    break;
            }
        }
        //------------------------------------------Blue Candlestick----------------------------------
        if (ic.whatWorldObjectClicked == "Blue Candlestick Missing" && objectPlacingDown != null)
        {
            // Blue holder. BlueCandlePlaceOnBlue is the only branch that can bring the correct
            // count closer to six.
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;
                    break;
                case "Green Candle":
                    GreenCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;
                    break;
                case "Orange Candle":
                    OrangeCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;
                    break;
                case "Purple Candle":
                    PurpleCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;
                    break;
                case "Blue Candle":
                    BlueCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;
                    break;
                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;
                    break;
            }
        }
        //------------------------------------------Torquoise Candlestick----------------------------------
        if (ic.whatWorldObjectClicked == "Torquoise Candlestick Missing" && objectPlacingDown != null)
        {
            // Torquoise holder, the last placement block. Control then falls through to the
            // lighting checks below.
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;
                    break;
                case "Green Candle":
                    GreenCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;
                    break;
                case "Orange Candle":
                    OrangeCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;
                    break;
                case "Purple Candle":
                    PurpleCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;
                    break;
                case "Blue Candle":
                    BlueCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;
                    break;
                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;
                    break;
            }
        }

        // Lighting branches. The compared names are those of the seated correct-candle objects
        // found in Awake, whose InventoryOpenClose TestAllPlaced enables. objectPlacingDown is not
        // read here, so any item, or none, reaches these calls once that object is clicked.
        if(ic.whatWorldObjectClicked == "Red On Red")
        {
            LightRedCandle();
            ic.InventoryPopupClose();
        }
        if (ic.whatWorldObjectClicked == "Green On Green")
        {
            LightGreenCandle();
            ic.InventoryPopupClose();
        }
        if (ic.whatWorldObjectClicked == "Orange On Orange")
        {
            LightOrangeCandle();
            ic.InventoryPopupClose();
        }
        if (ic.whatWorldObjectClicked == "Purple On Purple")
        {
            LightPurpleCandle();
            ic.InventoryPopupClose();
        }
        if (ic.whatWorldObjectClicked == "Blue On Blue")
        {
            LightBlueCandle();
            ic.InventoryPopupClose();
        }
        if (ic.whatWorldObjectClicked == "Torquoise On Torquoise")
        {
            LightTorquoiseCandle();
            ic.InventoryPopupClose();
        }
    }
    /// <summary>
    /// All thirty-six placement methods share this shape. Each plays placeSound on the holder's
    /// source and clears the candle's hasCandle flag: red 1, green 2, orange 3, purple 4, blue 5,
    /// torquoise 6. It shows only this candle's model, hides the placeholder and sets the candle's
    /// correct flag. Only the six same-colour methods set that flag true, and this is one of them.
    /// </summary>
    public void RedCandlePlaceOnRed()
    {
        redSource.clip = placeSound;
        redSource.Play();
        ic.hasCandle1 = false;
        // Setting all six models explicitly leaves exactly one active, whatever the holder showed
        // before.
        redOnRed.SetActive(true);
        greenOnRed.SetActive(false);
        orangeOnRed.SetActive(false);
        purpleOnRed.SetActive(false);
        blueOnRed.SetActive(false);
        torquoiseOnRed.SetActive(false);
        redMissing.SetActive(false);
        // The only place redCandleCorrectPlaced becomes true. The five other red placements and
        // Activate set it false.
        redCandleCorrectPlaced = true;
        TestAllPlaced();
    }
    /// <summary>
    /// A wrong candle clears its own correct flag, not the holder's. Placing green here sets
    /// greenCandleCorrectPlaced false and leaves redCandleCorrectPlaced unchanged.
    /// </summary>
    public void GreenCandlePlaceOnRed()
    {
        redSource.clip = placeSound;
        redSource.Play();
        ic.hasCandle2 = false;
        redOnRed.SetActive(false);
        greenOnRed.SetActive(true);
        orangeOnRed.SetActive(false);
        purpleOnRed.SetActive(false);
        blueOnRed.SetActive(false);
        torquoiseOnRed.SetActive(false);
        redMissing.SetActive(false);
        greenCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void OrangeCandlePlaceOnRed()
    {
        redSource.clip = placeSound;
        redSource.Play();
        ic.hasCandle3 = false;
        redOnRed.SetActive(false);
        greenOnRed.SetActive(false);
        orangeOnRed.SetActive(true);
        purpleOnRed.SetActive(false);
        blueOnRed.SetActive(false);
        torquoiseOnRed.SetActive(false);
        redMissing.SetActive(false);
        orangeCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void PurpleCandlePlaceOnRed()
    {
        redSource.clip = placeSound;
        redSource.Play();
        ic.hasCandle4 = false;
        redOnRed.SetActive(false);
        greenOnRed.SetActive(false);
        orangeOnRed.SetActive(false);
        purpleOnRed.SetActive(true);
        blueOnRed.SetActive(false);
        torquoiseOnRed.SetActive(false);
        redMissing.SetActive(false);
        purpleCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void BlueCandlePlaceOnRed()
    {
        redSource.clip = placeSound;
        redSource.Play();
        ic.hasCandle5 = false;
        redOnRed.SetActive(false);
        greenOnRed.SetActive(false);
        orangeOnRed.SetActive(false);
        purpleOnRed.SetActive(false);
        blueOnRed.SetActive(true);
        torquoiseOnRed.SetActive(false);
        redMissing.SetActive(false);
        blueCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void TorquoiseCandlePlaceOnRed()
    {
        redSource.clip = placeSound;
        redSource.Play();
        ic.hasCandle6 = false;
        redOnRed.SetActive(false);
        greenOnRed.SetActive(false);
        orangeOnRed.SetActive(false);
        purpleOnRed.SetActive(false);
        blueOnRed.SetActive(false);
        torquoiseOnRed.SetActive(true);
        redMissing.SetActive(false);
        torquoiseCandleCorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// First of the green holder's methods. Each one plays through greenSource and toggles the six
    /// OnGreen models.
    /// </summary>
    public void RedCandlePlaceOnGreen()
    {
        greenSource.clip = placeSound;
        greenSource.Play();
        ic.hasCandle1 = false;
        redOnGreen.SetActive(true);
        greenOnGreen.SetActive(false);
        orangeOnGreen.SetActive(false);
        purpleOnGreen.SetActive(false);
        blueOnGreen.SetActive(false);
        torquoiseOnGreen.SetActive(false);
        greenMissing.SetActive(false);
        redCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    /// <summary>
    /// The only method that sets greenCandleCorrectPlaced true.
    /// </summary>
    public void GreenCandlePlaceOnGreen()
    {
        greenSource.clip = placeSound;
        greenSource.Play();
        ic.hasCandle2 = false;
        redOnGreen.SetActive(false);
        greenOnGreen.SetActive(true);
        orangeOnGreen.SetActive(false);
        purpleOnGreen.SetActive(false);
        blueOnGreen.SetActive(false);
        torquoiseOnGreen.SetActive(false);
        greenMissing.SetActive(false);
        greenCandleCorrectPlaced = true;
        TestAllPlaced();
    }
    public void OrangeCandlePlaceOnGreen()
    {
        greenSource.clip = placeSound;
        greenSource.Play();
        ic.hasCandle3 = false;
        redOnGreen.SetActive(false);
        greenOnGreen.SetActive(false);
        orangeOnGreen.SetActive(true);
        purpleOnGreen.SetActive(false);
        blueOnGreen.SetActive(false);
        torquoiseOnGreen.SetActive(false);
        greenMissing.SetActive(false);
        orangeCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void PurpleCandlePlaceOnGreen()
    {
        greenSource.clip = placeSound;
        greenSource.Play();
        ic.hasCandle4 = false;
        redOnGreen.SetActive(false);
        greenOnGreen.SetActive(false);
        orangeOnGreen.SetActive(false);
        purpleOnGreen.SetActive(true);
        blueOnGreen.SetActive(false);
        torquoiseOnGreen.SetActive(false);
        greenMissing.SetActive(false);
        purpleCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void BlueCandlePlaceOnGreen()
    {
        greenSource.clip = placeSound;
        greenSource.Play();
        ic.hasCandle5 = false;
        redOnGreen.SetActive(false);
        greenOnGreen.SetActive(false);
        orangeOnGreen.SetActive(false);
        purpleOnGreen.SetActive(false);
        blueOnGreen.SetActive(true);
        torquoiseOnGreen.SetActive(false);
        greenMissing.SetActive(false);
        blueCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void TorquoiseCandlePlaceOnGreen()
    {
        greenSource.clip = placeSound;
        greenSource.Play();
        ic.hasCandle6 = false;
        redOnGreen.SetActive(false);
        greenOnGreen.SetActive(false);
        orangeOnGreen.SetActive(false);
        purpleOnGreen.SetActive(false);
        blueOnGreen.SetActive(false);
        torquoiseOnGreen.SetActive(true);
        greenMissing.SetActive(false);
        torquoiseCandleCorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Orange holder methods begin here, using orangeSource and the OnOrange models.
    /// </summary>
    public void RedCandlePlaceOnOrange()
    {
        orangeSource.clip = placeSound;
        orangeSource.Play();
        ic.hasCandle1 = false;
        redOnOrange.SetActive(true);
        greenOnOrange.SetActive(false);
        orangeOnOrange.SetActive(false);
        purpleOnOrange.SetActive(false);
        blueOnOrange.SetActive(false);
        torquoiseOnOrange.SetActive(false);
        orangeMissing.SetActive(false);
        redCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void GreenCandlePlaceOnOrange()
    {
        orangeSource.clip = placeSound;
        orangeSource.Play();
        ic.hasCandle2 = false;
        redOnOrange.SetActive(false);
        greenOnOrange.SetActive(true);
        orangeOnOrange.SetActive(false);
        purpleOnOrange.SetActive(false);
        blueOnOrange.SetActive(false);
        torquoiseOnOrange.SetActive(false);
        orangeMissing.SetActive(false);
        greenCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    /// <summary>
    /// The orange candle's match, and the only place orangeCandleCorrectPlaced becomes true.
    /// </summary>
    public void OrangeCandlePlaceOnOrange()
    {
        orangeSource.clip = placeSound;
        orangeSource.Play();
        ic.hasCandle3 = false;
        redOnOrange.SetActive(false);
        greenOnOrange.SetActive(false);
        orangeOnOrange.SetActive(true);
        purpleOnOrange.SetActive(false);
        blueOnOrange.SetActive(false);
        torquoiseOnOrange.SetActive(false);
        orangeMissing.SetActive(false);
        orangeCandleCorrectPlaced = true;
        TestAllPlaced();
    }
    public void PurpleCandlePlaceOnOrange()
    {
        orangeSource.clip = placeSound;
        orangeSource.Play();
        ic.hasCandle4 = false;
        redOnOrange.SetActive(false);
        greenOnOrange.SetActive(false);
        orangeOnOrange.SetActive(false);
        purpleOnOrange.SetActive(true);
        blueOnOrange.SetActive(false);
        torquoiseOnOrange.SetActive(false);
        orangeMissing.SetActive(false);
        purpleCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void BlueCandlePlaceOnOrange()
    {
        orangeSource.clip = placeSound;
        orangeSource.Play();
        ic.hasCandle5 = false;
        redOnOrange.SetActive(false);
        greenOnOrange.SetActive(false);
        orangeOnOrange.SetActive(false);
        purpleOnOrange.SetActive(false);
        blueOnOrange.SetActive(true);
        torquoiseOnOrange.SetActive(false);
        orangeMissing.SetActive(false);
        blueCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void TorquoiseCandlePlaceOnOrange()
    {
        orangeSource.clip = placeSound;
        orangeSource.Play();
        ic.hasCandle6 = false;
        redOnOrange.SetActive(false);
        greenOnOrange.SetActive(false);
        orangeOnOrange.SetActive(false);
        purpleOnOrange.SetActive(false);
        blueOnOrange.SetActive(false);
        torquoiseOnOrange.SetActive(true);
        orangeMissing.SetActive(false);
        torquoiseCandleCorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Purple holder methods begin here, each ending with the same correct-flag update pattern.
    /// </summary>
    public void RedCandlePlaceOnPurple()
    {
        purpleSource.clip = placeSound;
        purpleSource.Play();
        ic.hasCandle1 = false;
        redOnPurple.SetActive(true);
        greenOnPurple.SetActive(false);
        orangeOnPurple.SetActive(false);
        purpleOnPurple.SetActive(false);
        blueOnPurple.SetActive(false);
        torquoiseOnPurple.SetActive(false);
        purpleMissing.SetActive(false);
        redCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void GreenCandlePlaceOnPurple()
    {
        purpleSource.clip = placeSound;
        purpleSource.Play();
        ic.hasCandle2 = false;
        redOnPurple.SetActive(false);
        greenOnPurple.SetActive(true);
        orangeOnPurple.SetActive(false);
        purpleOnPurple.SetActive(false);
        blueOnPurple.SetActive(false);
        torquoiseOnPurple.SetActive(false);
        purpleMissing.SetActive(false);
        greenCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void OrangeCandlePlaceOnPurple()
    {
        purpleSource.clip = placeSound;
        purpleSource.Play();
        ic.hasCandle3 = false;
        redOnPurple.SetActive(false);
        greenOnPurple.SetActive(false);
        orangeOnPurple.SetActive(true);
        purpleOnPurple.SetActive(false);
        blueOnPurple.SetActive(false);
        torquoiseOnPurple.SetActive(false);
        purpleMissing.SetActive(false);
        orangeCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    /// <summary>
    /// The only method that sets purpleCandleCorrectPlaced true.
    /// </summary>
    public void PurpleCandlePlaceOnPurple()
    {
        purpleSource.clip = placeSound;
        purpleSource.Play();
        ic.hasCandle4 = false;
        redOnPurple.SetActive(false);
        greenOnPurple.SetActive(false);
        orangeOnPurple.SetActive(false);
        purpleOnPurple.SetActive(true);
        blueOnPurple.SetActive(false);
        torquoiseOnPurple.SetActive(false);
        purpleMissing.SetActive(false);
        purpleCandleCorrectPlaced = true;
        TestAllPlaced();
    }
    public void BlueCandlePlaceOnPurple()
    {
        purpleSource.clip = placeSound;
        purpleSource.Play();
        ic.hasCandle5 = false;
        redOnPurple.SetActive(false);
        greenOnPurple.SetActive(false);
        orangeOnPurple.SetActive(false);
        purpleOnPurple.SetActive(false);
        blueOnPurple.SetActive(true);
        torquoiseOnPurple.SetActive(false);
        purpleMissing.SetActive(false);
        blueCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void TorquoiseCandlePlaceOnPurple()
    {
        purpleSource.clip = placeSound;
        purpleSource.Play();
        ic.hasCandle6 = false;
        redOnPurple.SetActive(false);
        greenOnPurple.SetActive(false);
        orangeOnPurple.SetActive(false);
        purpleOnPurple.SetActive(false);
        blueOnPurple.SetActive(false);
        torquoiseOnPurple.SetActive(true);
        purpleMissing.SetActive(false);
        torquoiseCandleCorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Blue holder methods. Only the blue candle placed here counts as correct.
    /// </summary>
    public void RedCandlePlaceOnBlue()
    {
        blueSource.clip = placeSound;
        blueSource.Play();
        ic.hasCandle1 = false;
        redOnBlue.SetActive(true);
        greenOnBlue.SetActive(false);
        orangeOnBlue.SetActive(false);
        purpleOnBlue.SetActive(false);
        blueOnBlue.SetActive(false);
        torquoiseOnBlue.SetActive(false);
        blueMissing.SetActive(false);
        redCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void GreenCandlePlaceOnBlue()
    {
        blueSource.clip = placeSound;
        blueSource.Play();
        ic.hasCandle2 = false;
        redOnBlue.SetActive(false);
        greenOnBlue.SetActive(true);
        orangeOnBlue.SetActive(false);
        purpleOnBlue.SetActive(false);
        blueOnBlue.SetActive(false);
        torquoiseOnBlue.SetActive(false);
        blueMissing.SetActive(false);
        greenCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void OrangeCandlePlaceOnBlue()
    {
        blueSource.clip = placeSound;
        blueSource.Play();
        ic.hasCandle3 = false;
        redOnBlue.SetActive(false);
        greenOnBlue.SetActive(false);
        orangeOnBlue.SetActive(true);
        purpleOnBlue.SetActive(false);
        blueOnBlue.SetActive(false);
        torquoiseOnBlue.SetActive(false);
        blueMissing.SetActive(false);
        orangeCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void PurpleCandlePlaceOnBlue()
    {
        blueSource.clip = placeSound;
        blueSource.Play();
        ic.hasCandle4 = false;
        redOnBlue.SetActive(false);
        greenOnBlue.SetActive(false);
        orangeOnBlue.SetActive(false);
        purpleOnBlue.SetActive(true);
        blueOnBlue.SetActive(false);
        torquoiseOnBlue.SetActive(false);
        blueMissing.SetActive(false);
        purpleCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    /// <summary>
    /// The only place blueCandleCorrectPlaced becomes true.
    /// </summary>
    public void BlueCandlePlaceOnBlue()
    {
        blueSource.clip = placeSound;
        blueSource.Play();
        ic.hasCandle5 = false;
        redOnBlue.SetActive(false);
        greenOnBlue.SetActive(false);
        orangeOnBlue.SetActive(false);
        purpleOnBlue.SetActive(false);
        blueOnBlue.SetActive(true);
        torquoiseOnBlue.SetActive(false);
        blueMissing.SetActive(false);
        blueCandleCorrectPlaced = true;
        TestAllPlaced();
    }
    public void TorquoiseCandlePlaceOnBlue()
    {
        blueSource.clip = placeSound;
        blueSource.Play();
        ic.hasCandle6 = false;
        redOnBlue.SetActive(false);
        greenOnBlue.SetActive(false);
        orangeOnBlue.SetActive(false);
        purpleOnBlue.SetActive(false);
        blueOnBlue.SetActive(false);
        torquoiseOnBlue.SetActive(true);
        blueMissing.SetActive(false);
        torquoiseCandleCorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Torquoise holder methods begin here, using torquoiseSource and the six OnTorquoise models.
    /// </summary>
    public void RedCandlePlaceOnTorquoise()
    {
        torquoiseSource.clip = placeSound;
        torquoiseSource.Play();
        ic.hasCandle1 = false;
        redOnTorquoise.SetActive(true);
        greenOnTorquoise.SetActive(false);
        orangeOnTorquoise.SetActive(false);
        purpleOnTorquoise.SetActive(false);
        blueOnTorquoise.SetActive(false);
        torquoiseOnTorquoise.SetActive(false);
        torquoiseMissing.SetActive(false);
        redCandleCorrectPlaced = false;
    }
    public void GreenCandlePlaceOnTorquoise()
    {
        torquoiseSource.clip = placeSound;
        torquoiseSource.Play();
        ic.hasCandle2 = false;
        redOnTorquoise.SetActive(false);
        greenOnTorquoise.SetActive(true);
        orangeOnTorquoise.SetActive(false);
        purpleOnTorquoise.SetActive(false);
        blueOnTorquoise.SetActive(false);
        torquoiseOnTorquoise.SetActive(false);
        torquoiseMissing.SetActive(false);
        greenCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void OrangeCandlePlaceOnTorquoise()
    {
        torquoiseSource.clip = placeSound;
        torquoiseSource.Play();
        ic.hasCandle3 = false;
        redOnTorquoise.SetActive(false);
        greenOnTorquoise.SetActive(false);
        orangeOnTorquoise.SetActive(true);
        purpleOnTorquoise.SetActive(false);
        blueOnTorquoise.SetActive(false);
        torquoiseOnTorquoise.SetActive(false);
        torquoiseMissing.SetActive(false);
        orangeCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void PurpleCandlePlaceOnTorquoise()
    {
        torquoiseSource.clip = placeSound;
        torquoiseSource.Play();
        ic.hasCandle4 = false;
        redOnTorquoise.SetActive(false);
        greenOnTorquoise.SetActive(false);
        orangeOnTorquoise.SetActive(false);
        purpleOnTorquoise.SetActive(true);
        blueOnTorquoise.SetActive(false);
        torquoiseOnTorquoise.SetActive(false);
        torquoiseMissing.SetActive(false);
        purpleCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    public void BlueCandlePlaceOnTorquoise()
    {
        torquoiseSource.clip = placeSound;
        torquoiseSource.Play();
        ic.hasCandle5 = false;
        redOnTorquoise.SetActive(false);
        greenOnTorquoise.SetActive(false);
        orangeOnTorquoise.SetActive(false);
        purpleOnTorquoise.SetActive(false);
        blueOnTorquoise.SetActive(true);
        torquoiseOnTorquoise.SetActive(false);
        torquoiseMissing.SetActive(false);
        blueCandleCorrectPlaced = false;
        TestAllPlaced();
    }
    /// <summary>
    /// The only method that sets torquoiseCandleCorrectPlaced true. It completes the set when the
    /// other five flags are already true.
    /// </summary>
    public void TorquoiseCandlePlaceOnTorquoise()
    {
        torquoiseSource.clip = placeSound;
        torquoiseSource.Play();
        ic.hasCandle6 = false;
        redOnTorquoise.SetActive(false);
        greenOnTorquoise.SetActive(false);
        orangeOnTorquoise.SetActive(false);
        purpleOnTorquoise.SetActive(false);
        blueOnTorquoise.SetActive(false);
        torquoiseOnTorquoise.SetActive(true);
        torquoiseMissing.SetActive(false);
        torquoiseCandleCorrectPlaced = true;
        TestAllPlaced();
    }

    /// <summary>
    /// Called after each lighting. When all six lit flags are true, it sets isComplete, plays the
    /// TV Cabinet Camera cutscene and opens the cabinet doors.
    /// </summary>
    public void TestAllLitAndComplete()
    {
        if(redLitAndComplete && greenLitAndComplete && orangeLitAndComplete && purpleLitAndComplete && blueLitAndComplete && torquoiseLitAndComplete)
        {
            isComplete = true;
            ccc.PlayCameraCutscene("TV Cabinet Camera");

            // If livingRoom is hidden, it is activated only for the door update and then hidden
            // again. The room therefore ends in the same active state it began in.
            if(livingRoom.activeInHierarchy)
            {
                DoCabinetDoors();
            }
            else
            {
                livingRoom.SetActive(true);
                DoCabinetDoors();
                livingRoom.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Unlocks both doors and sets the DoorOpen animator bool to true. If either object lacks the
    /// expected components, GetComponent returns null and the call throws.
    /// </summary>
    public void DoCabinetDoors()
    {
        leftDoor.GetComponent<KitchenCabinetLeft>().isLocked = false;
        leftDoor.GetComponent<Animator>().SetBool("DoorOpen", true);
        rightDoor.GetComponent<KitchenCabinetRight>().isLocked = false;
        rightDoor.GetComponent<Animator>().SetBool("DoorOpen", true);
    }

    /// <summary>
    /// Plays igniteSound and replaces the unlit seated model with the lit one on the same holder.
    /// It does not read redCandleCorrectPlaced. Through PlaceCandle it is reached only by clicking
    /// the object named Red On Red.
    /// </summary>
    public void LightRedCandle()
    {
        redSource.clip = igniteSound;
        redSource.Play();
        redOnRed.SetActive(false);
        redOn.SetActive(true);
        print("HERE");
        redLitAndComplete = true;
        // Worked case: after red, green, orange, purple and blue are lit, torquoiseLitAndComplete
        // is still false. This check does nothing until LightTorquoiseCandle sets the sixth flag.
        TestAllLitAndComplete();
    }
    /// <summary>
    /// Same swap as the red holder: greenOnGreen is hidden, greenOn is shown and the green lit flag
    /// is set.
    /// </summary>
    public void LightGreenCandle()
    {
        greenSource.clip = igniteSound;
        greenSource.Play();
        greenOnGreen.SetActive(false);
        greenOn.SetActive(true);
        greenLitAndComplete = true;
        TestAllLitAndComplete();
    }
    /// <summary>
    /// Lights the orange holder. The model swap comes before the flag so the completion check sees
    /// the new state.
    /// </summary>
    public void LightOrangeCandle()
    {
        orangeSource.clip = igniteSound;
        orangeSource.Play();
        orangeOnOrange.SetActive(false);
        orangeOn.SetActive(true);
        orangeLitAndComplete = true;
        TestAllLitAndComplete();
    }
    /// <summary>
    /// Lights the purple holder through purpleSource.
    /// </summary>
    public void LightPurpleCandle()
    {
        purpleSource.clip = igniteSound;
        purpleSource.Play();
        purpleOnPurple.SetActive(false);
        purpleOn.SetActive(true);
        purpleLitAndComplete = true;
        TestAllLitAndComplete();
    }
    /// <summary>
    /// Lights the blue holder and sets its lit flag.
    /// </summary>
    public void LightBlueCandle()
    {
        blueSource.clip = igniteSound;
        blueSource.Play();
        blueOnBlue.SetActive(false);
        blueOn.SetActive(true);
        blueLitAndComplete = true;
        TestAllLitAndComplete();
    }
    /// <summary>
    /// Lights the torquoise holder. It is the last of the six lighting methods that feed
    /// TestAllLitAndComplete.
    /// </summary>
    public void LightTorquoiseCandle()
    {
        torquoiseSource.clip = igniteSound;
        torquoiseSource.Play();
        torquoiseOnTorquoise.SetActive(false);
        torquoiseOn.SetActive(true);
        torquoiseLitAndComplete = true;
        TestAllLitAndComplete();
    }


    /// <summary>
    /// Returns a holder to its empty state by name. It shows the holder's Missing placeholder and
    /// clears the correct flag of the matching candle. It does not hide a candle model already
    /// shown on that holder or change any lit flag. The accepted names end in Candle Missing,
    /// unlike the Candlestick Missing names PlaceCandle compares, and an unmatched name changes
    /// nothing.
    /// </summary>
    public void Activate(string _name)
    {
        if(_name == "Red Candle Missing")
        {
            redMissing.SetActive(true);
            redCandleCorrectPlaced = false;
        }
        if (_name == "Green Candle Missing")
        {
            greenMissing.SetActive(true);
            greenCandleCorrectPlaced = false;
        }
        if (_name == "Orange Candle Missing")
        {
            orangeMissing.SetActive(true);
            orangeCandleCorrectPlaced = false;
        }
        if (_name == "Purple Candle Missing")
        {
            purpleMissing.SetActive(true);
            purpleCandleCorrectPlaced = false;
        }
        if (_name == "Blue Candle Missing")
        {
            blueMissing.SetActive(true);
            blueCandleCorrectPlaced = false;
        }
        if (_name == "Torquoise Candle Missing")
        {
            torquoiseMissing.SetActive(true);
            torquoiseCandleCorrectPlaced = false;
        }
    }
}
