/*
 * Runs a six-slot candle puzzle. The player places candles from the inventory onto six candlestick
 * slots. When every candle sits on the slot of its own colour, an achievement is unlocked, a
 * triumph sound plays, and a cutscene starts. The matching candles can then be lit, and once all
 * six are lit the cabinet doors are unlocked and opened. Control enters through PlaceCandle, which
 * reads the inventory controller's last clicked world object to choose a slot, and through
 * Activate, which reopens a slot. The per-candle flags shared by these methods decide both
 * completion checks. Awake and Start must resolve the scene objects by name before any of this
 * runs.
 */
using UnityEngine;

public class CandlePuzzleController : MonoBehaviour
{
    /// <summary>
    /// Takes the placed-candle objects by exact scene name, replacing any inspector assignment.
    /// GameObject.Find returns null for a missing or inactive object, so each of these six objects
    /// must exist and be active at Awake. Otherwise GetComponent throws and the rest of Awake does
    /// not run. The PickupItem on each object is switched on and its InventoryOpenClose switched
    /// off. TestAllPlaced swaps the two once the puzzle is solved.
    /// </summary>
    private void Awake()
    {
        redPickupItem = GameObject.Find("Red On Red").GetComponent<PickupItem>();
        redPickupItem.enabled = true;
        greenPickupItem = GameObject.Find("Green On Green").GetComponent<PickupItem>();
        greenPickupItem.enabled = true;
        orangePickupItem = GameObject.Find("Orange On Orange").GetComponent<PickupItem>();
        orangePickupItem.enabled = true;
        purplePickupItem = GameObject.Find("Purple On Purple").GetComponent<PickupItem>();
        purplePickupItem.enabled = true;
        bluePickupItem = GameObject.Find("Blue On Blue").GetComponent<PickupItem>();
        bluePickupItem.enabled = true;
        torquoisePickupItem = GameObject.Find("Torquoise On Torquoise").GetComponent<PickupItem>();
        torquoisePickupItem.enabled = true;

        // Looks up the same six objects a second time, by the same names, to get their
        // InventoryOpenClose components. Both components therefore live on one GameObject per
        // colour.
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

    //inspector
    public CustceneCameraController ccc;

    //living room
    public GameObject livingRoom;
    /// <summary>
    /// Lookup of the living room matters in TestAllLitAndComplete, which briefly activates it when
    /// it is inactive.
    /// </summary>
    public bool wasLivingRoomOn;
    /// <summary>
    /// Both door objects must carry an Animator with a "DoorOpen" bool parameter. The left one also
    /// needs a KitchenCabinetLeft component and the right one a KitchenCabinetRight component,
    /// because DoCabinetDoors reads all of these without null checks.
    /// </summary>
    public GameObject leftDoor, rightDoor;

    //inspector
    public InventoryOpenClose redOpenClose;
    /// <summary>
    /// Disabled in Awake and enabled together in TestAllPlaced once all six candles match.
    /// </summary>
    public InventoryOpenClose greenOpenClose;
    public InventoryOpenClose orangeOpenClose;
    public InventoryOpenClose purpleOpenClose;
    public InventoryOpenClose blueOpenClose;
    public InventoryOpenClose torquoiseOpenClose;

    //inspector
    public PickupItem redPickupItem;
    /// <summary>
    /// Enabled in Awake. TestAllPlaced removes these components with Destroy once all six candles
    /// match, leaving their GameObjects in place.
    /// </summary>
    public PickupItem greenPickupItem;
    public PickupItem orangePickupItem;
    public PickupItem purplePickupItem;
    public PickupItem bluePickupItem;
    public PickupItem torquoisePickupItem;



    /// <summary>
    /// Supplies the clicked-object name read by PlaceCandle, the hasCandle1 to hasCandle6 flags
    /// cleared by the placement methods, and InventoryPopupClose. It is assigned only in Start.
    /// </summary>
    private InventoryController ic;

    //inspector
    public AudioClip placeSound;
    /// <summary>
    /// Played on a slot's own AudioSource by the Light methods. placeSound is used the same way by
    /// the placement methods.
    /// </summary>
    public AudioClip igniteSound;

    /// <summary>
    /// Set only by TestAllLitAndComplete once all six candles are lit. Nothing in this class resets
    /// it.
    /// </summary>
    public bool isComplete;

    /// <summary>
    /// Start runs after every Awake in the scene, so these lookups see objects that configured
    /// themselves in Awake.
    /// </summary>
    void Start()
    {
        // Overwrites the inspector value of ccc. This lookup has no try/catch, so a missing
        // "CutsceneCamerasController" object throws here and the inventory lookup below is
        // skipped.
        ccc = GameObject.Find("CutsceneCamerasController").GetComponent<CustceneCameraController>();

        // If the "InventoryController" object is missing, GetComponent on null throws before the
        // assignment happens. ic then stays unassigned and only a message is printed.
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
    /// Completion check for the placement stage. Most placement methods call it after updating a
    /// flag. The flags are per candle, not per slot: a candle's flag becomes true only when that
    /// candle is placed on its own colour's slot.
    /// </summary>
    public void TestAllPlaced()
    {
        // All six flags true means every candle is on its matching slot. Example: after red,
        // green, orange, purple and blue are matched, the torquoise flag is still false, so
        // nothing happens until TorquoiseCandlePlaceOnTorquoise sets it.
        if (redCandleCorrectPlaced == true && greenCandleCorrectPlaced == true && orangeCandleCorrectPlaced == true && purpleCandleCorrectPlaced == true && blueCandleCorrectPlaced == true && torquoiseCandleCorrectPlaced == true)
        {
            // The lookup is guarded, so a missing "Unlocker" object only prints a message and the
            // rest of the completion steps still run.
            try
            {
                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(10);//tv box
            }
            catch
            {
                print("Cant find unlocked");
            }

            // Each pair switches the candle object from being picked up to the open/close
            // interaction. Destroy removes only the PickupItem component, at the end of the frame.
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

            // The triumph sound is found by object name at call time. A missing object or
            // AudioSource is caught and logged without stopping the cutscene below.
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
    /// Plays the camera sequence named "Candle Cutscene" through the controller found in Start.
    /// </summary>
    public void StartCutscene()
    {
        ccc.PlayCameraCutscene("Candle Cutscene");
    }

    /// <summary>
    /// Red slot group. The object named without a prefix is the lit candle shown by LightRedCandle.
    /// The six "OnRed" objects show which candle currently stands in the red slot, and the
    /// placement methods keep exactly one of them active. The "Missing" object marks the slot as
    /// empty. The other colours below follow the same layout.
    /// </summary>
    public GameObject redOn, redOnRed, greenOnRed, orangeOnRed, purpleOnRed, blueOnRed, torquoiseOnRed, redMissing;
    /// <summary>
    /// Slot-local speaker. Its clip is swapped between placeSound and igniteSound before each Play,
    /// so a new action cuts off whatever that slot was playing.
    /// </summary>
    public AudioSource redSource;//red

    public GameObject greenOn, redOnGreen, greenOnGreen, orangeOnGreen, purpleOnGreen, blueOnGreen, torquoiseOnGreen, greenMissing;
    public AudioSource greenSource;//green

    public GameObject orangeOn, redOnOrange, greenOnOrange, orangeOnOrange, purpleOnOrange, blueOnOrange, torquoiseOnOrange, orangeMissing;
    public AudioSource orangeSource;//orange

    public GameObject purpleOn, redOnPurple, greenOnPurple, orangeOnPurple, purpleOnPurple, blueOnPurple, torquoiseOnPurple, purpleMissing;
    public AudioSource purpleSource;//purple

    public GameObject blueOn, redOnBlue, greenOnBlue, orangeOnBlue, purpleOnBlue, blueOnBlue, torquoiseOnBlue, blueMissing;
    public AudioSource blueSource;//blue

    public GameObject torquoiseOn, redOnTorquoise, greenOnTorquoise, orangeOnTorquoise, purpleOnTorquoise, blueOnTorquoise, torquoiseOnTorquoise, torquoiseMissing;
    public AudioSource torquoiseSource;//torquoise




    /// <summary>
    /// Called with the name of the inventory item being used. The slot is chosen from
    /// ic.whatWorldObjectClicked, so the click must be recorded before this runs. The ifs are
    /// independent, but each compares against a different literal, so at most one branch runs. An
    /// item name that matches no case leaves the slot and the popup unchanged.
    /// </summary>
    public void PlaceCandle(string objectPlacingDown)
    {
        // Example: with "Red Candlestick Missing" clicked and "Green Candle" used,
        // GreenCandlePlaceOnRed runs. The green candle's flag goes false and the red slot shows
        // the green candle. The popup closes, the red marker is hidden, and t76 is set.
        if (ic.whatWorldObjectClicked == "Red Candlestick Missing")
        {
            switch (objectPlacingDown)
            {
                // In every slot block the GlobalVariables flag depends only on the candle, not the
                // slot: Red sets t75, Green t76, Orange t77, Purple t78, Blue t79 and Torquoise
                // t80. The object is found by name on each call, so a missing "GlobalVariables"
                // object throws after the placement has already been shown.
                case "Red Candle":
                    RedCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);

                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;//remove distractor
                    break;

                case "Green Candle":
                    GreenCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;//remove distractor
                    break;

                case "Orange Candle":
                    OrangeCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;//remove distractor
                    break;

                case "Purple Candle":
                    PurpleCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;//remove distractor
                    break;

                case "Blue Candle":
                    BlueCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;//remove distractor
                    break;

                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnRed();
                    ic.InventoryPopupClose();
                    redMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;//remove distractor
                    break;

            }
        }
        // Same dispatch for the green slot, routing each candle name to its PlaceOnGreen method.
        if (ic.whatWorldObjectClicked == "Green Candlestick Missing")
        {
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;//remove distractor
                    break;

                case "Green Candle":
                    GreenCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;//remove distractor
                    break;

                case "Orange Candle":
                    OrangeCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;//remove distractor
                    break;

                case "Purple Candle":
                    PurpleCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;//remove distractor
                    break;

                case "Blue Candle":
                    BlueCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;//remove distractor
                    break;

                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnGreen();
                    ic.InventoryPopupClose();
                    greenMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;//remove distractor
                    break;

            }
        }
        // Same dispatch for the orange slot.
        if (ic.whatWorldObjectClicked == "Orange Candlestick Missing")
        {
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;//remove distractor
                    break;

                case "Green Candle":
                    GreenCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;//remove distractor
                    break;

                case "Orange Candle":
                    OrangeCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;//remove distractor
                    break;

                case "Purple Candle":
                    PurpleCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;//remove distractor
                    break;

                case "Blue Candle":
                    BlueCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;//remove distractor
                    break;

                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnOrange();
                    ic.InventoryPopupClose();
                    orangeMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;//remove distractor
                    break;

            }
        }
        // Same dispatch for the purple slot.
        if (ic.whatWorldObjectClicked == "Purple Candlestick Missing")
        {
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;//remove distractor
                    break;

                case "Green Candle":
                    GreenCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;//remove distractor
                    break;

                case "Orange Candle":
                    OrangeCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;//remove distractor
                    break;

                case "Purple Candle":
                    PurpleCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;//remove distractor
                    break;

                case "Blue Candle":
                    BlueCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;//remove distractor
                    break;

                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnPurple();
                    ic.InventoryPopupClose();
                    purpleMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;//remove distractor
                    break;

            }
        }
        // Same dispatch for the blue slot.
        if (ic.whatWorldObjectClicked == "Blue Candlestick Missing")
        {
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;//remove distractor
                    break;

                case "Green Candle":
                    GreenCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;//remove distractor
                    break;

                case "Orange Candle":
                    OrangeCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;//remove distractor
                    break;

                case "Purple Candle":
                    PurpleCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;//remove distractor
                    break;

                case "Blue Candle":
                    BlueCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;//remove distractor
                    break;

                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnBlue();
                    ic.InventoryPopupClose();
                    blueMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;//remove distractor
                    break;

            }
        }
        // Same dispatch for the torquoise slot. Its Red case goes to RedCandlePlaceOnTorquoise,
        // which sets the red flag false.
        if (ic.whatWorldObjectClicked == "Torquoise Candlestick Missing")
        {
            switch (objectPlacingDown)
            {
                case "Red Candle":
                    RedCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t75 = true;//remove distractor
                    break;

                case "Green Candle":
                    GreenCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t76 = true;//remove distractor
                    break;

                case "Orange Candle":
                    OrangeCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t77 = true;//remove distractor
                    break;

                case "Purple Candle":
                    PurpleCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t78 = true;//remove distractor
                    break;

                case "Blue Candle":
                    BlueCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t79 = true;//remove distractor
                    break;

                case "Torquoise Candle":
                    TorquoiseCandlePlaceOnTorquoise();
                    ic.InventoryPopupClose();
                    torquoiseMissing.SetActive(false);
                    GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>().t80 = true;//remove distractor
                    break;

            }
        }
        // Lighting branch. The clicked object is one of the matched-candle objects found in Awake.
        // objectPlacingDown is not checked, so any item used on it lights that candle.
        if (ic.whatWorldObjectClicked == "Red On Red")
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

