// P20: the pool valve (ValveController, TurnValve) and the basement pipe (PipeController), base and
// I2. The valve and the pipe are items used on their sockets; the placed valve is then turned. The
// I2 wheel (I2TurnValve) turns the base ValveController on "Valve Controller", as it is written.
using Steamworks;
using UnityEngine;
using Xunit;

/// <summary>
/// Valve and pipe sockets are built by helpers into shared fields, then driven by clicks and by the
/// controllers' item-button methods.
/// </summary>
public class P20ValvePipeTests : G1G4ItemsScene
{
    GameObject valveMissing, wheel, pool, pipeMissing, pipePlaced, basementWater;
    ValveController vc;
    AudioSource triumph;

    /// <summary>The valve socket, the placed wheel (a child of the controller, hidden) and the pool water.</summary>
    void Valve<TWheel>() where TWheel : MonoBehaviour
    {
        vc = Add<ValveController>("Valve Controller");
        vc.colliders = Obj("Valve Colliders", default, vc.gameObject);
        vc.placeSound = Source(vc.gameObject, Clip("clunk"));
        vc.waterSound = Source(Obj("Pool Drain"), Clip("drain", 20));
        vc.missingValve = valveMissing = Thing("Valve Missing", -0.5f);
        valveMissing.AddComponent<InventoryOpenClose>().uiInfoText = "Use an item";
        vc.placedValve = wheel = Thing("Valve Wheel", 0.5f);
        wheel.transform.localScale = valveMissing.transform.localScale = Vector3.one * 0.3f;
        // The wheel is a child of the controller and stays hidden until the valve is placed.
        wheel.transform.SetParent(vc.transform);
        dynamic turn = wheel.AddComponent<TWheel>();
        turn.source = Source(wheel, Clip("squeak"));
        turn.GUIName = "Turn Valve";
        wheel.SetActive(false);
        vc.water = pool = Obj("Pool Water", new Vector3(0, -1, 4));
        // The player holds the valve, so placing it can be expected to take it away.
        ic.hasValve = true;
    }

    /// <summary>The pipe socket, the hidden placed pipe, the steam and the flooded basement's water.</summary>
    T Pipe<T>() where T : MonoBehaviour
    {
        triumph = Source(Obj("Triumph"), Clip("fanfare"));
        dynamic pc = Add<T>("PipeController");
        pc.placeSound = Source(pc.gameObject, Clip("clunk"));
        pc.waterSound = Source(Obj("Pipe Water"), Clip("flow", 6));
        pc.missingPipe = pipeMissing = Thing("Pipe Missing", 0f, 2f);
        pipeMissing.transform.localScale = Vector3.one * 0.3f;
        pipeMissing.AddComponent<InventoryOpenClose>().uiInfoText = "Use an item";
        // The socket's collider is given to the controller; after placing, it is expected to be
        // gone from the socket.
        pc.bc = pipeMissing.GetComponent<BoxCollider>();
        pc.placedPipe = pipePlaced = Obj("Pipe Placed");
        pipePlaced.SetActive(false);
        pc.steam = new[] { Add<ParticleSystem>("Steam") };
        pc.water = basementWater = Obj("Basement Water", new Vector3(0, -0.5f, 3));
        ic.hasWaterPipe = true;
        // The cast back is needed because pc was built through dynamic.
        return (T)pc;
    }

    /// <summary>
    /// Takes the PlaceValve of whichever controller is under test, so base and I2 share one script.
    /// </summary>
    void PlaceAndTurnTheValve(System.Action placeValve)
    {
        Engine.Frame();
        Click(valveMissing);
        Assert.Equal("Valve Missing", ic.whatWorldObjectClicked);
        placeValve();                                      // the valve's item button
        Assert.True(wheel.activeSelf && gv.t82 && vc.placeSound.isPlaying && Restored());
        Assert.False(valveMissing.activeSelf || ic.hasValve || ic.isOpen);

        Click(wheel);
        Assert.True(vc.hasTurned && wheel.GetComponent<AudioSource>().isPlaying);
        Assert.False(vc.colliders.activeSelf || wheel.GetComponent<BoxCollider>().enabled);
        // 0.9 s after the turn the drain is silent, and by 1.1 s it plays.
        Engine.Run(0.9f);
        Assert.Empty(vc.waterSound.played);
        Engine.Run(0.2f);                                  // a second after the turn the pool drains
        Assert.True(vc.waterSound.isPlaying);
        // Twenty seconds of draining bring the pool from y -1 down to -2.
        Engine.Run(20f);
        Assert.Equal(-2f, pool.transform.position.y, 3);
    }

