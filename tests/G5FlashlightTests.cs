// G5: the flashlight. F, Q and R switch the beams (FlashlightController, I2FlashlightController),
// the pickup cutscene gives it (PickupFlashlight), and the flicker zone and the animation events
// of the hand-held light (FlashlightFlicker, Flashlight) with the end camera's light (EndCameraFlashlight).
using System.Linq;
using UnityEngine;
using Xunit;

public class G5FlashlightTests : G5G6World
{
    readonly GameObject player;

    public G5FlashlightTests() { player = Player(Vector3.zero); }

    (Light standard, Light uv, Light special, AudioSource click) Beams<T>() where T : Component
    {
        // Builds the controller T on a child of the main camera, together with a click source and
        // three child lights, then hands the lights to T through dynamic. That lets one helper
        // serve both controller types, as long as each declares fields named standardLight,
        // UVLight and specialLight. A missing field fails only when the test runs, not at compile
        // time.
        GameObject holder = Obj("Flashlight Controller", default, Camera.main.gameObject);
        AudioSource click = Source(holder, Clip("click", 0.1f));
        dynamic c = holder.AddComponent<T>();
        // The lights are made in the order Standard, UV, Special, and the tuple keeps that order,
        // which the Lit arrays in the tests rely on.
        Light[] lights = new[] { "Standard", "UV", "Special" }.Select(n => Add<Light>(n + " Light", default, holder)).ToArray();
        c.standardLight = lights[0]; c.UVLight = lights[1]; c.specialLight = lights[2];
        return (lights[0], lights[1], lights[2], click);
    }

    /// <summary>
    /// Pressing and then advancing one frame lets the controller's Update see the key before the
    /// assert reads the lights.
    /// </summary>
    static void Key(KeyCode key) { Engine.Press(key); Engine.Frame(); }

    /// <summary>
    /// Returns the enabled flags in argument order, so a whole beam state is checked with one
    /// Assert.Equal; for example, {false, true, false} means only the UV beam is on.
    /// </summary>
    static bool[] Lit(params Light[] lights) { return lights.Select(l => l.enabled).ToArray(); }

    [Fact]
    public void G5_FlashlightKeysLightOneBeamAtATimeWithAClick()
    {
        // The source is left unassigned, as on the scene's controller: Start takes the one beside it.
        var (standard, uv, special, click) = Beams<FlashlightController>();
        // The first frame runs Start; all three beams must still be off before any key is pressed.
        Engine.Frame();
        Assert.Equal(new[] { false, false, false }, Lit(standard, uv, special));

        Key(KeyCode.F);
        Assert.Equal(new[] { true, false, false }, Lit(standard, uv, special));
        Key(KeyCode.Q);
        Assert.Equal(new[] { false, true, false }, Lit(standard, uv, special));
        Key(KeyCode.R);
        Assert.Equal(new[] { false, false, true }, Lit(standard, uv, special));
        // A second R turns the special beam off instead of leaving it on, so the cycle ends with
        // all three beams off.
        Key(KeyCode.R);
        Assert.Equal(new[] { false, false, false }, Lit(standard, uv, special));

        // Four presses give four clicks: every switch plays the click, including the R that turns
        // the beam off.
        Assert.Equal(4, click.played.Count);
        NoErrors();
    }

    [Fact]
    public void G5_I2FlashlightKeysWorkOnlyForTheItemsHeld()
    {
        // The inventory is built first, because the I2 controller reads the held items from it;
        // hasFlashlight starts false.
        InventoryController ic = Inventory();
        var (standard, uv, special, click) = Beams<I2FlashlightController>();
        Engine.Frame();

        // With no flashlight held, F changes nothing and plays no click.
        Key(KeyCode.F);
        Assert.False(standard.enabled);
        Assert.Empty(click.played);

        ic.hasFlashlight = true;
        Key(KeyCode.F);
        Assert.Equal(new[] { true, false, false }, Lit(standard, uv, special));
        ic.hasLenseCap = true;
        Key(KeyCode.Q);
        Assert.Equal(new[] { false, true, false }, Lit(standard, uv, special));
        // R is refused here: the two items held so far don't allow the special beam, so the UV
        // beam stays on.
        Key(KeyCode.R);
        Assert.Equal(new[] { false, true, false }, Lit(standard, uv, special));
        Key(KeyCode.Q);
        Assert.Equal(new[] { false, false, false }, Lit(standard, uv, special));

        // Three clicks: the second F and both Q presses. The first F and the R were refused and
        // played nothing.
        Assert.Equal(3, click.played.Count);
        NoErrors();
    }

