// P2-P7: the puzzles' scene: the player HUD and inventory of G1-G4, the Triumph sound and a speaker
// for the voice manager's story clips. A base controller and its I2 twin have the same fields and
// methods, so a test builds either by name; the scene's buttons call a controller's method by name
// with their argument, as a persistent onClick listener does, and the tests do the same.
using System;
using System.Linq;
using Steamworks;
using UnityEngine;
using Xunit;

public abstract class P2P7PuzzleScene : G1G4ItemsScene
{
    protected readonly AudioSource triumph, speaker;

    protected P2P7PuzzleScene()
    {
        triumph = Source(Obj("Triumph"), Clip("fanfare"));
        GameObject s = Obj("Speaker");
        s.tag = "Speaker";
        speaker = Source(s);
        GameObject.Find("Voice Manager").GetComponent<VoiceManager>().storyClips = Enumerable.Range(1, 50).Select(n => Clip("story " + n)).ToArray();
    }

    protected static T Get<T>(Component c, string field) { return (T)c.GetType().GetField(field).GetValue(c); }

    /// <summary>A small solid world object at eye height, within reach of the player at the origin.</summary>
    protected static GameObject Spot(string name, float x, float z = 1.2f)
    {
        GameObject go = Solid(name, new Vector3(x, 0.8f, z));
        go.transform.localScale = Vector3.one * 0.15f;
        return go;
    }

    /// <summary>An item lying on a puzzle place (PickupItem, or I2PickupItem), which gives the place back to
    /// the controller when taken.</summary>
    protected static GameObject PlacedItem(string name, float x, bool i2, string itemName, string controller, string place)
    {
        GameObject item = Spot(name, x);
        dynamic pickup = Twin<PickupItem>(item, i2);
        pickup.itemName = itemName;
        pickup.shouldAlsoTurnOn = true;
        pickup.gameObjectName = controller;
        pickup.objectName = place;
        return item;
    }

    /// <summary>A scene button's onClick: the method called by name on its target with the button's argument.</summary>
    protected static void OnClick(Component target, string method, object arg)
    {
        target.GetType().GetMethod(method).Invoke(target, new[] { arg });
    }

    /// <summary>Use item: Look + Fire1 on the world object opens the inventory popup for it, then the item's button.</summary>
    protected void UseItem(GameObject on, Component target, string method, object arg)
    {
        Click(on);
        Assert.True(ic.isOpen);
        Assert.Equal(on.name, ic.whatWorldObjectClicked);
        OnClick(target, method, arg);
    }

    protected bool StoryPlayed(int n) { return speaker.clip != null && speaker.clip.name == "story " + n && speaker.isPlaying; }

    protected static bool Achieved(int section)
    {
        Engine.Frame(3);
        return SteamClient.StoredAchievements.Contains("SECTION_" + section);
    }
}
