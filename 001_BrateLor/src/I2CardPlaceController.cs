/*
 * Runs an eight-slot card puzzle. PlaceCard takes the name of the card being placed, reads from
 * the shared InventoryController which empty slot the player clicked, and calls one of sixty-four
 * placement methods, one for each card and area pair. Each placement method shows that card in the
 * area, hides the rest, clears the card's inventory flag, writes that card's correct flag and then
 * calls TestAllPlaced. Activate shows an area's placeholder again and clears the flag of the card
 * that belongs there. When all eight flags are true, TestAllPlaced runs its completion branch
 * once. Start must have found ic before any placement runs.
 */
using UnityEngine;

public class I2CardPlaceController : MonoBehaviour {
    /// <summary>
    /// Set to true inside TestAllPlaced the first time all eight flags are true. While it is true,
    /// that method skips its whole completion branch, so the achievement, doors, component removal
    /// and audio happen once. Because it is public, setting it true beforehand would also keep
    /// completion from ever running.
    /// </summary>
    public bool isComplete;
    /// <summary>
    /// OpenDoor is called on both doors in TestAllPlaced when the puzzle is first solved. Both
    /// references need to be assigned in the Inspector, because that call is not wrapped in a try.
    /// </summary>
    public PokerCabinetDoor leftDoor;
    public PokerCabinetDoor rightDoor;
    /// <summary>
    /// Cached in Start by looking up an object by name. PlaceCard reads whatWorldObjectClicked from
    /// it and calls InventoryPopupClose on it. Every placement method clears a hasCard flag on it.
    /// Nothing else here assigns it, so all of those paths depend on Start's lookup having
    /// succeeded.
    /// </summary>
    InventoryController ic;
    /// <summary>
    /// Each flag is per card, not per area. Within this class, exactly one placement method sets
    /// each flag true: card 4 in area 1, card 2 in area 2, card 6 in area 3, card 3 in area 4, card
    /// 5 in area 5, card 1 in area 6, card 7 in area 7 and card 8 in area 8. Placing that card in
    /// any other area sets its flag false, and so does Activate for that card's solution area.
    /// </summary>
    public bool Card1CorrectPlaced, Card2CorrectPlaced, Card3CorrectPlaced, Card4CorrectPlaced, Card5CorrectPlaced, Card6CorrectPlaced, Card7CorrectPlaced, Card8CorrectPlaced;  //these are the win conditions of the puzzle cabinet

    //each area has the 8 possible cards placed in the box, along with the "Card#_Empty" card
    [Header ("Area 1 Cards")]
    public GameObject card1OnA1;
    /// <summary>
    /// Each cardNOnA1 field is the object that shows card N sitting in area 1. Every area-1
    /// placement method leaves exactly one of these eight active and hides the other seven and
    /// A1Empty.
    /// </summary>
    public GameObject card2OnA1;
    public GameObject card3OnA1;
    public GameObject card4OnA1;
    public GameObject card5OnA1;
    public GameObject card6OnA1;
    public GameObject card7OnA1;
    public GameObject card8OnA1;
    /// <summary>
    /// Placeholder for area 1. Area-1 placement methods hide it, and Activate("Card1_Empty") shows
    /// it again. PlaceCard routes to area 1 only when the clicked world object name is
    /// "Card1_Empty".
    /// </summary>
    public GameObject A1Empty;

    [Header ("Area 2 Cards")]
    public GameObject card1OnA2;
    /// <summary>
    /// Area 2 uses the same nine-object layout as area 1. It is reached through "Card2_Empty", and
    /// card 2 is the card whose placement here sets its flag true.
    /// </summary>
    public GameObject card2OnA2;
    public GameObject card3OnA2;
    public GameObject card4OnA2;
    public GameObject card5OnA2;
    public GameObject card6OnA2;
    public GameObject card7OnA2;
    public GameObject card8OnA2;
    /// <summary>
    /// Area 2's placeholder. It is hidden by every area-2 placement and shown again by
    /// Activate("Card2_Empty").
    /// </summary>
    public GameObject A2Empty;

    [Header ("Area 3 Cards")]
    public GameObject card1OnA3;
    /// <summary>
    /// Area 3 uses the same layout. It is reached through "Card3_Empty", and card 6 is the card
    /// whose placement here sets its flag true.
    /// </summary>
    public GameObject card2OnA3;
    public GameObject card3OnA3;
    public GameObject card4OnA3;
    public GameObject card5OnA3;
    public GameObject card6OnA3;
    public GameObject card7OnA3;
    public GameObject card8OnA3;
    public GameObject A3Empty;

    [Header ("Area 4 Cards")]
    public GameObject card1OnA4;
    /// <summary>
    /// Area 4 uses the same layout. It is reached through "Card4_Empty", and card 3 is the correct
    /// card here.
    /// </summary>
    public GameObject card2OnA4;
    public GameObject card3OnA4;
    public GameObject card4OnA4;
    public GameObject card5OnA4;
    public GameObject card6OnA4;
    public GameObject card7OnA4;
    public GameObject card8OnA4;
    public GameObject A4Empty;

    [Header ("Area 5 Cards")]
    public GameObject card1OnA5;
    /// <summary>
    /// Area 5 uses the same layout. It is reached through "Card5_Empty", and card 5 is the correct
    /// card here.
    /// </summary>
    public GameObject card2OnA5;
    public GameObject card3OnA5;
    public GameObject card4OnA5;
    public GameObject card5OnA5;
    public GameObject card6OnA5;
    public GameObject card7OnA5;
    public GameObject card8OnA5;
    public GameObject A5Empty;

    [Header ("Area 6 Cards")]
    public GameObject card1OnA6;
    /// <summary>
    /// Area 6 uses the same layout. It is reached through "Card6_Empty", and card 1 is the correct
    /// card here.
    /// </summary>
    public GameObject card2OnA6;
    public GameObject card3OnA6;
    public GameObject card4OnA6;
    public GameObject card5OnA6;
    public GameObject card6OnA6;
    public GameObject card7OnA6;
    public GameObject card8OnA6;
    public GameObject A6Empty;

    [Header ("Area 7 Cards")]
    public GameObject card1OnA7;
    /// <summary>
    /// Area 7 uses the same layout. It is reached through "Card7_Empty", and card 7 is the correct
    /// card here.
    /// </summary>
    public GameObject card2OnA7;
    public GameObject card3OnA7;
    public GameObject card4OnA7;
    public GameObject card5OnA7;
    public GameObject card6OnA7;
    public GameObject card7OnA7;
    public GameObject card8OnA7;
    public GameObject A7Empty;

    [Header ("Area 8 Cards")]
    public GameObject card1OnA8;
    /// <summary>
    /// Area 8 uses the same layout. It is reached through "Card8_Empty", and card 8 is the correct
    /// card here.
    /// </summary>
    public GameObject card2OnA8;
    public GameObject card3OnA8;
    public GameObject card4OnA8;
    public GameObject card5OnA8;
    public GameObject card6OnA8;
    public GameObject card7OnA8;
    public GameObject card8OnA8;
    public GameObject A8Empty;

    /// <summary>
    /// Play is the first call in every one of the sixty-four placement methods. The sound plays on
    /// every placement, correct or not, including putting the same card back into an area that
    /// already shows it.
    /// </summary>
    public AudioSource source; //audio source to play each card place sound effect
	// Use this for initialization
	void Start () {
        try
        {
            // If no object has that name, GameObject.Find returns null and the chained
            // GetComponent throws a NullReferenceException. The catch turns that into a printed
            // message naming this object, and ic stays null.
            ic = GameObject.Find("InventoryController").GetComponent<InventoryController>();
        }
        catch{
            print("cant find invent controller on " + this.gameObject.name);
        }
    }

