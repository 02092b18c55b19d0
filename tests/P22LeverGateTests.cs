// P22: the levers: three gate levers open the two gates (GateLever, GateController, OpenGate); the
// bridge lever raises the bridge (BridgeLever, MoveBridge); the handle carried from the safe is
// placed by walking into its trigger (PlaceHandleTrigger) and the lever it makes unlocks the end
// door (LeverUnlockDoor); in I2 three floor handles unlock it (I2FloorHandle, LeverController).
using UnityEngine;
using Xunit;

public class P22LeverGateTests : CutsceneWorld
{
    /// <summary>A lever at eye height with its animator and sound.</summary>
    static T Lever<T>(string name, float x, float z = 1.5f) where T : MonoBehaviour
    {
        // Every lever stands at height 0.8, and at z = 1.5 unless the caller gives another z.
        GameObject l = Solid(name, new Vector3(x, 0.8f, z));
        l.transform.localScale = Vector3.one * 0.2f;
        l.AddComponent<Animator>();
        // The clank source is not kept; tests that need it look it up with GetComponent.
        Source(l, Clip("clank"));
        return l.AddComponent<T>();
    }

    static EndDoor LockedEndDoor()
    {
        var ed = Add<EndDoor>("End Door");
        // roomHasPuzzle set to true keeps the end door locked; the tests expect it to turn false
        // when the puzzle is solved.
        ed.roomHasPuzzle = true;
        return ed;
    }

    /// <summary>
    /// A lever or handle counts as pulled when its Animator's LeverUsed bool is set.
    /// </summary>
    static bool Used(Component lever) { return lever.GetComponent<Animator>().GetBool("LeverUsed"); }

    [Fact]
    public void P22_ThreeLeversOpenTheGatesAndALeverCountsOnce()
    {
        var gc = Add<GateController>("Gate Controller");
        gc.dustPoint = Obj("Dust Point").transform;
        gc.dust = Obj("Dust");
        OpenGate Gate(string name) { var g = Add<OpenGate>(name); g.anim = g.gameObject.AddComponent<Animator>(); g.sound = Source(g.gameObject, Clip("grind")); return g; }
        gc.leftGate = Gate("Left Gate"); gc.rightGate = Gate("Right Gate");
        var levers = new GateLever[3];
        for (int i = 0; i < 3; i++)
        {
            // The three levers stand at x = -0.4, 0 and 0.4.
            levers[i] = Lever<GateLever>("Gate Lever " + i, -0.4f + i * 0.4f);
            levers[i].gc = gc; levers[i].player = player;
            levers[i].anim = levers[i].GetComponent<Animator>(); levers[i].source = levers[i].GetComponent<AudioSource>();
        }
        Engine.Frame();

        Click(levers[0].gameObject);
        // Waits 0.7 s before pulling lever 0 again, so the repeat lands after the first pull has
        // had time to finish.
        Engine.Run(0.7f);
        Click(levers[0].gameObject);                       // pulled already: no second count
        Click(levers[1].gameObject);
        // Three clicks were made but only two distinct levers were pulled, so the count is 2.
        Assert.Equal(2, gc.count);
        Assert.True(Used(levers[0]) && Used(levers[1]));
        Assert.False(gc.leftGate.anim.GetBool("Open") || gc.rightGate.anim.GetBool("Open"));

        Click(levers[2].gameObject);
        Assert.True(gc.leftGate.anim.GetBool("Open") && gc.rightGate.anim.GetBool("Open"));
        Assert.True(gc.leftGate.sound.isPlaying && gc.rightGate.sound.isPlaying);
        // Opening the gates spawns exactly one dust object under dustPoint.
        Assert.Equal(1, gc.dustPoint.childCount);
        NoErrors();
    }

    [Fact]
    public void P22_TheBridgeLeverPulledWithinReachRaisesTheBridge()
    {
        var mb = Add<MoveBridge>("Bridge Mover");
        // The bridge starts 5 units below floor level; after moveTime (3 s) plus a margin it must
        // sit at y = 0.
        mb.bridgeToMove = Obj("Bridge", new Vector3(0, -5, 6));
        mb.bridgeSound = Source(mb.gameObject, Clip("chains", 3));
        // The block collider must be destroyed once the bridge is up, so Unity's == null check
        // sees it as gone.
        mb.b = Solid("Bridge Block", new Vector3(0, 0, 5)).GetComponent<BoxCollider>();
        mb.moveTime = 3f;
        var lever = Lever<BridgeLever>("Bridge Lever", 0f);
        lever.moveBridge = mb;
        player.transform.position = new Vector3(0, 0, -2);
        Engine.Frame();

        Click(lever.gameObject);                           // 3.6 units away: out of reach
        Assert.False(lever.isOn || mb.hasMoved || lever.anim.GetBool("LeverOn"));

        // From the origin the lever, 1.5 units ahead, is within reach.
        player.transform.position = Vector3.zero;
        Click(lever.gameObject);
        Assert.True(lever.isOn && lever.anim.GetBool("LeverOn") && lever.source.isPlaying && mb.bridgeSound.isPlaying);
        Engine.Run(3.1f);
        Assert.Equal(0f, mb.bridgeToMove.transform.position.y, 3);
        Assert.True(mb.b == null);
        NoErrors();
    }