    [Fact]
    public void G5_PickupCutsceneGivesTheFlashlight()
    {
        Globals globals = Add<Globals>("Globals");
        // Globals is disabled so its own Start and Update don't run; the test only reads
        // hasFlashlight from it.
        globals.enabled = false;
        // None of the pickup script's fields is set to the hand light, the music, the save timer
        // or the end camera. The later asserts on them therefore depend on the names these objects
        // get here.
        Animator handLight = Add<Animator>("PlayerFlashLight");
        AudioSource music = Source(Obj("Music 0"), Clip("cue"));
        SaveTimer saveTimer = Add<SaveTimer>("Save Timer");
        saveTimer.savingCircle = Obj("Saving Circle");
        GameObject endCam = Obj("End Camera");
        endCam.AddComponent<Camera>().enabled = false;
        // The end camera starts with its Camera disabled and the object inactive; the cutscene
        // must activate it at 112 and deactivate it again at 121.
        endCam.SetActive(false);

        GameObject zone = Solid("T_ Pickup Flashlight", new Vector3(0, 0, 5), trigger: true);
        PickupFlashlight p = zone.AddComponent<PickupFlashlight>();
        p.player = player;
        p.playerCam = Camera.main;
        p.playerController = player.GetComponent<vp_FPController>();
        p.playerInput = player.GetComponent<vp_FPInput>();
        p.playerPoint = Obj("Player Point", new Vector3(0, 0, 6));
        p.cameraStartPoint = Obj("Camera Start", new Vector3(0, 1.5f, 6));
        p.cameraMiddlePoint = Obj("Camera Middle", new Vector3(0, 1, 7));
        p.endCameraPreMove = endCam;
        p.item = Obj("Flashlight Item", new Vector3(0, 1, 8));
        p.playerItem = Obj("Hand", new Vector3(0.3f, 0.5f, 0.4f), Camera.main.gameObject);
        p.ed = Add<EndDoor>("End Door");
        p.ed.roomHasPuzzle = true;
        p.doorSlamTrigger = Obj("T_ Door Slam");
        p.stoppingWallToDestroyAfterPickup = Obj("Stopping Wall");
        p.unlocker = Add<AchievementUnlocker>("Unlocker");
        Engine.Frame();
        // After the first frame the door slam trigger is off; it is expected back on once the
        // pickup is done (124).
        Assert.False(p.doorSlamTrigger.activeSelf);

        // Walking into the trigger at z = 5 starts the cutscene: player input and the player
        // camera go off and the end camera comes on.
        Walk(player, new Vector3(0, 0, 5));
        Assert.False(p.playerInput.enabled);
        Assert.False(Camera.main == p.playerCam && p.playerCam.enabled);
        Assert.True(endCam.activeSelf);

        // The zone turning itself off marks the end of the cutscene; RunUntil allows it at most 8
        // seconds of game time, and the extra frame lets the last steps finish.
        Assert.True(Engine.RunUntil(() => !zone.activeSelf, 8f));
        Engine.Frame();
        Assert.True(globals.hasFlashlight);
        Assert.True(handLight.GetBool("Flicker"));
        Assert.True(music.played.Count == 1);
        Assert.True(p.playerInput.enabled && p.playerCam.enabled);
        Assert.Equal(0.055f, p.playerController.MotorAcceleration);
        Assert.False(endCam.activeSelf);
        Assert.False(p.item.activeSelf);
        // The comparison uses Unity's overloaded ==, so a destroyed wall compares equal to null
        // even though the field still holds the reference.
        Assert.True(p.stoppingWallToDestroyAfterPickup == null);
        Assert.True(p.doorSlamTrigger.activeSelf);
        Assert.False(p.ed.roomHasPuzzle);
        Assert.True(saveTimer.savingCircle.activeSelf);
        // The player is left at the Player Point, (0, 0, 6), not where the walk put them.
        Assert.Equal(new Vector3(0, 0, 6), player.transform.position);
        NoErrors();
    }

    [Fact]
    public void G5_FlickerZoneAndTheHandLightsAnimationEvents()
    {
        Globals globals = Add<Globals>("Globals");
        globals.enabled = false;
        GameObject handLight = Obj("PlayerFlashLight", default, Camera.main.gameObject);
        Animator anim = handLight.AddComponent<Animator>();
        Flashlight light = handLight.AddComponent<Flashlight>();
        light.globals = globals;
        // With onAtStart set, the first frame is expected to set the "On" bool and give
        // globals.hasFlashlight (149).
        light.onAtStart = true;
        light.click = Source(Obj("Click"), Clip("click", 0.1f));
        // The flicker clip lasts 2 s, so it is still playing when FlashlightFlickerSound is called
        // a second time at 158; that is why it plays only once.
        light.flicker = Source(Obj("Flicker"), Clip("flicker", 2f));
        EndCameraFlashlight endLight = Add<EndCameraFlashlight>("End Camera Light");
        endLight.gameObject.AddComponent<Light>().enabled = false;
        // The end camera light starts off and follows globals.hasFlashlight: it is on after the
        // first frame and off again once the flag is cleared (168).
        endLight.g = globals;
        GameObject zone = Solid("T_ Flicker", new Vector3(0, 0, 4), trigger: true);
        zone.AddComponent<FlashlightFlicker>().flashlight = anim;
        Engine.Frame();
        Assert.True(anim.GetBool("On") && globals.hasFlashlight);
        Assert.True(endLight.GetComponent<Light>().enabled);

        // Entering the zone sets "Flicker" on the hand light's Animator, and the zone turns itself
        // off so it fires only once.
        Walk(player, new Vector3(0, 0, 4));
        Assert.True(anim.GetBool("Flicker"));
        Assert.False(zone.activeSelf);

        // The flicker clip's events: the sound is not restarted while it plays, then the beam comes back.
        light.FlashlightFlickerSound();
        light.FlashlightFlickerSound();
        Assert.Single(light.flicker.played);
        light.FlashLightOn();
        Assert.False(anim.GetBool("Flicker"));
        Assert.True(anim.GetBool("On"));
        // The method name is used as declared on Flashlight.
        light.FlahlightOnOffSound();
        Assert.Single(light.click.played);

        globals.hasFlashlight = false;
        Engine.Frame();
        Assert.False(endLight.GetComponent<Light>().enabled);
        NoErrors();
    }
}
