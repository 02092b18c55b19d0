// G1: picking up items (PickupItem, I2PickupItem) with the pickup canvas and sounds.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Places a card or key within reach, then looks or clicks the player at it. It checks what taking
/// the item does to the pickup texts, the sounds, the inventory flags and the card table's slots.
/// The constructor adds the CardPlaceController with its two slot objects hidden. PicksUp runs the
/// same checks for the base and I2 pickup scripts. Other tests swap in the I2 canvas and sounds, or
/// cover the cases where nothing is taken.
/// </summary>
public class G1PickupTests : G1G4ItemsScene
{
    readonly CardPlaceController cards;

    public G1PickupTests()
    {
        cards = Add<CardPlaceController>("CardPlaceController");
        cards.A1Empty = Obj("Card1_Empty");
        cards.A2Empty = Obj("Card2_Empty");
        cards.A1Empty.SetActive(false);
        cards.A2Empty.SetActive(false);
    }

    /// <summary>A card lying in reach, which turns its empty slot on at the card table when taken.</summary>
    static T Card<T>(string card) where T : MonoBehaviour
    {
        // dynamic lets one builder fill the same-named fields of either pickup script.
        // gameObjectName and objectName point the pickup at the slot it turns on.
        dynamic item = Thing(card + " Pickup").AddComponent<T>();
        item.itemName = card;
        item.GUIName = "Playing card";
        item.showExtraInfo = true;
        item.itemInfoText = "A card with a torn corner.";
        item.shouldAlsoTurnOn = true;
        item.gameObjectName = "CardPlaceController";
        item.objectName = card + "_Empty";
        return item;
    }

    void PicksUp(MonoBehaviour card, Func<bool> held, GameObject slot)
    {
        Engine.Frame();
        Look(card.gameObject);
        Engine.Frame(2);
        Assert.Equal("Playing card", pc.itemText.text);
        Assert.True(pc.itemText.enabled);

        Press("Fire1");

        Assert.True(held());
        Assert.Same(ps.generalSound, ps.source.clip);
        Assert.True(ps.source.isPlaying);
        Assert.False(card.gameObject.activeSelf);
        Assert.True(slot.activeSelf);
        Assert.Equal("Playing card added to inventory", pc.inventoryText.text);
        Assert.Equal("A card with a torn corner.", pc.showInfoText.text);
        Engine.Frame();
        Assert.True(pc.inventoryText.enabled && pc.showInfoText.enabled);
        Assert.False(pc.itemText.enabled);
        // By 3.1 s the test expects the "added to inventory" line to be gone while the extra info
        // text still shows.
        Engine.Run(3.1f);
        Assert.False(pc.inventoryText.enabled);
        Assert.True(pc.showInfoText.enabled);
        NoErrors();
    }

    [Fact]
    public void G1_TakingACardFlagsItPlaysItsSoundTellsThePlayerAndOpensItsSlot()
    {
        PicksUp(Card<PickupItem>("Card1"), () => ic.hasCard1, cards.A1Empty);
    }

    [Fact]
    public void G1_I2TakingACardFlagsItPlaysItsSoundTellsThePlayerAndOpensItsSlot()
    {
        // The I2 card table takes over the second slot and the base one is destroyed at once. The
        // object named CardPlaceController then carries only the twin when the card is taken.
        cards.gameObject.AddComponent<I2CardPlaceController>().A2Empty = cards.A2Empty;
        UnityEngine.Object.DestroyImmediate(cards);
        PicksUp(Card<I2PickupItem>("Card2"), () => ic.hasCard2, cards.A2Empty);
    }

    [Fact]
    public void G1_I2PickupCanvasAndSoundsShowTheTextForItsTimeAndPlayTheClip()
    {
        GameObject canvas = pc.gameObject;
        UnityEngine.Object.DestroyImmediate(pc);
        var i2pc = canvas.AddComponent<I2PickupUIContoller>();
        var i2ps = Add<I2PickupSounds>("PickupSounds 2");
        // i2ps.source is not set here; the checks below expect the script to take the AudioSource
        // added to its own object.
        Source(i2ps.gameObject);
        i2ps.keySound = Clip("key");
        Engine.Frame();

        i2pc.itemText.text = "Old key";
        i2pc.showItem = true;
        i2pc.ShowInventoryText("Old key added to inventory");
        i2ps.PlayPickupSound("Key");
        Engine.Frame();

        Assert.True(i2pc.itemText.enabled && i2pc.inventoryText.enabled);
        Assert.Same(i2ps.keySound, i2ps.source.clip);
        Assert.True(i2ps.source.isPlaying);
        Engine.Run(3.1f);
        Assert.False(i2pc.inventoryText.enabled);
        NoErrors();
    }

    [Fact]
    public void G1_NothingIsTakenFromAfarWhilePausedOrWithTheUIUnderThePointer()
    {
        PickupItem card = Card<PickupItem>("Card1");
        Engine.Frame();

        // From z = -1.2 the card, placed 1.5 ahead of the origin, is 2.7 away and out of reach. So
        // no label shows and nothing is taken.
        player.transform.position = new Vector3(0, 0, -1.2f);
        Click(card.gameObject);
        Assert.Equal("", pc.itemText.text);
        Assert.False(ic.hasCard1);

        player.transform.position = Vector3.zero;
        gv.isPaused = true;
        Click(card.gameObject);
        Assert.False(ic.hasCard1);

        gv.isPaused = false;
        // A pause and a pointer over a UI element each block the pickup; once both are cleared,
        // the same click takes the card.
        Engine.PointAtUI(itemButtons[0]);
        Click(card.gameObject);
        Assert.False(ic.hasCard1);

        Engine.PointAtUI(null);
        Click(card.gameObject);
        Assert.True(ic.hasCard1);
        NoErrors();
    }

    [Fact]
    public void G1_TheSecretKeysAppearOnlyOnceTheSecretButtonIsFound()
    {
        GameObject key = Thing("Bronze Key");
        key.AddComponent<PickupItem>().itemName = "Bronze Key";
        Engine.Frame();
        Assert.False(key.activeSelf);

        // The bronze key stays hidden unless INITIATE_SECRET_BUTTON is 1. The restart resets the
        // scene, so the key has to be built again.
        PlayerPrefs.SetInt("INITIATE_SECRET_BUTTON", 1);
        Restart();
        key = Thing("Bronze Key");
        key.AddComponent<PickupItem>().itemName = "Bronze Key";
        Engine.Frame();
        Click(key);

        Assert.True(ic.hasBronzeKey);
        Assert.Same(ps.keySound, ps.source.clip);
        Assert.False(key.activeSelf);
        NoErrors();
    }
}