    /// <summary>
    /// Dispatch works in two steps: the clicked placeholder name picks the area ("CardK_Empty"
    /// selects area K), and objectPlacingDown picks the card. For example, whatWorldObjectClicked
    /// "Card3_Empty" with objectPlacingDown "Card6" reaches Card6OnArea3, which sets
    /// Card6CorrectPlaced true. A null objectPlacingDown fails every guard, so nothing happens and
    /// the popup stays open.
    /// </summary>
    public void PlaceCard(string objectPlacingDown)  //this overarching script only actually places a card down when a card is placed down by the player
    {
            // Area 1 block. The eight area blocks are separate if statements, not an else-if
            // chain, and each one reads ic.whatWorldObjectClicked again. The eight names they
            // compare against are all different.
            if (ic.whatWorldObjectClicked == "Card1_Empty" && objectPlacingDown != null) //is the item clicked in the world an empty card?
            {
                // Only the exact strings "Card1" through "Card8" match. A C# string switch
                // compares ordinally and case-sensitively, so a name such as "card1" falls through
                // to default.
                switch(objectPlacingDown)
                {
                    case "Card1":
                        Card1OnArea1();
                        // The popup is closed only after a placement method has run, so it closes
                        // only when the card name was recognised.
                        ic.InventoryPopupClose();
                        break;

                    case "Card2":
                        Card2OnArea1();
                        ic.InventoryPopupClose();
                        break;

                    case "Card3":
                        Card3OnArea1();
                        ic.InventoryPopupClose();
                        break;

                    // Card 4 is area 1's solution: Card4OnArea1 is the only area-1 method that
                    // sets a flag true.
                    case "Card4":
                        Card4OnArea1();
                        ic.InventoryPopupClose();
                        break;

                    case "Card5":
                        Card5OnArea1();
                        ic.InventoryPopupClose();
                        break;

                    case "Card6":
                        Card6OnArea1();
                        ic.InventoryPopupClose();
                        break;

                    case "Card7":
                        Card7OnArea1();
                        ic.InventoryPopupClose();
                        break;

                    case "Card8":
                        Card8OnArea1();
                        ic.InventoryPopupClose();
                        break;

                    // An unrecognised card name leaves the area's objects, the inventory flags,
                    // the card flags and the popup untouched.
                    default:
                        
                        break;
                }
            }
        

        // Area 2 block. Card N goes to CardNOnArea2, the same pattern as area 1.
        if (ic.whatWorldObjectClicked == "Card2_Empty" && objectPlacingDown != null) 
        {
            switch (objectPlacingDown)
            {
                case "Card1":
                    Card1OnArea2();
                    ic.InventoryPopupClose();
                    break;

                // Card 2 is the card that belongs in area 2, so this branch is the only one in
                // this block that makes a flag true.
                case "Card2":
                    Card2OnArea2();
                    ic.InventoryPopupClose();
                    break;

                case "Card3":
                    Card3OnArea2();
                    ic.InventoryPopupClose();
                    break;

                case "Card4":
                    Card4OnArea2();
                    ic.InventoryPopupClose();
                    break;

                case "Card5":
                    Card5OnArea2();
                    ic.InventoryPopupClose();
                    break;

                case "Card6":
                    Card6OnArea2();
                    ic.InventoryPopupClose();
                    break;

                case "Card7":
                    Card7OnArea2();
                    ic.InventoryPopupClose();
                    break;

                case "Card8":
                    Card8OnArea2();
                    ic.InventoryPopupClose();
                    break;

                default:
                    
                    break;
            }
        }

        // Area 3 block. The card that belongs here is card 6, not card 3.
        if (ic.whatWorldObjectClicked == "Card3_Empty" && objectPlacingDown != null)
        {
            switch (objectPlacingDown)
            {
                case "Card1":
                    Card1OnArea3();
                    ic.InventoryPopupClose();
                    break;

                case "Card2":
                    Card2OnArea3();
                    ic.InventoryPopupClose();
                    break;

                case "Card3":
                    Card3OnArea3();
                    ic.InventoryPopupClose();
                    break;

                case "Card4":
                    Card4OnArea3();
                    ic.InventoryPopupClose();
                    break;

                case "Card5":
                    Card5OnArea3();
                    ic.InventoryPopupClose();
                    break;

                // Card6OnArea3 sets Card6CorrectPlaced true; the other seven cases in this block
                // set their card's flag false.
                case "Card6":
                    Card6OnArea3();
                    ic.InventoryPopupClose();
                    break;

                case "Card7":
                    Card7OnArea3();
                    ic.InventoryPopupClose();
                    break;

                case "Card8":
                    Card8OnArea3();
                    ic.InventoryPopupClose();
                    break;

                default:
                    
                    break;
            }
        }
        // Area 4 block. Card 3 is the card that belongs here.
        if (ic.whatWorldObjectClicked == "Card4_Empty" && objectPlacingDown != null)
        {
            switch (objectPlacingDown)
            {
                case "Card1":
                    Card1OnArea4();
                    ic.InventoryPopupClose();
                    break;

                case "Card2":
                    Card2OnArea4();
                    ic.InventoryPopupClose();
                    break;

                // The solution branch for area 4; Card3OnArea4 is the only method that sets
                // Card3CorrectPlaced true.
                case "Card3":
                    Card3OnArea4();
                    ic.InventoryPopupClose();
                    break;

                case "Card4":
                    Card4OnArea4();
                    ic.InventoryPopupClose();
                    break;

                case "Card5":
                    Card5OnArea4();
                    ic.InventoryPopupClose();
                    break;

                case "Card6":
                    Card6OnArea4();
                    ic.InventoryPopupClose();
                    break;

                case "Card7":
                    Card7OnArea4();
                    ic.InventoryPopupClose();
                    break;

                case "Card8":
                    Card8OnArea4();
                    ic.InventoryPopupClose();
                    break;

                default:
                    
                    break;
            }
        }
        // Area 5 block. Card 5 is the card that belongs here, and its number matches the area.
        if (ic.whatWorldObjectClicked == "Card5_Empty" && objectPlacingDown != null)
        {
            switch (objectPlacingDown)
            {
                case "Card1":
                    Card1OnArea5();
                    ic.InventoryPopupClose();
                    break;

                case "Card2":
                    Card2OnArea5();
                    ic.InventoryPopupClose();
                    break;

                case "Card3":
                    Card3OnArea5();
                    ic.InventoryPopupClose();
                    break;

                case "Card4":
                    Card4OnArea5();
                    ic.InventoryPopupClose();
                    break;

                // The solution branch for area 5.
                case "Card5":
                    Card5OnArea5();
                    ic.InventoryPopupClose();
                    break;

                case "Card6":
                    Card6OnArea5();
                    ic.InventoryPopupClose();
                    break;

                case "Card7":
                    Card7OnArea5();
                    ic.InventoryPopupClose();
                    break;

                case "Card8":
                    Card8OnArea5();
                    ic.InventoryPopupClose();
                    break;

                default:
                    
                    break;
            }
        }
        // Area 6 block. Card 1 is the card that belongs here.
        if (ic.whatWorldObjectClicked == "Card6_Empty" && objectPlacingDown != null)
        {
            switch (objectPlacingDown)
            {
                // Card1OnArea6 is the only method in this class that sets Card1CorrectPlaced true.
                case "Card1":
                    Card1OnArea6();
                    ic.InventoryPopupClose();
                    break;

                case "Card2":
                    Card2OnArea6();
                    ic.InventoryPopupClose();
                    break;

                case "Card3":
                    Card3OnArea6();
                    ic.InventoryPopupClose();
                    break;

                case "Card4":
                    Card4OnArea6();
                    ic.InventoryPopupClose();
                    break;

                case "Card5":
                    Card5OnArea6();
                    ic.InventoryPopupClose();
                    break;

                case "Card6":
                    Card6OnArea6();
                    ic.InventoryPopupClose();
                    break;

                case "Card7":
                    Card7OnArea6();
                    ic.InventoryPopupClose();
                    break;

                case "Card8":
                    Card8OnArea6();
                    ic.InventoryPopupClose();
                    break;

                default:
                    
                    break;
            }
        }
        // Area 7 block. Card 7 is the card that belongs here.
        if (ic.whatWorldObjectClicked == "Card7_Empty" && objectPlacingDown != null)
        {
            switch (objectPlacingDown)
            {
                case "Card1":
                    Card1OnArea7();
                    ic.InventoryPopupClose();
                    break;

                case "Card2":
                    Card2OnArea7();
                    ic.InventoryPopupClose();
                    break;

                case "Card3":
                    Card3OnArea7();
                    ic.InventoryPopupClose();
                    break;

                case "Card4":
                    Card4OnArea7();
                    ic.InventoryPopupClose();
                    break;

                case "Card5":
                    Card5OnArea7();
                    ic.InventoryPopupClose();
                    break;

                case "Card6":
                    Card6OnArea7();
                    ic.InventoryPopupClose();
                    break;

                // The solution branch for area 7.
                case "Card7":
                    Card7OnArea7();
                    ic.InventoryPopupClose();
                    break;

                case "Card8":
                    Card8OnArea7();
                    ic.InventoryPopupClose();
                    break;

                default:
                    
                    break;
            }
        }
        // Area 8 block. Card 8 is the card that belongs here.
        if (ic.whatWorldObjectClicked == "Card8_Empty" && objectPlacingDown != null)
        {
            switch (objectPlacingDown)
            {
                case "Card1":
                    Card1OnArea8();
                    ic.InventoryPopupClose();
                    break;

                case "Card2":
                    Card2OnArea8();
                    ic.InventoryPopupClose();
                    break;

                case "Card3":
                    Card3OnArea8();
                    ic.InventoryPopupClose();
                    break;

                case "Card4":
                    Card4OnArea8();
                    ic.InventoryPopupClose();
                    break;

                case "Card5":
                    Card5OnArea8();
                    ic.InventoryPopupClose();
                    break;

                case "Card6":
                    Card6OnArea8();
                    ic.InventoryPopupClose();
                    break;

                case "Card7":
                    Card7OnArea8();
                    ic.InventoryPopupClose();
                    break;

                // The solution branch for area 8; Card8OnArea8 is the only method that sets
                // Card8CorrectPlaced true.
                case "Card8":
                    Card8OnArea8();
                    ic.InventoryPopupClose();
                    break;

                default:
                    
                    break;
            }
        }


    }