    [Fact]
    public void P22_TheHandlePlacedByThePlayerMakesTheLeverThatUnlocksTheEndDoor()
    {
        var phc = Add<PickupHandleController>("Pickup Handle Controller");
        phc.ed = LockedEndDoor();
        phc.controller = player.GetComponent<vp_FPController>(); phc.input = player.GetComponent<vp_FPInput>(); phc.playerCamera = playerCam;
        phc.otherCamObject = Obj("Handle Camera");
        phc.otherCam = phc.otherCamObject.AddComponent<Camera>();
        phc.pickupPoint1 = Point("Pickup Point", 0, 1.5f, 0.5f);
        phc.placePoint1 = Point("Place Point", 0, 1.5f, 7);
        phc.safeLever = Obj("Safe Lever", new Vector3(0, 0.8f, 1.4f));
        phc.pickupPlayerPoint = Point("Pickup Player Point", 0, 1.2f, 0.6f);
        phc.LeverObjectToPlaceTo = Point("Lever Mount", 0, 0.8f, 9.5f);
        phc.oldLever = Obj("Lever Without Handle");
        var lever = Lever<LeverUnlockDoor>("Lever With Handle", 0f, 9.5f);
        lever.phc = phc; lever.player = player;
        lever.anim = lever.GetComponent<Animator>(); lever.source = lever.GetComponent<AudioSource>();
        phc.newLever = lever.gameObject;
        GameObject place = Solid("Place Handle Trigger", new Vector3(0, 0, 8), true);
        place.AddComponent<PlaceHandleTrigger>().phc = phc;
        phc.handleTrigger = place;
        GameObject crate = Solid("Crate", new Vector3(3, 0, 8));
        crate.AddComponent<Rigidbody>().isKinematic = true;
        Engine.Frame();
        phc.PickupHandle();                                // the handle taken from the opened safe (S3)
        // PickupHandle starts a timed sequence, and 6.2 s lets it end before the handle is placed.
        Engine.Run(6.2f);

        // A physics body other than the player is moved into the trigger, to show that only the
        // player sets it off.
        crate.transform.position = place.transform.position;
        Engine.Frame(2);
        Assert.True(place.activeSelf && playerCam.enabled);  // only the player places the handle

        Enter(place);
        // Placing the handle hides the trigger and switches off the player camera while the handle
        // camera shows the placing.
        Assert.False(place.activeSelf || playerCam.enabled);
        Engine.Run(6.2f);
        // After the placing the handled lever replaces the old one and control goes back to the
        // player.
        Assert.True(lever.gameObject.activeSelf && PlayerInControl());
        Assert.False(phc.oldLever.activeSelf);

        // At z = 7.2 the lever at z = 9.5 is 2.3 units away: a click there must leave the door
        // locked.
        player.transform.position = new Vector3(0, 0, 7.2f);
        Click(lever.gameObject);                           // close enough to point at, not to pull
        Assert.False(lever.isOn || Used(lever));
        Assert.True(phc.ed.roomHasPuzzle);

        // At z = 8 the lever is 1.5 units away, close enough to pull.
        player.transform.position = new Vector3(0, 0, 8);
        Click(lever.gameObject);
        Assert.True(lever.isOn && Used(lever) && lever.source.isPlaying);
        Assert.False(phc.ed.roomHasPuzzle);
        NoErrors();
    }

    [Fact]
    public void P22_I2ThreeFloorHandlesUnlockTheEndDoor()
    {
        var lc = Add<LeverController>("Lever Controller");
        lc.ed = LockedEndDoor();
        // The 60 s music clip must not start until the third handle is pulled.
        AudioSource music = Source(Obj("Music 0"), Clip("theme", 60));
        var handles = new I2FloorHandle[3];
        for (int i = 0; i < 3; i++)
        {
            // Handles stand at x = -0.4, 0 and 0.4, slightly nearer than the gate levers, at z =
            // 1.2.
            handles[i] = Lever<I2FloorHandle>("Floor Handle " + i, -0.4f + i * 0.4f, 1.2f);
            handles[i].lc = lc; handles[i].leverSound = handles[i].GetComponent<AudioSource>();
        }
        Engine.Frame();

        Click(handles[0].gameObject);
        Click(handles[0].gameObject);                      // a used handle takes no second pull
        Click(handles[1].gameObject);
        // Three clicks but two distinct handles, so the count is 2 and the door stays locked.
        Assert.Equal(2, lc.count);
        Assert.True(lc.ed.roomHasPuzzle && Used(handles[0]) && Used(handles[1]));
        Assert.Empty(music.played);

        Click(handles[2].gameObject);
        Assert.True(music.isPlaying);
        Assert.False(lc.ed.roomHasPuzzle);
        NoErrors();
    }
}