    void PlaceThePipe(System.Action lowerWater, System.Func<bool> complete)
    {
        Engine.Frame();
        Click(pipeMissing);
        lowerWater();                                      // the pipe's item button
        Engine.Frame(2);
        Assert.True(pipePlaced.activeSelf && gv.t57 && triumph.isPlaying && Restored());
        Assert.False(pipeMissing.activeSelf || ic.hasWaterPipe || ic.isOpen);
        Assert.Null(pipeMissing.GetComponent<BoxCollider>());
        Assert.Contains("SECTION_21", SteamClient.StoredAchievements);

        // At 5.8 s the pipe is not yet complete; by 6.1 s it is, and the basement water object is
        // destroyed, which Unity's null check reports.
        Engine.Run(5.8f);
        Assert.False(complete() || basementWater == null);
        Engine.Run(0.3f);                                  // the steam dies down in 6 s and the water goes
        Assert.True(complete() && basementWater == null);
    }

    [Fact]
    public void P20_TheValvePlacedAndTurnedDrainsThePool()
    {
        Valve<TurnValve>();
        PlaceAndTurnTheValve(vc.PlaceValve);
        Assert.Null(wheel.GetComponent<TurnValve>());
        NoErrors();
    }

    [Fact]
    public void P20_ThePipePlacedLetsTheBasementWaterGo()
    {
        PipeController pc = Pipe<PipeController>();
        PlaceThePipe(pc.LowerWater, () => pc.iscomplete);
        NoErrors();
    }

    [Fact]
    public void P20_I2ValveAndPipe()
    {
        Valve<I2TurnValve>();
        // The I2 controller shares the base controller's object and is given the same parts.
        var i2 = vc.gameObject.AddComponent<I2ValveController>();
        i2.colliders = vc.colliders; i2.placeSound = vc.placeSound; i2.waterSound = vc.waterSound;
        i2.missingValve = valveMissing; i2.placedValve = wheel; i2.water = pool;
        PlaceAndTurnTheValve(i2.PlaceValve);
        Assert.True(wheel.GetComponent<I2TurnValve>().isComplete);
        Assert.False(i2.turning || i2.hasTurned);          // the I2 wheel turns the base controller, not its twin

        I2PipeController pc = Pipe<I2PipeController>();
        PlaceThePipe(pc.LowerWater, () => pc.iscomplete);
        NoErrors();
    }

    /// <summary>
    /// The sockets are crossed: the pipe socket is clicked before placing the valve, and the valve
    /// socket before placing the pipe.
    /// </summary>
    [Fact]
    public void P20_AnItemUsedOnTheOtherSocketChangesNothing()
    {
        Valve<TurnValve>();
        var i2vc = vc.gameObject.AddComponent<I2ValveController>();
        i2vc.missingValve = valveMissing; i2vc.placedValve = wheel;
        PipeController pc = Pipe<PipeController>();
        var i2pc = pc.gameObject.AddComponent<I2PipeController>();
        i2pc.missingPipe = pipeMissing; i2pc.placedPipe = pipePlaced; i2pc.steam = pc.steam;
        Engine.Frame();

        Click(pipeMissing);
        // Both the base and the I2 controller try the wrong item, and neither is expected to act.
        vc.PlaceValve(); i2vc.PlaceValve();
        Click(valveMissing);
        pc.LowerWater(); i2pc.LowerWater();

        Assert.True(ic.isOpen && ic.hasValve && ic.hasWaterPipe && valveMissing.activeSelf && pipeMissing.activeSelf);
        Assert.False(wheel.activeSelf || pipePlaced.activeSelf || pc.startLoweringParticleRate || i2pc.startLoweringParticleRate);
        NoErrors();
    }
}