    public void Card1OnArea1() //these are all the functions that place a card in that slot
                               //turn on each card in the column, turn off all others
    {
        // Every placement method follows this order: play the sound, clear the card's inventory
        // flag, switch which objects in the area are visible, write the card's flag, then test.
        // The flag has to be written before TestAllPlaced, because that method reads all eight
        // flags at the moment it is called.
        source.Play();
        // The hasCard index always follows the card number, not the area number. Card 1 placed in
        // any area clears hasCard1.
        ic.hasCard1 = false;
        // After these nine calls exactly one area-1 object is active: the card just placed. Hiding
        // the other seven replaces any card the area already showed, and hiding A1Empty removes
        // the placeholder.
        card1OnA1.SetActive(true);
        card2OnA1.SetActive(false);
        card3OnA1.SetActive(false);
        card4OnA1.SetActive(false);
        card5OnA1.SetActive(false);
        card6OnA1.SetActive(false);
        card7OnA1.SetActive(false);
        card8OnA1.SetActive(false);
        A1Empty.SetActive(false);
        Card1CorrectPlaced = false; //set the win condition to false
        TestAllPlaced();  //test if the puzzle is solved yet
    }

    /// <summary>
    /// Wrong placement for area 1: card 2 shown, Card2CorrectPlaced cleared.
    /// </summary>
    public void Card2OnArea1()
    {
        source.Play();
        ic.hasCard2 = false;
        card1OnA1.SetActive(false);
        card2OnA1.SetActive(true);
        card3OnA1.SetActive(false);
        card4OnA1.SetActive(false);
        card5OnA1.SetActive(false);
        card6OnA1.SetActive(false);
        card7OnA1.SetActive(false);
        card8OnA1.SetActive(false);
        A1Empty.SetActive(false);
        Card2CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card3OnArea1()
    {
        source.Play();
        ic.hasCard3 = false;
        card1OnA1.SetActive(false);
        card2OnA1.SetActive(false);
        card3OnA1.SetActive(true);
        card4OnA1.SetActive(false);
        card5OnA1.SetActive(false);
        card6OnA1.SetActive(false);
        card7OnA1.SetActive(false);
        card8OnA1.SetActive(false);
        A1Empty.SetActive(false);
        Card3CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Solution placement for area 1. Card4CorrectPlaced stays true until card 4 is placed in any
    /// other area or Activate receives "Card1_Empty". Those are the only places in this class that
    /// clear it.
    /// </summary>
    public void Card4OnArea1()
    {
        source.Play();
        ic.hasCard4 = false;
        card1OnA1.SetActive(false);
        card2OnA1.SetActive(false);
        card3OnA1.SetActive(false);
        card4OnA1.SetActive(true);
        card5OnA1.SetActive(false);
        card6OnA1.SetActive(false);
        card7OnA1.SetActive(false);
        card8OnA1.SetActive(false);
        A1Empty.SetActive(false);
        // If the other seven flags are already true, this assignment lets the next call's test
        // pass and triggers completion.
        Card4CorrectPlaced = true;
        TestAllPlaced();
    }

    public void Card5OnArea1()
    {
        source.Play();
        ic.hasCard5 = false;
        card1OnA1.SetActive(false);
        card2OnA1.SetActive(false);
        card3OnA1.SetActive(false);
        card4OnA1.SetActive(false);
        card5OnA1.SetActive(true);
        card6OnA1.SetActive(false);
        card7OnA1.SetActive(false);
        card8OnA1.SetActive(false);
        A1Empty.SetActive(false);
        Card5CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Wrong placement for area 1. Card 6 belongs in area 3, so its flag is cleared here even if
    /// card 6 was correctly placed there before.
    /// </summary>
    public void Card6OnArea1()
    {
        source.Play();
        ic.hasCard6 = false;
        card1OnA1.SetActive(false);
        card2OnA1.SetActive(false);
        card3OnA1.SetActive(false);
        card4OnA1.SetActive(false);
        card5OnA1.SetActive(false);
        card6OnA1.SetActive(true);
        card7OnA1.SetActive(false);
        card8OnA1.SetActive(false);
        A1Empty.SetActive(false);
        Card6CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card7OnArea1()
    {
        source.Play();
        ic.hasCard7 = false;
        card1OnA1.SetActive(false);
        card2OnA1.SetActive(false);
        card3OnA1.SetActive(false);
        card4OnA1.SetActive(false);
        card5OnA1.SetActive(false);
        card6OnA1.SetActive(false);
        card7OnA1.SetActive(true);
        card8OnA1.SetActive(false);
        A1Empty.SetActive(false);
        Card7CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card8OnArea1()
    {
        source.Play();
        ic.hasCard8 = false;
        card1OnA1.SetActive(false);
        card2OnA1.SetActive(false);
        card3OnA1.SetActive(false);
        card4OnA1.SetActive(false);
        card5OnA1.SetActive(false);
        card6OnA1.SetActive(false);
        card7OnA1.SetActive(false);
        card8OnA1.SetActive(true);
        A1Empty.SetActive(false);
        Card8CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Area-2 methods repeat the area-1 pattern on the cardNOnA2 objects and A2Empty. Only
    /// Card2OnArea2 writes true.
    /// </summary>
    public void Card1OnArea2()
    {
        source.Play();
        ic.hasCard1 = false;
        card1OnA2.SetActive(true);
        card2OnA2.SetActive(false);
        card3OnA2.SetActive(false);
        card4OnA2.SetActive(false);
        card5OnA2.SetActive(false);
        card6OnA2.SetActive(false);
        card7OnA2.SetActive(false);
        card8OnA2.SetActive(false);
        A2Empty.SetActive(false);
        Card1CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Solution placement for area 2. Card2CorrectPlaced becomes true and stays true until card 2
    /// goes into another area or Activate("Card2_Empty") runs.
    /// </summary>
    public void Card2OnArea2()
    {
        source.Play();
        ic.hasCard2 = false;
        card1OnA2.SetActive(false);
        card2OnA2.SetActive(true);
        card3OnA2.SetActive(false);
        card4OnA2.SetActive(false);
        card5OnA2.SetActive(false);
        card6OnA2.SetActive(false);
        card7OnA2.SetActive(false);
        card8OnA2.SetActive(false);
        A2Empty.SetActive(false);
        // Worked case: with the other seven flags already true, this write makes all eight true,
        // and the TestAllPlaced call below runs the completion branch.
        Card2CorrectPlaced = true;
        TestAllPlaced();
    }

    public void Card3OnArea2()
    {
        source.Play();
        ic.hasCard3 = false;
        card1OnA2.SetActive(false);
        card2OnA2.SetActive(false);
        card3OnA2.SetActive(true);
        card4OnA2.SetActive(false);
        card5OnA2.SetActive(false);
        card6OnA2.SetActive(false);
        card7OnA2.SetActive(false);
        card8OnA2.SetActive(false);
        A2Empty.SetActive(false);
        Card3CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card4OnArea2()
    {
        source.Play();
        ic.hasCard4 = false;
        card1OnA2.SetActive(false);
        card2OnA2.SetActive(false);
        card3OnA2.SetActive(false);
        card4OnA2.SetActive(true);
        card5OnA2.SetActive(false);
        card6OnA2.SetActive(false);
        card7OnA2.SetActive(false);
        card8OnA2.SetActive(false);
        A2Empty.SetActive(false);
        Card4CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card5OnArea2()
    {
        source.Play();
        ic.hasCard5 = false;
        card1OnA2.SetActive(false);
        card2OnA2.SetActive(false);
        card3OnA2.SetActive(false);
        card4OnA2.SetActive(false);
        card5OnA2.SetActive(true);
        card6OnA2.SetActive(false);
        card7OnA2.SetActive(false);
        card8OnA2.SetActive(false);
        A2Empty.SetActive(false);
        Card5CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card6OnArea2()
    {
        source.Play();
        ic.hasCard6 = false;
        card1OnA2.SetActive(false);
        card2OnA2.SetActive(false);
        card3OnA2.SetActive(false);
        card4OnA2.SetActive(false);
        card5OnA2.SetActive(false);
        card6OnA2.SetActive(true);
        card7OnA2.SetActive(false);
        card8OnA2.SetActive(false);
        A2Empty.SetActive(false);
        Card6CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card7OnArea2()
    {
        source.Play();
        ic.hasCard7 = false;
        card1OnA2.SetActive(false);
        card2OnA2.SetActive(false);
        card3OnA2.SetActive(false);
        card4OnA2.SetActive(false);
        card5OnA2.SetActive(false);
        card6OnA2.SetActive(false);
        card7OnA2.SetActive(true);
        card8OnA2.SetActive(false);
        A2Empty.SetActive(false);
        Card7CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card8OnArea2()
    {
        source.Play();
        ic.hasCard8 = false;
        card1OnA2.SetActive(false);
        card2OnA2.SetActive(false);
        card3OnA2.SetActive(false);
        card4OnA2.SetActive(false);
        card5OnA2.SetActive(false);
        card6OnA2.SetActive(false);
        card7OnA2.SetActive(false);
        card8OnA2.SetActive(true);
        A2Empty.SetActive(false);
        Card8CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Area-3 methods act on the cardNOnA3 objects and A3Empty. Here the correct card is card 6, so
    /// Card3OnArea3 below clears Card3CorrectPlaced rather than setting it.
    /// </summary>
    public void Card1OnArea3()
    {
        source.Play();
        ic.hasCard1 = false;
        card1OnA3.SetActive(true);
        card2OnA3.SetActive(false);
        card3OnA3.SetActive(false);
        card4OnA3.SetActive(false);
        card5OnA3.SetActive(false);
        card6OnA3.SetActive(false);
        card7OnA3.SetActive(false);
        card8OnA3.SetActive(false);
        A3Empty.SetActive(false);
        Card1CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card2OnArea3()
    {
        source.Play();
        ic.hasCard2 = false;
        card1OnA3.SetActive(false);
        card2OnA3.SetActive(true);
        card3OnA3.SetActive(false);
        card4OnA3.SetActive(false);
        card5OnA3.SetActive(false);
        card6OnA3.SetActive(false);
        card7OnA3.SetActive(false);
        card8OnA3.SetActive(false);
        A3Empty.SetActive(false);
        Card2CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Card 3 belongs in area 4, so placing it in the area with its own number still counts as
    /// wrong.
    /// </summary>
    public void Card3OnArea3()
    {
        source.Play();
        ic.hasCard3 = false;
        card1OnA3.SetActive(false);
        card2OnA3.SetActive(false);
        card3OnA3.SetActive(true);
        card4OnA3.SetActive(false);
        card5OnA3.SetActive(false);
        card6OnA3.SetActive(false);
        card7OnA3.SetActive(false);
        card8OnA3.SetActive(false);
        A3Empty.SetActive(false);
        Card3CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card4OnArea3()
    {
        source.Play();
        ic.hasCard4 = false;
        card1OnA3.SetActive(false);
        card2OnA3.SetActive(false);
        card3OnA3.SetActive(false);
        card4OnA3.SetActive(true);
        card5OnA3.SetActive(false);
        card6OnA3.SetActive(false);
        card7OnA3.SetActive(false);
        card8OnA3.SetActive(false);
        A3Empty.SetActive(false);
        Card4CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card5OnArea3()
    {
        source.Play();
        ic.hasCard5 = false;
        card1OnA3.SetActive(false);
        card2OnA3.SetActive(false);
        card3OnA3.SetActive(false);
        card4OnA3.SetActive(false);
        card5OnA3.SetActive(true);
        card6OnA3.SetActive(false);
        card7OnA3.SetActive(false);
        card8OnA3.SetActive(false);
        A3Empty.SetActive(false);
        Card5CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Solution placement for area 3: the only method that sets Card6CorrectPlaced true.
    /// Activate("Card3_Empty") clears it again.
    /// </summary>
    public void Card6OnArea3()
    {
        source.Play();
        ic.hasCard6 = false;
        card1OnA3.SetActive(false);
        card2OnA3.SetActive(false);
        card3OnA3.SetActive(false);
        card4OnA3.SetActive(false);
        card5OnA3.SetActive(false);
        card6OnA3.SetActive(true);
        card7OnA3.SetActive(false);
        card8OnA3.SetActive(false);
        A3Empty.SetActive(false);
        Card6CorrectPlaced = true;
        TestAllPlaced();
    }

    public void Card7OnArea3()
    {
        source.Play();
        ic.hasCard7 = false;
        card1OnA3.SetActive(false);
        card2OnA3.SetActive(false);
        card3OnA3.SetActive(false);
        card4OnA3.SetActive(false);
        card5OnA3.SetActive(false);
        card6OnA3.SetActive(false);
        card7OnA3.SetActive(true);
        card8OnA3.SetActive(false);
        A3Empty.SetActive(false);
        Card7CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card8OnArea3()
    {
        source.Play();
        ic.hasCard8 = false;
        card1OnA3.SetActive(false);
        card2OnA3.SetActive(false);
        card3OnA3.SetActive(false);
        card4OnA3.SetActive(false);
        card5OnA3.SetActive(false);
        card6OnA3.SetActive(false);
        card7OnA3.SetActive(false);
        card8OnA3.SetActive(true);
        A3Empty.SetActive(false);
        Card8CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Area-4 methods act on the cardNOnA4 objects and A4Empty. The correct card for this area is
    /// card 3.
    /// </summary>
    public void Card1OnArea4()
    {
        source.Play();
        ic.hasCard1 = false;
        card1OnA4.SetActive(true);
        card2OnA4.SetActive(false);
        card3OnA4.SetActive(false);
        card4OnA4.SetActive(false);
        card5OnA4.SetActive(false);
        card6OnA4.SetActive(false);
        card7OnA4.SetActive(false);
        card8OnA4.SetActive(false);
        A4Empty.SetActive(false);
        Card1CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card2OnArea4()
    {
        source.Play();
        ic.hasCard2 = false;
        card1OnA4.SetActive(false);
        card2OnA4.SetActive(true);
        card3OnA4.SetActive(false);
        card4OnA4.SetActive(false);
        card5OnA4.SetActive(false);
        card6OnA4.SetActive(false);
        card7OnA4.SetActive(false);
        card8OnA4.SetActive(false);
        A4Empty.SetActive(false);
        Card2CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Solution placement for area 4. Card3CorrectPlaced becomes true and is cleared by placing
    /// card 3 elsewhere or by Activate("Card4_Empty").
    /// </summary>
    public void Card3OnArea4()
    {
        source.Play();
        ic.hasCard3 = false;
        card1OnA4.SetActive(false);
        card2OnA4.SetActive(false);
        card3OnA4.SetActive(true);
        card4OnA4.SetActive(false);
        card5OnA4.SetActive(false);
        card6OnA4.SetActive(false);
        card7OnA4.SetActive(false);
        card8OnA4.SetActive(false);
        A4Empty.SetActive(false);
        Card3CorrectPlaced = true;
        TestAllPlaced();
    }

    /// <summary>
    /// Card 4 belongs in area 1, so this placement clears Card4CorrectPlaced.
    /// </summary>
    public void Card4OnArea4()
    {
        source.Play();
        ic.hasCard4 = false;
        card1OnA4.SetActive(false);
        card2OnA4.SetActive(false);
        card3OnA4.SetActive(false);
        card4OnA4.SetActive(true);
        card5OnA4.SetActive(false);
        card6OnA4.SetActive(false);
        card7OnA4.SetActive(false);
        card8OnA4.SetActive(false);
        A4Empty.SetActive(false);
        Card4CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card5OnArea4()
    {
        source.Play();
        ic.hasCard5 = false;
        card1OnA4.SetActive(false);
        card2OnA4.SetActive(false);
        card3OnA4.SetActive(false);
        card4OnA4.SetActive(false);
        card5OnA4.SetActive(true);
        card6OnA4.SetActive(false);
        card7OnA4.SetActive(false);
        card8OnA4.SetActive(false);
        A4Empty.SetActive(false);
        Card5CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card6OnArea4()
    {
        source.Play();
        ic.hasCard6 = false;
        card1OnA4.SetActive(false);
        card2OnA4.SetActive(false);
        card3OnA4.SetActive(false);
        card4OnA4.SetActive(false);
        card5OnA4.SetActive(false);
        card6OnA4.SetActive(true);
        card7OnA4.SetActive(false);
        card8OnA4.SetActive(false);
        A4Empty.SetActive(false);
        Card6CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card7OnArea4()
    {
        source.Play();
        ic.hasCard7 = false;
        card1OnA4.SetActive(false);
        card2OnA4.SetActive(false);
        card3OnA4.SetActive(false);
        card4OnA4.SetActive(false);
        card5OnA4.SetActive(false);
        card6OnA4.SetActive(false);
        card7OnA4.SetActive(true);
        card8OnA4.SetActive(false);
        A4Empty.SetActive(false);
        Card7CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card8OnArea4()
    {
        source.Play();
        ic.hasCard8 = false;
        card1OnA4.SetActive(false);
        card2OnA4.SetActive(false);
        card3OnA4.SetActive(false);
        card4OnA4.SetActive(false);
        card5OnA4.SetActive(false);
        card6OnA4.SetActive(false);
        card7OnA4.SetActive(false);
        card8OnA4.SetActive(true);
        A4Empty.SetActive(false);
        Card8CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Area-5 methods act on the cardNOnA5 objects and A5Empty. The correct card is card 5.
    /// </summary>
    public void Card1OnArea5()
    {
        source.Play();
        ic.hasCard1 = false;
        card1OnA5.SetActive(true);
        card2OnA5.SetActive(false);
        card3OnA5.SetActive(false);
        card4OnA5.SetActive(false);
        card5OnA5.SetActive(false);
        card6OnA5.SetActive(false);
        card7OnA5.SetActive(false);
        card8OnA5.SetActive(false);
        A5Empty.SetActive(false);
        Card1CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card2OnArea5()
    {
        source.Play();
        ic.hasCard2 = false;
        card1OnA5.SetActive(false);
        card2OnA5.SetActive(true);
        card3OnA5.SetActive(false);
        card4OnA5.SetActive(false);
        card5OnA5.SetActive(false);
        card6OnA5.SetActive(false);
        card7OnA5.SetActive(false);
        card8OnA5.SetActive(false);
        A5Empty.SetActive(false);
        Card2CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card3OnArea5()
    {
        source.Play();
        ic.hasCard3 = false;
        card1OnA5.SetActive(false);
        card2OnA5.SetActive(false);
        card3OnA5.SetActive(true);
        card4OnA5.SetActive(false);
        card5OnA5.SetActive(false);
        card6OnA5.SetActive(false);
        card7OnA5.SetActive(false);
        card8OnA5.SetActive(false);
        A5Empty.SetActive(false);
        Card3CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card4OnArea5()
    {
        source.Play();
        ic.hasCard4 = false;
        card1OnA5.SetActive(false);
        card2OnA5.SetActive(false);
        card3OnA5.SetActive(false);
        card4OnA5.SetActive(true);
        card5OnA5.SetActive(false);
        card6OnA5.SetActive(false);
        card7OnA5.SetActive(false);
        card8OnA5.SetActive(false);
        A5Empty.SetActive(false);
        Card4CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Solution placement for area 5: the only method that sets Card5CorrectPlaced true.
    /// </summary>
    public void Card5OnArea5()
    {
        source.Play();
        ic.hasCard5 = false;
        card1OnA5.SetActive(false);
        card2OnA5.SetActive(false);
        card3OnA5.SetActive(false);
        card4OnA5.SetActive(false);
        card5OnA5.SetActive(true);
        card6OnA5.SetActive(false);
        card7OnA5.SetActive(false);
        card8OnA5.SetActive(false);
        A5Empty.SetActive(false);
        Card5CorrectPlaced = true;
        TestAllPlaced();
    }

    public void Card6OnArea5()
    {
        source.Play();
        ic.hasCard6 = false;
        card1OnA5.SetActive(false);
        card2OnA5.SetActive(false);
        card3OnA5.SetActive(false);
        card4OnA5.SetActive(false);
        card5OnA5.SetActive(false);
        card6OnA5.SetActive(true);
        card7OnA5.SetActive(false);
        card8OnA5.SetActive(false);
        A5Empty.SetActive(false);
        Card6CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card7OnArea5()
    {
        source.Play();
        ic.hasCard7 = false;
        card1OnA5.SetActive(false);
        card2OnA5.SetActive(false);
        card3OnA5.SetActive(false);
        card4OnA5.SetActive(false);
        card5OnA5.SetActive(false);
        card6OnA5.SetActive(false);
        card7OnA5.SetActive(true);
        card8OnA5.SetActive(false);
        A5Empty.SetActive(false);
        Card7CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card8OnArea5()
    {
        source.Play();
        ic.hasCard8 = false;
        card1OnA5.SetActive(false);
        card2OnA5.SetActive(false);
        card3OnA5.SetActive(false);
        card4OnA5.SetActive(false);
        card5OnA5.SetActive(false);
        card6OnA5.SetActive(false);
        card7OnA5.SetActive(false);
        card8OnA5.SetActive(true);
        A5Empty.SetActive(false);
        Card8CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Area-6 methods act on the cardNOnA6 objects and A6Empty. This first method is also area 6's
    /// solution: it is the only one that sets Card1CorrectPlaced true, cleared later by placing
    /// card 1 elsewhere or by Activate("Card6_Empty").
    /// </summary>
    public void Card1OnArea6()
    {
        source.Play();
        ic.hasCard1 = false;
        card1OnA6.SetActive(true);
        card2OnA6.SetActive(false);
        card3OnA6.SetActive(false);
        card4OnA6.SetActive(false);
        card5OnA6.SetActive(false);
        card6OnA6.SetActive(false);
        card7OnA6.SetActive(false);
        card8OnA6.SetActive(false);
        A6Empty.SetActive(false);
        Card1CorrectPlaced = true;
        TestAllPlaced();
    }

    public void Card2OnArea6()
    {
        source.Play();
        ic.hasCard2 = false;
        card1OnA6.SetActive(false);
        card2OnA6.SetActive(true);
        card3OnA6.SetActive(false);
        card4OnA6.SetActive(false);
        card5OnA6.SetActive(false);
        card6OnA6.SetActive(false);
        card7OnA6.SetActive(false);
        card8OnA6.SetActive(false);
        A6Empty.SetActive(false);
        Card2CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card3OnArea6()
    {
        source.Play();
        ic.hasCard3 = false;
        card1OnA6.SetActive(false);
        card2OnA6.SetActive(false);
        card3OnA6.SetActive(true);
        card4OnA6.SetActive(false);
        card5OnA6.SetActive(false);
        card6OnA6.SetActive(false);
        card7OnA6.SetActive(false);
        card8OnA6.SetActive(false);
        A6Empty.SetActive(false);
        Card3CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card4OnArea6()
    {
        source.Play();
        ic.hasCard4 = false;
        card1OnA6.SetActive(false);
        card2OnA6.SetActive(false);
        card3OnA6.SetActive(false);
        card4OnA6.SetActive(true);
        card5OnA6.SetActive(false);
        card6OnA6.SetActive(false);
        card7OnA6.SetActive(false);
        card8OnA6.SetActive(false);
        A6Empty.SetActive(false);
        Card4CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card5OnArea6()
    {
        source.Play();
        ic.hasCard5 = false;
        card1OnA6.SetActive(false);
        card2OnA6.SetActive(false);
        card3OnA6.SetActive(false);
        card4OnA6.SetActive(false);
        card5OnA6.SetActive(true);
        card6OnA6.SetActive(false);
        card7OnA6.SetActive(false);
        card8OnA6.SetActive(false);
        A6Empty.SetActive(false);
        Card5CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Card 6 belongs in area 3, so this placement clears Card6CorrectPlaced.
    /// </summary>
    public void Card6OnArea6()
    {
        source.Play();
        ic.hasCard6 = false;
        card1OnA6.SetActive(false);
        card2OnA6.SetActive(false);
        card3OnA6.SetActive(false);
        card4OnA6.SetActive(false);
        card5OnA6.SetActive(false);
        card6OnA6.SetActive(true);
        card7OnA6.SetActive(false);
        card8OnA6.SetActive(false);
        A6Empty.SetActive(false);
        Card6CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card7OnArea6()
    {
        source.Play();
        ic.hasCard7 = false;
        card1OnA6.SetActive(false);
        card2OnA6.SetActive(false);
        card3OnA6.SetActive(false);
        card4OnA6.SetActive(false);
        card5OnA6.SetActive(false);
        card6OnA6.SetActive(false);
        card7OnA6.SetActive(true);
        card8OnA6.SetActive(false);
        A6Empty.SetActive(false);
        Card7CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card8OnArea6()
    {
        source.Play();
        ic.hasCard8 = false;
        card1OnA6.SetActive(false);
        card2OnA6.SetActive(false);
        card3OnA6.SetActive(false);
        card4OnA6.SetActive(false);
        card5OnA6.SetActive(false);
        card6OnA6.SetActive(false);
        card7OnA6.SetActive(false);
        card8OnA6.SetActive(true);
        A6Empty.SetActive(false);
        Card8CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Area-7 methods act on the cardNOnA7 objects and A7Empty. The correct card is card 7.
    /// </summary>
    public void Card1OnArea7()
    {
        source.Play();
        ic.hasCard1 = false;
        card1OnA7.SetActive(true);
        card2OnA7.SetActive(false);
        card3OnA7.SetActive(false);
        card4OnA7.SetActive(false);
        card5OnA7.SetActive(false);
        card6OnA7.SetActive(false);
        card7OnA7.SetActive(false);
        card8OnA7.SetActive(false);
        A7Empty.SetActive(false);
        Card1CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card2OnArea7()
    {
        source.Play();
        ic.hasCard2 = false;
        card1OnA7.SetActive(false);
        card2OnA7.SetActive(true);
        card3OnA7.SetActive(false);
        card4OnA7.SetActive(false);
        card5OnA7.SetActive(false);
        card6OnA7.SetActive(false);
        card7OnA7.SetActive(false);
        card8OnA7.SetActive(false);
        A7Empty.SetActive(false);
        Card2CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card3OnArea7()
    {
        source.Play();
        ic.hasCard3 = false;
        card1OnA7.SetActive(false);
        card2OnA7.SetActive(false);
        card3OnA7.SetActive(true);
        card4OnA7.SetActive(false);
        card5OnA7.SetActive(false);
        card6OnA7.SetActive(false);
        card7OnA7.SetActive(false);
        card8OnA7.SetActive(false);
        A7Empty.SetActive(false);
        Card3CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card4OnArea7()
    {
        source.Play();
        ic.hasCard4 = false;
        card1OnA7.SetActive(false);
        card2OnA7.SetActive(false);
        card3OnA7.SetActive(false);
        card4OnA7.SetActive(true);
        card5OnA7.SetActive(false);
        card6OnA7.SetActive(false);
        card7OnA7.SetActive(false);
        card8OnA7.SetActive(false);
        A7Empty.SetActive(false);
        Card4CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card5OnArea7()
    {
        source.Play();
        ic.hasCard5 = false;
        card1OnA7.SetActive(false);
        card2OnA7.SetActive(false);
        card3OnA7.SetActive(false);
        card4OnA7.SetActive(false);
        card5OnA7.SetActive(true);
        card6OnA7.SetActive(false);
        card7OnA7.SetActive(false);
        card8OnA7.SetActive(false);
        A7Empty.SetActive(false);
        Card5CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card6OnArea7()
    {
        source.Play();
        ic.hasCard6 = false;
        card1OnA7.SetActive(false);
        card2OnA7.SetActive(false);
        card3OnA7.SetActive(false);
        card4OnA7.SetActive(false);
        card5OnA7.SetActive(false);
        card6OnA7.SetActive(true);
        card7OnA7.SetActive(false);
        card8OnA7.SetActive(false);
        A7Empty.SetActive(false);
        Card6CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Solution placement for area 7: the only method that sets Card7CorrectPlaced true.
    /// </summary>
    public void Card7OnArea7()
    {
        source.Play();
        ic.hasCard7 = false;
        card1OnA7.SetActive(false);
        card2OnA7.SetActive(false);
        card3OnA7.SetActive(false);
        card4OnA7.SetActive(false);
        card5OnA7.SetActive(false);
        card6OnA7.SetActive(false);
        card7OnA7.SetActive(true);
        card8OnA7.SetActive(false);
        A7Empty.SetActive(false);
        Card7CorrectPlaced = true;
        TestAllPlaced();
    }

    public void Card8OnArea7()
    {
        source.Play();
        ic.hasCard8 = false;
        card1OnA7.SetActive(false);
        card2OnA7.SetActive(false);
        card3OnA7.SetActive(false);
        card4OnA7.SetActive(false);
        card5OnA7.SetActive(false);
        card6OnA7.SetActive(false);
        card7OnA7.SetActive(false);
        card8OnA7.SetActive(true);
        A7Empty.SetActive(false);
        Card8CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Area-8 methods act on the cardNOnA8 objects and A8Empty. The correct card is card 8.
    /// </summary>
    public void Card1OnArea8()
    {
        source.Play();
        ic.hasCard1 = false;
        card1OnA8.SetActive(true);
        card2OnA8.SetActive(false);
        card3OnA8.SetActive(false);
        card4OnA8.SetActive(false);
        card5OnA8.SetActive(false);
        card6OnA8.SetActive(false);
        card7OnA8.SetActive(false);
        card8OnA8.SetActive(false);
        A8Empty.SetActive(false);
        Card1CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card2OnArea8()
    {
        source.Play();
        ic.hasCard2 = false;
        card1OnA8.SetActive(false);
        card2OnA8.SetActive(true);
        card3OnA8.SetActive(false);
        card4OnA8.SetActive(false);
        card5OnA8.SetActive(false);
        card6OnA8.SetActive(false);
        card7OnA8.SetActive(false);
        card8OnA8.SetActive(false);
        A8Empty.SetActive(false);
        Card2CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card3OnArea8()
    {
        source.Play();
        ic.hasCard3 = false;
        card1OnA8.SetActive(false);
        card2OnA8.SetActive(false);
        card3OnA8.SetActive(true);
        card4OnA8.SetActive(false);
        card5OnA8.SetActive(false);
        card6OnA8.SetActive(false);
        card7OnA8.SetActive(false);
        card8OnA8.SetActive(false);
        A8Empty.SetActive(false);
        Card3CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card4OnArea8()
    {
        source.Play();
        ic.hasCard4 = false;
        card1OnA8.SetActive(false);
        card2OnA8.SetActive(false);
        card3OnA8.SetActive(false);
        card4OnA8.SetActive(true);
        card5OnA8.SetActive(false);
        card6OnA8.SetActive(false);
        card7OnA8.SetActive(false);
        card8OnA8.SetActive(false);
        A8Empty.SetActive(false);
        Card4CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card5OnArea8()
    {
        source.Play();
        ic.hasCard5 = false;
        card1OnA8.SetActive(false);
        card2OnA8.SetActive(false);
        card3OnA8.SetActive(false);
        card4OnA8.SetActive(false);
        card5OnA8.SetActive(true);
        card6OnA8.SetActive(false);
        card7OnA8.SetActive(false);
        card8OnA8.SetActive(false);
        A8Empty.SetActive(false);
        Card5CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card6OnArea8()
    {
        source.Play();
        ic.hasCard6 = false;
        card1OnA8.SetActive(false);
        card2OnA8.SetActive(false);
        card3OnA8.SetActive(false);
        card4OnA8.SetActive(false);
        card5OnA8.SetActive(false);
        card6OnA8.SetActive(true);
        card7OnA8.SetActive(false);
        card8OnA8.SetActive(false);
        A8Empty.SetActive(false);
        Card6CorrectPlaced = false;
        TestAllPlaced();
    }

    public void Card7OnArea8()
    {
        source.Play();
        ic.hasCard7 = false;
        card1OnA8.SetActive(false);
        card2OnA8.SetActive(false);
        card3OnA8.SetActive(false);
        card4OnA8.SetActive(false);
        card5OnA8.SetActive(false);
        card6OnA8.SetActive(false);
        card7OnA8.SetActive(true);
        card8OnA8.SetActive(false);
        A8Empty.SetActive(false);
        Card7CorrectPlaced = false;
        TestAllPlaced();
    }

    /// <summary>
    /// Solution placement for area 8: the only method that sets Card8CorrectPlaced true.
    /// Activate("Card8_Empty") clears it again.
    /// </summary>
    public void Card8OnArea8()
    {
        source.Play();
        ic.hasCard8 = false;
        card1OnA8.SetActive(false);
        card2OnA8.SetActive(false);
        card3OnA8.SetActive(false);
        card4OnA8.SetActive(false);
        card5OnA8.SetActive(false);
        card6OnA8.SetActive(false);
        card7OnA8.SetActive(false);
        card8OnA8.SetActive(true);
        A8Empty.SetActive(false);
        Card8CorrectPlaced = true;
        TestAllPlaced();
    }

    /// <summary>
    /// Called at the end of every placement method. The test returns without doing anything unless
    /// isComplete is false and all eight per-card flags are true. Within this class a flag is true
    /// only after that card's solution placement, with no later placement of that card elsewhere
    /// and no Activate for that area. For example, seven flags true and Card5CorrectPlaced false
    /// fails the condition and nothing happens.
    /// </summary>
    public void TestAllPlaced() //this is the overarching to what each column should be
    {
        // The check on isComplete comes first, so once the puzzle is solved every later call stops
        // at this test.
        if (!isComplete && Card1CorrectPlaced && Card2CorrectPlaced && Card3CorrectPlaced && Card4CorrectPlaced && Card5CorrectPlaced && Card6CorrectPlaced && Card7CorrectPlaced && Card8CorrectPlaced)
        {
            // The achievement unlocker is looked up by object name. If "Unlocker" is missing or
            // has no AchievementUnlocker, the exception is caught, a message is printed, and the
            // rest of the completion still runs. The value 9 is passed through as given.
            try
            {
                GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>().UnlockAchivementValue(9);
            }
            catch
            {
                print("Cant find unlocked");
            }
            // Set before the doors open and the components are removed, so any later TestAllPlaced
            // call fails the isComplete check and repeats none of this work.
            isComplete = true;
            // OpenDoor is called on both doors here. These calls are outside any try, so an
            // exception from either stops everything after it in this branch.
            leftDoor.OpenDoor();
            rightDoor.OpenDoor();

            // Removes the BoxCollider and the I2PickupItem component from all nine objects of
            // every area: eight areas times nine objects times two components makes 144 Destroy
            // calls. Unity's Destroy removes a component at the end of the current frame, not at
            // once.
            Destroy(card1OnA1.GetComponent<BoxCollider>());
            Destroy(card2OnA1.GetComponent<BoxCollider>());
            Destroy(card3OnA1.GetComponent<BoxCollider>());
            Destroy(card4OnA1.GetComponent<BoxCollider>());
            Destroy(card5OnA1.GetComponent<BoxCollider>());
            Destroy(card6OnA1.GetComponent<BoxCollider>());
            Destroy(card7OnA1.GetComponent<BoxCollider>());
            Destroy(card8OnA1.GetComponent<BoxCollider>());
            Destroy(A1Empty.GetComponent<BoxCollider>());
            Destroy(card1OnA1.GetComponent<I2PickupItem>());
            Destroy(card2OnA1.GetComponent<I2PickupItem>());
            Destroy(card3OnA1.GetComponent<I2PickupItem>());
            Destroy(card4OnA1.GetComponent<I2PickupItem>());
            Destroy(card5OnA1.GetComponent<I2PickupItem>());
            Destroy(card6OnA1.GetComponent<I2PickupItem>());
            Destroy(card7OnA1.GetComponent<I2PickupItem>());
            Destroy(card8OnA1.GetComponent<I2PickupItem>());
            Destroy(A1Empty.GetComponent<I2PickupItem>());
            // Area 2's nine objects. GameObject.GetComponent finds components on inactive objects
            // too, so the hidden cards lose theirs as well.
            Destroy(card1OnA2.GetComponent<BoxCollider>());
            Destroy(card2OnA2.GetComponent<BoxCollider>());
            Destroy(card3OnA2.GetComponent<BoxCollider>());
            Destroy(card4OnA2.GetComponent<BoxCollider>());
            Destroy(card5OnA2.GetComponent<BoxCollider>());
            Destroy(card6OnA2.GetComponent<BoxCollider>());
            Destroy(card7OnA2.GetComponent<BoxCollider>());

            Destroy(card8OnA2.GetComponent<BoxCollider>());
            Destroy(A2Empty.GetComponent<BoxCollider>());
            Destroy(card1OnA2.GetComponent<I2PickupItem>());
            Destroy(card2OnA2.GetComponent<I2PickupItem>());
            Destroy(card3OnA2.GetComponent<I2PickupItem>());
            Destroy(card4OnA2.GetComponent<I2PickupItem>());
            Destroy(card5OnA2.GetComponent<I2PickupItem>());
            Destroy(card6OnA2.GetComponent<I2PickupItem>());
            Destroy(card7OnA2.GetComponent<I2PickupItem>());
            Destroy(card8OnA2.GetComponent<I2PickupItem>());
            Destroy(A2Empty.GetComponent<I2PickupItem>());
            // Area 3's nine objects, the same pair of components.
            Destroy(card1OnA3.GetComponent<BoxCollider>());
            Destroy(card2OnA3.GetComponent<BoxCollider>());
            Destroy(card3OnA3.GetComponent<BoxCollider>());
            Destroy(card4OnA3.GetComponent<BoxCollider>());
            Destroy(card5OnA3.GetComponent<BoxCollider>());
            Destroy(card6OnA3.GetComponent<BoxCollider>());
            Destroy(card7OnA3.GetComponent<BoxCollider>());
            Destroy(card8OnA3.GetComponent<BoxCollider>());
            Destroy(A3Empty.GetComponent<BoxCollider>());
            Destroy(card1OnA3.GetComponent<I2PickupItem>());
            Destroy(card2OnA3.GetComponent<I2PickupItem>());
            Destroy(card3OnA3.GetComponent<I2PickupItem>());
            Destroy(card4OnA3.GetComponent<I2PickupItem>());
            Destroy(card5OnA3.GetComponent<I2PickupItem>());
            Destroy(card6OnA3.GetComponent<I2PickupItem>());
            Destroy(card7OnA3.GetComponent<I2PickupItem>());
            Destroy(card8OnA3.GetComponent<I2PickupItem>());
            Destroy(A3Empty.GetComponent<I2PickupItem>());
            // Area 4's nine objects.
            Destroy(card1OnA4.GetComponent<BoxCollider>());
            Destroy(card2OnA4.GetComponent<BoxCollider>());
            Destroy(card3OnA4.GetComponent<BoxCollider>());
            Destroy(card4OnA4.GetComponent<BoxCollider>());
            Destroy(card5OnA4.GetComponent<BoxCollider>());
            Destroy(card6OnA4.GetComponent<BoxCollider>());
            Destroy(card7OnA4.GetComponent<BoxCollider>());
            Destroy(card8OnA4.GetComponent<BoxCollider>());
            Destroy(A4Empty.GetComponent<BoxCollider>());
            Destroy(card1OnA4.GetComponent<I2PickupItem>());
            Destroy(card2OnA4.GetComponent<I2PickupItem>());
            Destroy(card3OnA4.GetComponent<I2PickupItem>());
            Destroy(card4OnA4.GetComponent<I2PickupItem>());
            Destroy(card5OnA4.GetComponent<I2PickupItem>());
            Destroy(card6OnA4.GetComponent<I2PickupItem>());
            Destroy(card7OnA4.GetComponent<I2PickupItem>());
            Destroy(card8OnA4.GetComponent<I2PickupItem>());
            Destroy(A4Empty.GetComponent<I2PickupItem>());
            // Area 5's nine objects.
            Destroy(card1OnA5.GetComponent<BoxCollider>());
            Destroy(card2OnA5.GetComponent<BoxCollider>());
            Destroy(card3OnA5.GetComponent<BoxCollider>());
            Destroy(card4OnA5.GetComponent<BoxCollider>());
            Destroy(card5OnA5.GetComponent<BoxCollider>());
            Destroy(card6OnA5.GetComponent<BoxCollider>());
            Destroy(card7OnA5.GetComponent<BoxCollider>());
            Destroy(card8OnA5.GetComponent<BoxCollider>());
            Destroy(A5Empty.GetComponent<BoxCollider>());
            Destroy(card1OnA5.GetComponent<I2PickupItem>());
            Destroy(card2OnA5.GetComponent<I2PickupItem>());
            Destroy(card3OnA5.GetComponent<I2PickupItem>());
            Destroy(card4OnA5.GetComponent<I2PickupItem>());
            Destroy(card5OnA5.GetComponent<I2PickupItem>());
            Destroy(card6OnA5.GetComponent<I2PickupItem>());
            Destroy(card7OnA5.GetComponent<I2PickupItem>());
            Destroy(card8OnA5.GetComponent<I2PickupItem>());
            Destroy(A5Empty.GetComponent<I2PickupItem>());
            // Area 6's nine objects.
            Destroy(card1OnA6.GetComponent<BoxCollider>());
            Destroy(card2OnA6.GetComponent<BoxCollider>());
            Destroy(card3OnA6.GetComponent<BoxCollider>());
            Destroy(card4OnA6.GetComponent<BoxCollider>());
            Destroy(card5OnA6.GetComponent<BoxCollider>());
            Destroy(card6OnA6.GetComponent<BoxCollider>());
            Destroy(card7OnA6.GetComponent<BoxCollider>());
            Destroy(card8OnA6.GetComponent<BoxCollider>());
            Destroy(A6Empty.GetComponent<BoxCollider>());
            Destroy(card1OnA6.GetComponent<I2PickupItem>());
            Destroy(card2OnA6.GetComponent<I2PickupItem>());
            Destroy(card3OnA6.GetComponent<I2PickupItem>());
            Destroy(card4OnA6.GetComponent<I2PickupItem>());
            Destroy(card5OnA6.GetComponent<I2PickupItem>());
            Destroy(card6OnA6.GetComponent<I2PickupItem>());
            Destroy(card7OnA6.GetComponent<I2PickupItem>());
            Destroy(card8OnA6.GetComponent<I2PickupItem>());
            Destroy(A6Empty.GetComponent<I2PickupItem>());
            // Area 7's nine objects.
            Destroy(card1OnA7.GetComponent<BoxCollider>());
            Destroy(card2OnA7.GetComponent<BoxCollider>());
            Destroy(card3OnA7.GetComponent<BoxCollider>());
            Destroy(card4OnA7.GetComponent<BoxCollider>());
            Destroy(card5OnA7.GetComponent<BoxCollider>());
            Destroy(card6OnA7.GetComponent<BoxCollider>());
            Destroy(card7OnA7.GetComponent<BoxCollider>());
            Destroy(card8OnA7.GetComponent<BoxCollider>());
            Destroy(A7Empty.GetComponent<BoxCollider>());
            Destroy(card1OnA7.GetComponent<I2PickupItem>());
            Destroy(card2OnA7.GetComponent<I2PickupItem>());
            Destroy(card3OnA7.GetComponent<I2PickupItem>());
            Destroy(card4OnA7.GetComponent<I2PickupItem>());
            Destroy(card5OnA7.GetComponent<I2PickupItem>());
            Destroy(card6OnA7.GetComponent<I2PickupItem>());
            Destroy(card7OnA7.GetComponent<I2PickupItem>());
            Destroy(card8OnA7.GetComponent<I2PickupItem>());
            Destroy(A7Empty.GetComponent<I2PickupItem>());
            // Area 8's nine objects, the last group removed before the audio plays.
            Destroy(card1OnA8.GetComponent<BoxCollider>());
            Destroy(card2OnA8.GetComponent<BoxCollider>());
            Destroy(card3OnA8.GetComponent<BoxCollider>());
            Destroy(card4OnA8.GetComponent<BoxCollider>());
            Destroy(card5OnA8.GetComponent<BoxCollider>());
            Destroy(card6OnA8.GetComponent<BoxCollider>());
            Destroy(card7OnA8.GetComponent<BoxCollider>());
            Destroy(card8OnA8.GetComponent<BoxCollider>());
            Destroy(A8Empty.GetComponent<BoxCollider>());
            Destroy(card1OnA8.GetComponent<I2PickupItem>());
            Destroy(card2OnA8.GetComponent<I2PickupItem>());
            Destroy(card3OnA8.GetComponent<I2PickupItem>());
            Destroy(card4OnA8.GetComponent<I2PickupItem>());
            Destroy(card5OnA8.GetComponent<I2PickupItem>());
            Destroy(card6OnA8.GetComponent<I2PickupItem>());
            Destroy(card7OnA8.GetComponent<I2PickupItem>());
            Destroy(card8OnA8.GetComponent<I2PickupItem>());
            Destroy(A8Empty.GetComponent<I2PickupItem>());
            // The voice clip and the triumph sound are each found by name inside their own try, so
            // a missing one does not stop the other. The value 41 is passed to PlayStoryClip as
            // given.
            try
            {
                GameObject.Find("Voice Manager").GetComponent<VoiceManager>().PlayStoryClip(41);
            }
            catch{
                print("Cant find music manager");
            }
            try
            {
                // Plays the AudioSource on the object named "Triumph". If that object or its
                // AudioSource is missing, only a message is printed.
                GameObject.Find("Triumph").GetComponent<AudioSource>().Play();
            }
            catch {
                print("cant find triumph sound");
            }
        }
    }

    /// <summary>
    /// Besides showing the area's placeholder, each branch clears the flag of the card whose
    /// solution area this is, not the card with the same number. For example, "Card1_Empty" clears
    /// Card4CorrectPlaced because card 4 belongs in area 1. No card object is hidden and no
    /// inventory flag changes. Names other than the eight placeholder names do nothing.
    /// </summary>
    public void Activate(string _name) //just enables a "_empty" card
    {
        // Area 1 clears card 4's flag, the one Card4OnArea1 sets.
        if (_name == "Card1_Empty")
        {
            A1Empty.SetActive(true);
            Card4CorrectPlaced = false;
        }
        // Area 2 clears card 2's flag; here the card number and the area number match.
        if (_name == "Card2_Empty")
        {
            A2Empty.SetActive(true);
            Card2CorrectPlaced = false;
        }
        // Area 3 clears card 6's flag, matching Card6OnArea3.
        if (_name == "Card3_Empty")
        {
            A3Empty.SetActive(true);
            Card6CorrectPlaced = false;
        }
        // Area 4 clears card 3's flag, matching Card3OnArea4.
        if (_name == "Card4_Empty")
        {
            A4Empty.SetActive(true);
            Card3CorrectPlaced = false;
        }
        // Area 5 clears card 5's flag.
        if (_name == "Card5_Empty")
        {
            A5Empty.SetActive(true);
            Card5CorrectPlaced = false;
        }
        // Area 6 clears card 1's flag, matching Card1OnArea6.
        if (_name == "Card6_Empty")
        {
            A6Empty.SetActive(true);
            Card1CorrectPlaced = false;
        }
        // Area 7 clears card 7's flag.
        if (_name == "Card7_Empty")
        {
            A7Empty.SetActive(true);
            Card7CorrectPlaced = false;
        }
        // Area 8 clears card 8's flag. Because these are separate ifs, a single name matches at
        // most one branch, since the eight names are all different.
        if (_name == "Card8_Empty")
        {
            A8Empty.SetActive(true);
            Card8CorrectPlaced = false;
        }
    }
}