    //when there
    public bool redCandleCorrectPlaced, greenCandleCorrectPlaced, orangeCandleCorrectPlaced, purpleCandleCorrectPlaced, blueCandleCorrectPlaced, torquoiseCandleCorrectPlaced;
    //red
    public void RedCandlePlaceOnRed()
    {
        // Placement methods share one pattern: play the place sound on the target slot's source,
        // clear the candle's inventory flag, show only that candle in the slot, hide the empty
        // marker, update that candle's flag, then run TestAllPlaced. The inventory flags map red
        // to hasCandle1, green to 2, orange to 3, purple to 4, blue to 5 and torquoise to 6.
        redSource.clip = placeSound;
        redSource.Play();
        ic.hasCandle1 = false;
        // Activating one display and deactivating the other five keeps exactly one candle visible
        // in the slot, whatever stood there before.
        redOnRed.SetActive(true);
        greenOnRed.SetActive(false);
        orangeOnRed.SetActive(false);
        purpleOnRed.SetActive(false);
        blueOnRed.SetActive(false);
        torquoiseOnRed.SetActive(false);

        redMissing.SetActive(false);
        // Only the matching pair, red on red, sets a flag true. A red candle placed on any other
        // slot sets this same flag false.
        redCandleCorrectPlaced = true;
        TestAllPlaced();
    }
    /// <summary>
    /// Wrong-colour placements on the red slot follow.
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
        // Only the placed candle's flag changes. redCandleCorrectPlaced keeps its earlier value
        // even though the red slot now shows the green candle.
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

