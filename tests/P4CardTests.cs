// P4: the poker cards (CardPlaceController and its I2 twin): a card put on each of the eight places by
// using it on the empty place; the right layout opens the poker cabinet.
using System.Linq;
using UnityEngine;
using Xunit;

public class P4CardTests : P2P7PuzzleScene
{
    /// <summary>The right card for each place 1 to 8.</summary>
    static readonly int[] layout = { 4, 2, 6, 3, 5, 1, 7, 8 };

    /// <summary>
    /// The card controller, either the base script or its I2 twin as Table picks it; the helpers
    /// below read and set its fields by name.
    /// </summary>
    Component cpc;
    PokerCabinetDoor left, right;

    /// <summary>
    /// Builds eight places in a row, each with its empty spot and eight hidden cards, and the two
    /// cabinet doors, all wired into the controller's fields by name.
    /// </summary>
    void Table(bool i2)
    {
        GameObject controller = Obj("CardPlaceController");
        cpc = Twin<CardPlaceController>(controller, i2);
        Set(cpc, "source", Source(controller, Clip("card")));
        for (int a = 1; a <= 8; a++)
        {
            // Places sit 0.3 apart and are centred on zero: place 1 is at x = -1.05 and place 8 at
            // -1.05 + 0.3 × 7 = 1.05.
            float x = -1.05f + 0.3f * (a - 1);
            GameObject empty = Spot("Card" + a + "_Empty", x);
            empty.AddComponent<InventoryOpenClose>().uiInfoText = "Place card";
            Set(cpc, "A" + a + "Empty", empty);
            for (int c = 1; c <= 8; c++)
            {
                // Each card gets a copy on each place, 64 in all, hidden until it is placed there;
                // the field name gives card then place, so card 4 on place 1 is card4OnA1.
                GameObject card = PlacedItem("Card " + c + " On " + a, x, i2, "Card" + c, "CardPlaceController", "Card" + a + "_Empty");
                card.SetActive(false);
                Set(cpc, "card" + c + "OnA" + a, card);
            }
        }
        left = Door("Poker Cabinet Left");
        right = Door("Poker Cabinet Right");
        Set(cpc, "leftDoor", left);
        Set(cpc, "rightDoor", right);
        ic.hasCard1 = ic.hasCard2 = ic.hasCard3 = ic.hasCard4 = ic.hasCard5 = ic.hasCard6 = ic.hasCard7 = ic.hasCard8 = true;
        Engine.Frame();
    }

    static PokerCabinetDoor Door(string name)
    {
        GameObject door = Obj(name);
        door.AddComponent<Animator>();
        Source(door, Clip("creak"));
        return door.AddComponent<PokerCabinetDoor>();
    }

    /// <summary>
    /// Card(4, 1) reads the field card4OnA1, which is the copy of card 4 shown on place 1.
    /// </summary>
    GameObject Card(int card, int place) { return Get<GameObject>(cpc, "card" + card + "OnA" + place); }

    /// <summary>
    /// Uses card N on the place's empty spot, naming the controller's PlaceCard and the item "Card"
    /// + N.
    /// </summary>
    void Place(int card, int place) { UseItem(Get<GameObject>(cpc, "A" + place + "Empty"), cpc, "PlaceCard", "Card" + card); }

    /// <summary>
    /// The cabinet counts as open only when the animators of both doors have DoorOpen set.
    /// </summary>
    bool Open { get { return left.anim.GetBool("DoorOpen") && right.anim.GetBool("DoorOpen"); } }

    [Fact]
    public void P4_TheRightLayoutOpensThePokerCabinet() { RightLayout(false); }

    [Fact]
    public void P4_I2TheRightLayoutOpensThePokerCabinet() { RightLayout(true); }

    void RightLayout(bool i2)
    {
        Table(i2);
        // Place a takes layout[a - 1], so place 1 gets card 4 and place 6 gets card 1.
        for (int a = 1; a <= 8; a++) Place(layout[a - 1], a);
        Engine.Frame();

        Assert.True(Get<bool>(cpc, "isComplete") && Open && left.source.isPlaying);
        Assert.True(Card(4, 1).activeSelf && !ic.hasCard4 && !ic.isOpen);
        // Once the layout is complete, the placed card has neither a pickup script nor a
        // BoxCollider.
        Assert.True(Card(4, 1).GetComponent(i2 ? typeof(I2PickupItem) : typeof(PickupItem)) == null && Card(4, 1).GetComponent<BoxCollider>() == null);
        Assert.True(triumph.isPlaying && StoryPlayed(41) && Achieved(9));
        NoErrors();
    }

    [Fact]
    public void P4_AWrongCardIsNoMatchUntilTakenBackAndPutRight()
    {
        Table(false);
        // Place 6 is left empty, and place 1 gets card 1 in place of card 4, so card 4 stays in
        // hand.
        for (int a = 1; a <= 8; a++) if (a != 6) Place(a == 1 ? 1 : layout[a - 1], a);
        Assert.True(Card(1, 1).activeSelf && ic.hasCard4);
        Assert.False(Get<bool>(cpc, "Card1CorrectPlaced") || Get<GameObject>(cpc, "A1Empty").activeSelf);

        // Clicking the wrongly placed card takes it back and shows place 1's empty spot again.
        Click(Card(1, 1));
        Assert.True(ic.hasCard1 && Get<GameObject>(cpc, "A1Empty").activeSelf);
        Assert.False(Card(1, 1).activeSelf || Get<bool>(cpc, "isComplete") || Open || triumph.isPlaying);
        // With card 4 on place 1 and card 1 on place 6, the layout matches and the cabinet opens.
        Place(4, 1);
        Place(1, 6);
        Assert.True(Get<bool>(cpc, "isComplete") && Open);
        NoErrors();
    }

    [Fact]
    public void P4_I2TwoCardsSwappedAreNoMatch()
    {
        Table(true);
        // Fills all eight places but swaps cards 1 and 4, putting card 1 on place 1 and card 4 on
        // place 6.
        for (int a = 1; a <= 8; a++) Place(a == 1 ? 1 : a == 6 ? 4 : layout[a - 1], a);
        Assert.False(Get<bool>(cpc, "isComplete") || Open || triumph.isPlaying);
        Assert.False(Get<bool>(cpc, "Card1CorrectPlaced") || Get<bool>(cpc, "Card4CorrectPlaced"));
        NoErrors();
    }
}
