// G9: the areas of the house. Walking into an area trigger turns that area's rooms on and the
// others off; the roof triggers show and hide the roof; a restored player gets the area he stands in.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its own small scene through World's helpers. It then checks which room objects
/// of an area manager are active after the player is moved between triggers.
/// </summary>
public class G9AreaTests : World
{
    readonly GameObject player;
    readonly GlobalVariables gv;
    readonly MeshRenderer roof;
    readonly GameObject triggers;

    public G9AreaTests()
    {
        // xUnit makes a new instance for every test. So each test starts with a fresh player at
        // the origin, a GlobalVariables object, the roof renderer and the empty parent for the
        // triggers.
        player = Player(Vector3.zero);
        gv = Add<GlobalVariables>("GlobalVariables");
        roof = Add<MeshRenderer>("Roof");
        triggers = Obj("Area Triggers");
    }

    /// <summary>An area manager with a room object for each of its room fields.</summary>
    static T Manager<T>(string name) where T : Component
    {
        T am = Add<T>(name);
        // GetFields returns the public fields, and each one typed GameObject gets its own new
        // object named after the field. On can then report the active rooms by field name, and no
        // such field is null when it reads them.
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)))
            f.SetValue(am, Obj(f.Name));
        return am;
    }

    static string[] On(Component am)
    {
        // The names are sorted so the result can be compared with the Start, Kitchen and Garage
        // arrays, which are listed in alphabetical order.
        return am.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && ((GameObject)f.GetValue(am)).activeSelf)
            .Select(f => f.Name).OrderBy(n => n).ToArray();
    }

    /// <summary>A trigger under the "Area Triggers" parent, carrying the given script.</summary>
    T Trigger<T>(string name, Vector3 at) where T : Component
    {
        // The third argument is the trigger flag, as the named argument in another call of Solid
        // shows.
        GameObject t = Solid(name, at, true);
        t.transform.SetParent(triggers.transform);
        return t.AddComponent<T>();
    }

    /// <summary>
    /// These are the sets expected from On: Start before any area is entered, then the rooms of the
    /// kitchen and of the garage areas.
    /// </summary>
    static readonly string[] Start = { "caves", "exterior" };
    static readonly string[] Kitchen = { "caves", "diningRoom", "exterior", "kitchen", "lowerHall" };
    static readonly string[] Garage = { "caves", "diningRoom", "exterior", "garage" };

    /// <summary>
    /// The player is placed, not moved gradually, and then the given number of frames run so the
    /// triggers can react.
    /// </summary>
    void Walk(Vector3 to, int frames = 1) { player.transform.position = to; Engine.Frame(frames); }

    [Fact]
    public void G9_WalkingIntoAnAreaTurnsItsRoomsOnAndTheOthersOff()
    {
        AreaManager am = Manager<AreaManager>("AreaManager");
        triggers.AddComponent<AreaTriggerTimer>();
        Trigger<ChangeArea>("Kitchen Trigger", new Vector3(0, 0, 10)).locationEntered = "Kitchen";
        Trigger<ChangeArea>("Garage Trigger", new Vector3(0, 0, 20)).locationEntered = "Garage";
        Trigger<ShowRoof>("Show Roof", new Vector3(10, 0, 0)).roof = new[] { roof };
        Trigger<HideRoof>("Hide Roof", new Vector3(-10, 0, 0)).roof = new[] { roof };
        Engine.Frame();
        Assert.Equal(Start, On(am));
        Assert.False(roof.enabled);

        // One frame inside the kitchen trigger is not enough, since the rooms still match Start.
        // Only after five more frames does the kitchen set appear.
        Walk(new Vector3(0, 0, 10));
        Assert.Equal(Start, On(am));
        Walk(new Vector3(0, 0, 10), 5);
        Assert.Equal(Kitchen, On(am));
        Assert.Equal("Kitchen", am.location);
        // Going on from the kitchen to the garage is expected to switch the rooms within a single
        // frame.
        Walk(new Vector3(0, 0, 20));
        Assert.Equal(Garage, On(am));

        // The show-roof trigger at x = 10 is expected to enable the roof and set isOutside. The
        // hide-roof trigger at x = -10 clears both.
        Walk(new Vector3(10, 0, 0));
        Assert.True(roof.enabled && gv.isOutside);
        Walk(new Vector3(-10, 0, 0));
        Assert.False(roof.enabled || gv.isOutside);
        NoErrors();
    }

    [Fact]
    public void G9_I2WalkingIntoAnAreaTurnsItsRoomsOnAndTheOthersOff()
    {
        // The I2 triggers look up the AreaManager on "AreaManager"; I2AreaManager has no caller
        // and only starts with the scene.
        AreaManager am = Manager<AreaManager>("AreaManager");
        I2AreaManager am2 = Manager<I2AreaManager>("I2AreaManager");
        triggers.AddComponent<I2AreaTriggerTimer>();
        Trigger<I2ChangeArea>("Kitchen Trigger", new Vector3(0, 0, 10)).locationEntered = "Kitchen";
        Trigger<I2ChangeArea>("Garage Trigger", new Vector3(0, 0, 20)).locationEntered = "Garage";
        Trigger<I2ShowRoof>("Show Roof", new Vector3(10, 0, 0)).roof = new[] { roof };
        Trigger<I2HideRoof>("Hide Roof", new Vector3(-10, 0, 0)).roof = new[] { roof };
        Engine.Frame();
        // At start the I2 manager shows the Start rooms. The walks below are then checked on am,
        // which the I2 triggers drive.
        Assert.Equal(Start, On(am2));

        Walk(new Vector3(0, 0, 10), 5);
        Assert.Equal(Kitchen, On(am));
        Walk(new Vector3(0, 0, 20));
        Assert.Equal(Garage, On(am));
        // am2 is changed only by calling ChangeArea directly, as a caller would.
        am2.ChangeArea("Garage");
        Assert.Equal(Garage, On(am2));

        Walk(new Vector3(10, 0, 0));
        Assert.True(roof.enabled && gv.isOutside);
        Walk(new Vector3(-10, 0, 0));
        Assert.False(roof.enabled || gv.isOutside);
        NoErrors();
    }

    [Fact]
    public void G9_ARestoredGameTurnsOnTheAreaThePlayerIsPutBackIn()
    {
        // There are 46 sections and 46 starting points. Only point 12 lies at z = 20, inside the
        // garage trigger, while every other point is at z = -50, away from it.
        var sections = Enumerable.Range(0, 46).Select(n => Obj("Section " + n)).ToArray();
        var points = Enumerable.Range(0, 46).Select(n => Obj("Starting Point " + n, new Vector3(0, 0, n == 12 ? 20 : -50))).ToArray();
        // A saved game with section 12 is expected to put the player on starting point 12.
        PlayerPrefs.SetInt("DESCENT_HAS_SAVED_GAME", 1);
        PlayerPrefs.SetInt("DESCENT_SECTION_NUMBER", 12);
        G8G10SectionTests.MakeGlobals(0, player, sections, points);
        AreaManager am = Manager<AreaManager>("AreaManager");
        triggers.AddComponent<AreaTriggerTimer>();
        Trigger<ChangeArea>("Garage Trigger", new Vector3(0, 0, 20)).locationEntered = "Garage";
        // Six frames cover the restore and the delay before an entered area applies, which the
        // first test shows. The player at (0, 0, 20) then stands in the garage trigger, so the
        // Garage rooms and location are expected.
        Engine.Frame(6);

        Assert.Equal(new Vector3(0, 0, 20), player.transform.position);
        Assert.Equal(Garage, On(am));
        Assert.Equal("Garage", am.location);
    }
}