    //green
    public void RedCandlePlaceOnGreen()
    {
        // Green slot group: the same pattern with greenSource and the "OnGreen" displays.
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
        // The green-on-green pairing is the only one in this group that sets a flag true.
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

    //orange
    public void RedCandlePlaceOnOrange()
    {
        // Orange slot group, using orangeSource and the "OnOrange" displays.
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
        // Matching pair for orange, so its flag becomes true.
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

    //purple
    public void RedCandlePlaceOnPurple()
    {
        // Purple slot group, using purpleSource and the "OnPurple" displays.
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
        // Matching pair for purple.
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

    //blue
    public void RedCandlePlaceOnBlue()
    {
        // Blue slot group, using blueSource and the "OnBlue" displays.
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
        // Matching pair for blue.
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

    //torquoise
    public void RedCandlePlaceOnTorquoise()
    {
        // Torquoise slot group, using torquoiseSource and the "OnTorquoise" displays.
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
        // With redCandleCorrectPlaced now false, the six-flag test in TestAllPlaced cannot pass at
        // this point, so the puzzle cannot complete from this call.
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
        // Matching pair for torquoise. This can be the last flag TestAllPlaced needs.
        torquoiseCandleCorrectPlaced = true;
        TestAllPlaced();
    }


    //lights
    public bool redLitAndComplete, greenLitAndComplete, orangeLitAndComplete, purpleLitAndComplete, blueLitAndComplete, torquoiseLitAndComplete;

    /// <summary>
    /// Completion check for the lighting stage. It runs after each Light method. The lit flags are
    /// only ever set true in this class, so once all six are set, each further call repeats the
    /// completion steps.
    /// </summary>
    public void TestAllLitAndComplete()
    {
        if (redLitAndComplete == true && greenLitAndComplete == true && orangeLitAndComplete == true && purpleLitAndComplete == true && blueLitAndComplete == true && torquoiseLitAndComplete == true)
        {
            isComplete = true;
            // The camera cutscene starts before the doors are changed. Both happen within the same
            // call.
            ccc.PlayCameraCutscene("TV Cabinet Camera");
            // When the living room is active, the doors are changed in place. Otherwise it is
            // activated just long enough for DoCabinetDoors, so the door Animators are active
            // while the "DoorOpen" parameter is set, and then deactivated to restore its previous
            // state.
            if (livingRoom.activeInHierarchy)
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
    /// Unlocks both cabinet doors through their door components and opens them by setting the
    /// Animator bool "DoorOpen" to true. The door objects are used as given, so they must already
    /// be assigned.
    /// </summary>
    public void DoCabinetDoors()
    {
        leftDoor.GetComponent<KitchenCabinetLeft>().isLocked = false;
        leftDoor.GetComponent<Animator>().SetBool("DoorOpen", true);
        rightDoor.GetComponent<KitchenCabinetRight>().isLocked = false;
        rightDoor.GetComponent<Animator>().SetBool("DoorOpen", true);
    }

    /// <summary>
    /// Lighting swaps the unlit matched candle for its lit version in the same slot, plays the
    /// ignite sound, and records the colour as lit. Nothing here checks redCandleCorrectPlaced;
    /// reaching this through PlaceCandle relies on the matched object having been clicked.
    /// </summary>
    public void LightRedCandle()
    {
        redSource.clip = igniteSound;
        redSource.Play();
        redOnRed.SetActive(false);
        redOn.SetActive(true);
        print("HERE");
        redLitAndComplete = true;
        // Every Light method ends with this check, so the sixth candle lit, in any order, triggers
        // completion.
        TestAllLitAndComplete();
    }
    /// <summary>
    /// Green version of the same swap.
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
    /// Orange version of the same swap.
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
    /// Purple version of the same swap.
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
    /// Blue version of the same swap.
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
    /// Torquoise version of the same swap.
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
    /// Reopens a slot by name. The expected names end in "Candle Missing", unlike the "Candlestick
    /// Missing" names that PlaceCandle reads from the clicked object. Unknown names do nothing.
    /// </summary>
    public void Activate(string _name)
    {
        if (_name == "Red Candle Missing")
        {
            // Shows the empty-slot marker and clears the red candle's flag, so TestAllPlaced fails
            // until the red candle is placed on red again. The candle displays in the slot are
            // left as they were.
            redMissing.SetActive(true);
            redCandleCorrectPlaced = false;
        }
        if (_name == "Green Candle Missing")
        {
            // Same reset for the green slot.
            greenMissing.SetActive(true);
            greenCandleCorrectPlaced = false;
        }
        if (_name == "Orange Candle Missing")
        {
            // Same reset for the orange slot.
            orangeMissing.SetActive(true);
            orangeCandleCorrectPlaced = false;
        }
        if (_name == "Purple Candle Missing")
        {
            // Same reset for the purple slot.
            purpleMissing.SetActive(true);
            purpleCandleCorrectPlaced = false;
        }
        if (_name == "Blue Candle Missing")
        {
            // Same reset for the blue slot.
            blueMissing.SetActive(true);
            blueCandleCorrectPlaced = false;
        }
        if (_name == "Torquoise Candle Missing")
        {
            // Same reset for the torquoise slot.
            torquoiseMissing.SetActive(true);
            torquoiseCandleCorrectPlaced = false;
        }
    }
}
