// L1: the small effects and helpers, each used as its host or caller would use it.
using System.Linq;
using JaltaVan.Shared;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class L1SmallEffectsTests : World
{
    /// <summary>
    /// The base class is used as a host would use it. The inherited shader is set to a pass-through
    /// shader found by name, then the inherited blit copies source to destination once, which the
    /// last test counts.
    /// </summary>
    class PassThroughEffect : BrateLor.Shaders.ImageEffects.IEBase
    {
        public void Render(RenderTexture source, RenderTexture destination) { shader = Shader.Find("Hidden/PassThrough"); blit(source, destination); }
    }

    [Fact]
    public void L1_TimedEffectsRunOutOnTime()
    {
        var fade = Add<FadeOutLight>("Lamp");
        var light = fade.gameObject.AddComponent<Light>();
        var fade2 = Add<I2FadeOutLight>("Lamp 2");
        fade2.gameObject.AddComponent<Light>();
        GameObject debris = Obj("Debris"), debris2 = Obj("Debris 2");
        debris.AddComponent<DestroyAFterSeconds>();
        debris2.AddComponent<I2DestroyAFterSeconds>();
        var clock = Add<GameTimer>("Game Timer");
        var fader = Add<ImageFader>("Logo");
        fader.gameObject.AddComponent<Image>();
        // With 1.5 s off at start, the logo fader has not started at 1 s. By 2.1 s it has started
        // and its image is enabled.
        fader.timeOffAtStart = 1.5f;
        var black = Add<BlackImageController>("Black");
        black.image = black.gameObject.AddComponent<Image>();
        // Setting started directly lets the black image begin blinking without any caller.
        black.started = true;
        var step = Add<FootStepImage>("Footstep");
        step.gameObject.AddComponent<Image>();

        // At 1 s nothing has run out yet: the debris still exists and the lamp still has full
        // intensity.
        Engine.Run(1f);
        Assert.True(debris != null);
        Assert.Equal(1f, light.intensity);
        Assert.False(fader.started);
        // By 2.1 s both kinds of debris are destroyed. Unity's overloaded == makes a destroyed
        // object compare equal to null.
        Engine.Run(1.1f);
        Assert.True(debris == null && debris2 == null);
        Assert.True(fader.started && fader.i.enabled);
        // At 3.1 s both lamps are expected near 0.5, compared to one decimal place. The game timer
        // should be near 3.1 s, which is also past its finish time.
        Engine.Run(1f);
        Assert.Equal(0.5f, light.intensity, 1);
        Assert.Equal(0.5f, fade2.GetComponent<Light>().intensity, 1);
        Assert.Equal(3.1f, clock.GetGameTime(), 1);
        Assert.True(clock.TestGameFinishTime());
        Assert.True(step.image.color.a < 1f);
        // The blink state is read before one frame and must differ after it, so it toggles every
        // frame.
        bool blink = black.imageOn;
        Engine.Frame();
        Assert.NotEqual(blink, black.imageOn);
        NoErrors();
    }

    [Fact]
    public void L1_MoversFollowTheirTargets()
    {
        GameObject player = Player(new Vector3(0, 0, 5));
        // The crawler starts at the origin with speed 1 and the player at z = 5. After one second
        // in all it is expected one unit from where it started.
        var follower = Add<MoveToPlayer>("Crawler", new Vector3(0, 0, 0));
        follower.speed = 1f;
        // The orbit starts 3 units from the centre at the origin. After one second it must still
        // be 3 units away but have swung to negative z.
        var orbit = Add<CamRotat>("Orbit", new Vector3(3, 0, 0));
        orbit.TargetPos = Obj("Centre").transform;
        var security = Add<SecurityCamera>("Security Camera", new Vector3(4, 2, 5));
        security.moveSound = Source(security.gameObject, Clip("servo"));
        var security2 = Add<I2SecurityCamera>("Security Camera 2", new Vector3(-4, 2, 5));
        security2.moveSound = Source(security2.gameObject, Clip("servo"));
        var breathe = Add<Breathe>("Breathing Wall");
        // With a breathing time of 0.5 s, the wall's scale is expected at 1.2 after 0.5 s and back
        // down to 0.8 after 1 s.
        breathe.time = 0.5f;
        var sample = Add<RotateSample>("Sample");
        Source(sample.gameObject, Clip("hum", 60f)).Play();
        // With a stopTimer of 1 s, the turn is compared over the later frames. By then the
        // rotation must have stopped and the hum, though 60 s long, must be silent.
        sample.stopTimer = 1f;
        GameObject cam = Obj("Cutscene Camera");
        var mover = Add<MoveCamera>("Camera Mover");
        mover.cam = cam;
        mover.point1 = Obj("Point 1", new Vector3(0, 1, 0));
        mover.point2 = Obj("Point 2", new Vector3(0, 1, 10));
        // With a time of 0.5 s, the cutscene camera is expected at point 2 after 0.5 s and back at
        // point 1 after 1 s.
        mover.time = 0.5f;
        var sway = Add<WeaponSwayScript>("PlayerFlashLight");

        Engine.Run(0.5f);
        Assert.Equal(new Vector3(0, 1, 10), cam.transform.position);
        Assert.Equal(1.2f, breathe.transform.localScale.x, 2);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(0, 1, 0), cam.transform.position);
        Assert.Equal(0.8f, breathe.transform.localScale.x, 2);
        Assert.Equal(1f, Vector3.Distance(follower.transform.position, Vector3.zero), 1);
        Assert.Equal(3f, orbit.transform.position.magnitude, 3);
        Assert.True(orbit.transform.position.z < 0f);
        // By now the security camera must face the player to within one degree.
        Assert.Equal(0f, Vector3.Angle(security.transform.forward, player.transform.position - security.transform.position), 1);

        // One unit of player movement makes both security cameras turn and play their servo sound
        // on the next frame. A frame later the first camera's sound has stopped.
        player.transform.position += Vector3.right;
        Engine.Frame();
        Assert.True(security.moveSound.isPlaying && security2.moveSound.isPlaying);
        Engine.Frame();
        Assert.False(security.moveSound.isPlaying);

        Engine.Frame(3);
        Vector3 sampleTurn = sample.transform.eulerAngles;
        Engine.Frame(5);
        Assert.Equal(sampleTurn, sample.transform.eulerAngles);
        Assert.False(sample.GetComponent<AudioSource>().isPlaying);

        // One second of Mouse X input must tilt the flashlight by more than a degree. Once the
        // script is disabled, its rotation stays put even as the input returns to zero.
        Engine.SetAxis("Mouse X", 1f);
        Engine.Run(1f);
        Assert.True(Quaternion.Angle(Quaternion.identity, sway.transform.localRotation) > 1f);
        sway.enabled = false;
        Engine.SetAxis("Mouse X", 0f);
        Quaternion held = sway.transform.localRotation;
        Engine.Run(1f);
        Assert.Equal(held, sway.transform.localRotation);
        NoErrors();
    }

    [Fact]
    public void L1_ThrownObjectFliesToTheCameraAndShowsTheGreenlight()
    {
        Player(new Vector3(0, 0, 10));
        GameObject greenlight = Obj("Camera Greenlight");
        var show = greenlight.AddComponent<ShowGreenlight>();
        show.enabled = false;
        var thrown = Add<MoveToCamera>("Barrel Lid");
        // The lid's Rigidbody has no gravity, so the lid does not fall before the body is expected
        // to be removed by 3.1 s.
        thrown.gameObject.AddComponent<Rigidbody>().useGravity = false;
        var thrown2 = Add<I2MoveToCamera>("Barrel Lid 2");

        Engine.Run(3.1f);
        Assert.Null(thrown.GetComponent<Rigidbody>());
        // By 4.1 s both lids sit at the main camera. The greenlight, whose own script starts
        // disabled, is only expected to show by 5.1 s.
        Engine.Run(1f);
        Assert.Equal(Camera.main.transform.position, thrown.transform.position);
        Assert.Equal(Camera.main.transform.position, thrown2.transform.position);
        Assert.False(show.shouldShow);
        Engine.Run(1f);
        Assert.True(show.shouldShow);
    }

    [Fact]
    public void L1_SceneHelpersDoTheirPart()
    {
        GameObject player = Player(new Vector3(0, 0, 0));
        // DisableColliderOnAwake is expected to turn off the sphere collider added to its object
        // within the first frame.
        var trigger = Add<GeNa.DisableColliderOnAwake>("Spawner");
        var sphere = trigger.gameObject.AddComponent<SphereCollider>();
        GameObject marker = Obj("Road Marker");
        // The surface is a child of the marker. On the first frame it is expected to get a cloned
        // material whose alpha is the marker's opacity of 0.4.
        marker.AddComponent<MarkerScript>().objectScript.surfaceOpacity = 0.4f;
        var surface = Add<SurfaceScript>("Surface", default, marker);
        var renderer = surface.gameObject.AddComponent<MeshRenderer>();
        Add<HideCursor>("Cursor");
        // With the player at the origin, the probe at x = 20 is expected off and the one at x = 2
        // on.
        var probe = Add<ReflectionProbeActivator>("Probe", new Vector3(20, 0, 0)).gameObject.AddComponent<ReflectionProbe>();
        var probe2 = Add<I2ReflectionProbeActivator>("Probe 2", new Vector3(2, 0, 0)).gameObject.AddComponent<ReflectionProbe>();
        // This trigger is scaled to 10 around the origin, so both the player and the crate start
        // inside it.
        GameObject storm = Solid("Sandstorm", new Vector3(0, 0, 0), trigger: true);
        storm.transform.localScale = Vector3.one * 10f;
        storm.AddComponent<Sandstorm>();
        GameObject bird = Obj("Bird");
        var flock = bird.AddComponent<FlockChild>();
        Add<FlockWaypointTrigger>("Waypoint", default, bird)._timer = 0.1f;
        var globals = Add<Globals>("Globals");
        // Globals is disabled so section 7 stays as set. The counter is expected to read "Section
        // Number : 7" after the first frame.
        globals.enabled = false;
        globals.sectionNumber = 7;
        var counter = Add<SectionCounter>("Section Counter");
        counter.gameObject.AddComponent<Text>();
        counter.globals = globals;
        // The FPS displays are expected to put out both a GUI label and a log line ending in
        // "fps)".
        Add<FPSDisplay>("FPS");
        Add<I2FPSDisplay>("FPS 2");
        Add<ShowFPS>("FPS Log");
        // The crate falls 3 units onto the floor below. After one second it is expected to have
        // played the thud and to be moving toward positive z, which gravity alone would not give.
        var crate = Solid("Crate", new Vector3(0, 3, 0));
        Rigidbody body = crate.AddComponent<Rigidbody>();
        var impact = crate.AddComponent<ImpactSound>();
        impact.impactSound = Clip("thud");
        impact.source = Source(crate);
        Solid("Floor", new Vector3(0, -1f, 0)).transform.localScale = new Vector3(20, 1, 20);
        // The candle's light is expected to stay between 0.5 and 1.
        var flicker = Add<LightFlicker>("Candle").gameObject.AddComponent<Light>();

        Engine.Frame();
        Assert.False(sphere.enabled);
        Assert.Equal(0.4f, renderer.sharedMaterial.color.a, 3);
        Assert.Equal("surfaceMaterial(Clone)", renderer.sharedMaterial.name);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(probe.enabled);
        Assert.True(probe2.enabled);
        Assert.Equal("Section Number : 7", counter.GetComponent<Text>().text);
        Assert.Contains(GUI.labels, l => l.EndsWith("fps)"));
        Assert.Contains(Engine.log, l => l.EndsWith("fps)"));

        Engine.Run(1f);
        Assert.True(flock.wanders > 0);
        Assert.True(flicker.intensity >= 0.5f && flicker.intensity <= 1f);
        Assert.True(body.velocity.z > 0f);
        Assert.Contains(impact.impactSound, impact.source.played);

        // The helper is used through its interface, as a caller would use it. A scene object made
        // at run time is not a prefab.
        IUnityEditorHelper editor = new UnityEditorHelper();
        editor.AddUpdateListener(() => { });
        Assert.False(editor.IsPrefab(player));

        var effect = Camera.main.gameObject.AddComponent<PassThroughEffect>();
        int before = Graphics.blits;
        // A null destination is passed, and the blit count must still go up by exactly one.
        effect.Render(new RenderTexture(4, 4, 0), null);
        Assert.Equal(before + 1, Graphics.blits);
        NoErrors();
    }
}
