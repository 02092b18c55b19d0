// S5: the endings. The gun (EndGun / I2EndGun) and the walk out of the front door (EndWalk,
// EndWalkMusic and their I2 twins) hand on to the EndObjectTimer, which fades the sounds, unlocks
// the achievements and loads "End Credits"; EndBarrel / I2EndBarrel blow up and show the end screen.
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test gets a fresh instance of this end scene, because xUnit constructs the class once per
/// test.
/// </summary>
public class S5EndingTests : CutsceneWorld
{
    readonly EndObjectTimer eot;
    readonly EndGun gun;
    readonly AudioSource speaker;
    readonly FadeInOut fader;
    readonly AudioSource music;

    // The end of the game scene: the voice over the speakers, the pickup canvas and sounds, the fade
    // panel, the timers, the gun and the front door key that the map painting's end unlocks.
    public S5EndingTests()
    {
        var vm = Add<VoiceManager>("Voice Manager");
        // Sixty story clips named "story 1" to "story 60"; with value 50 the shot is expected to
        // play "story 50", and the front door walk "story 54".
        vm.storyClips = Enumerable.Range(1, 60).Select(i => Clip("story " + i, 20)).ToArray();
        GameObject sp = Obj("Speaker");
        sp.tag = "Speaker";
        speaker = Source(sp);
        PickupCanvas();
        var ps = Add<PickupSounds>("PickupSounds");
        Source(ps.gameObject);
        ps.generalSound = Clip("general");
        GameObject panel = Obj("Fade Panel");
        panel.AddComponent<Image>();
        fader = panel.AddComponent<FadeInOut>();
        Unlocker();
        music = Source(Obj("Music"), Clip("music", 600));
        // The music is already playing, so the fade check can see its volume drop below 0.55.
        music.Play();
        Add<GameTimer>("Game Timer");
        // These sources are found by name through Played once the shot has happened.
        Source(Obj("Gun Sound"), Clip("gun", 3)); Source(Obj("Player Dead Sound"), Clip("dead", 3));
        var gv = Idle<GlobalVariables>("GlobalVariables");
        Idle<InventoryController>("InventoryController");

        eot = Add<EndObjectTimer>("EndObjectTimer");
        eot.gv = gv;
        eot.crosshair = player.GetComponent<vp_SimpleCrosshair>(); eot.input = player.GetComponent<vp_FPInput>(); eot.controller = player.GetComponent<vp_FPController>();
        eot.pleaseWait = Obj("Please Wait"); eot.cam = Obj("End Camera");
        eot.smoke1 = Obj("Smoke 1"); eot.smoke2 = Obj("Smoke 2"); eot.smoke3 = Obj("Smoke 3");
        // The story value the end timer is given; the shot is expected to put "story 50" on the
        // speaker.
        eot.value = 50;
        gun = Gun<EndGun>("Gun");
        eot.gunScript = gun;
        eot.gunCollider = gun.GetComponent<BoxCollider>();
        // The front door key lies next to the gun; its script and collider are expected enabled
        // once the starting wait ends.
        GameObject key = Solid("Front Door Key", new Vector3(1, 0.8f, 1));
        eot.keyScript = key.AddComponent<PickupItem>();
        eot.keyCollider = key.GetComponent<BoxCollider>();
    }

    /// <summary>
    /// Both gun types get the same fields through dynamic, so it must be called after
    /// GlobalVariables exists, since that object is found by name. Every gun is placed at 0, 0.8,
    /// 1.2.
    /// </summary>
    T Gun<T>(string name) where T : MonoBehaviour
    {
        T g = Solid(name, new Vector3(0, 0.8f, 1.2f)).AddComponent<T>();
        dynamic d = g;
        d.gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        d.saveManager = Idle<SaveMenuManager>("SaveMenuManager");
        d.ec = Idle<ExamineController>("ExamineController");
        d.GUIName = "Shoot";
        return g;
    }

    /// <summary>
    /// GameObject.Find returns null for a missing or inactive object, so Played throws rather than
    /// returning false in that case.
    /// </summary>
    static bool Played(string name) => GameObject.Find(name).GetComponent<AudioSource>().isPlaying;

    /// <summary>
    /// With 2 seconds it runs 1.5 seconds, checks that the music has dropped, then allows up to one
    /// more second for "End Credits" to load.
    /// </summary>
    void CreditsAfterTheSoundsFade(float seconds)
    {
        Engine.Run(seconds - 0.5f);
        Assert.True(music.volume < 0.55f);                 // the sounds that were playing when the fade began
        Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().name == "End Credits", 1f));
        Assert.Contains("SECTION_1", SteamClient.StoredAchievements);
        Assert.Contains("SECTION_4", SteamClient.StoredAchievements);   // finished within two hours
        NoErrors();
    }

    [Fact]
    public void S5_EndGunShotFadesOutAndLoadsTheEndCredits()
    {
        Engine.Frame();
        Assert.False(gun.enabled || eot.gunCollider.enabled || eot.keyScript.enabled);
        eot.startingWait = true;                           // as MapPaintingController at the end of the map
        // After 10.1 seconds of waiting the gun, its collider and the key are enabled, and
        // endTimerDone is set.
        Engine.Run(10.1f);
        Assert.True(gun.enabled && eot.gunCollider.enabled && eot.keyScript.enabled && eot.gv.endTimerDone);

        // Clicking acts at once: the gun hides itself, its pc is disabled, the fade out starts,
        // preStart is set and the pickup sound plays.
        Click(gun.gameObject);
        Assert.False(gun.gameObject.activeSelf || gun.pc.enabled);
        Assert.True(fader.fadeOut && eot.preStart && Played("PickupSounds"));
        // After 1.1 seconds the gun and death sounds play, "story 50" is on the speaker, the
        // player is frozen and SECTION_19 is stored.
        Engine.Run(1.1f);
        Assert.True(Played("Gun Sound") && Played("Player Dead Sound"));
        Assert.Equal("story 50", speaker.clip.name);
        Assert.False(eot.input.enabled || eot.controller.enabled || eot.crosshair.enabled);
        Assert.Contains("SECTION_19", SteamClient.StoredAchievements);

        Engine.Run(5f);                                    // gunMiddleTimer, then two seconds of fading
        Assert.True(eot.finalStart);
        CreditsAfterTheSoundsFade(2f);
    }

    [Fact]
    public void S5_I2EndGunShotHandsOnToTheEndObjectTimer()
    {
        var i2gun = Gun<I2EndGun>("I2 Gun");
        // Both guns sit on the same spot, so hiding the EndGun leaves the I2 gun as the one the
        // click hits.
        gun.gameObject.SetActive(false);
        Engine.Frame();

        Click(i2gun.gameObject);
        Assert.False(i2gun.gameObject.activeSelf || i2gun.pc.enabled);
        Assert.True(fader.fadeOut && eot.preStart && Played("PickupSounds"));
        Engine.Run(6.1f);
        Assert.True(eot.finalStart && speaker.clip.name == "story 50");
        CreditsAfterTheSoundsFade(2f);
    }

    // No class of the project starts I2EndObjectTimer (the I2 callers name EndObjectTimer): the
    // host sets its flags as those callers set them.
    [Fact]
    public void S5_I2EndObjectTimerRunsFromTheShotToTheCredits()
    {
        var i2 = Add<I2EndObjectTimer>("I2 End Object Timer");
        // Each field that I2EndObjectTimer shares with EndObjectTimer, by both name and type, is
        // copied from the prepared timer, leaving out pc. When a field has no match, GetField
        // returns null, ?. yields null and the field is skipped.
        foreach (var f in typeof(I2EndObjectTimer).GetFields().Where(f => f.Name != "pc" && typeof(EndObjectTimer).GetField(f.Name)?.FieldType == f.FieldType))
            f.SetValue(i2, typeof(EndObjectTimer).GetField(f.Name).GetValue(eot));
        // Disabling the original timer leaves only the I2 timer running.
        eot.enabled = false;
        Engine.Frame();
        Assert.False(i2.gunScript.enabled || i2.keyCollider.enabled);

        i2.startingWait = true;
        Engine.Run(10.1f);
        Assert.True(i2.gunScript.enabled && i2.keyCollider.enabled);
        // preStart is set by hand here, where the gun's click would set it in the other tests.
        i2.preStart = true;
        Engine.Run(1.1f);
        Assert.True(Played("Gun Sound") && Played("Player Dead Sound"));
        Assert.Equal("story 50", speaker.clip.name);
        Assert.False(i2.input.enabled || i2.controller.enabled);
        Engine.Run(5f);
        CreditsAfterTheSoundsFade(2f);
    }

    void WalkOutOfTheFrontDoor<TWalk, TMusic>() where TWalk : MonoBehaviour where TMusic : MonoBehaviour
    {
        // The walk trigger stands at z 10 and the music trigger at z 20.
        GameObject walk = Solid("End Walk", new Vector3(0, 0, 10), true);
        walk.AddComponent<TWalk>();
        GameObject music = Solid("End Walk Music", new Vector3(0, 0, 20), true);
        music.AddComponent<TMusic>();
        Engine.Frame();

        Enter(walk);
        // Entering acts at once: "story 54" plays, the fader starts endFade, frontdoorEnd is set,
        // the trigger hides itself and the player is put in the Walk state.
        Assert.Equal("story 54", speaker.clip.name);
        Assert.True(fader.endFade && eot.frontdoorEnd && !walk.activeSelf);
        Assert.True(player.GetComponent<vp_FPController>().StateManager.IsEnabled("Walk"));

        Engine.Run(3f);
        Enter(music);
        Assert.True(eot.finalStart && !music.activeSelf);
        // With 5 seconds it runs 4.5 seconds before the volume check, a longer fade than the
        // gun's.
        CreditsAfterTheSoundsFade(5f);
    }

    [Fact]
    public void S5_EndWalkOutOfTheFrontDoorLoadsTheEndCredits() { WalkOutOfTheFrontDoor<EndWalk, EndWalkMusic>(); }

    [Fact]
    public void S5_I2EndWalkOutOfTheFrontDoorLoadsTheEndCredits() { WalkOutOfTheFrontDoor<I2EndWalk, I2EndWalkMusic>(); }

    void BarrelBlowsUpThenTheEndScreenShows<T>() where T : MonoBehaviour
    {
        // The greenlight camera carries its own listener, sound and the ShowGreenlight script,
        // whose canvas starts active.
        GameObject greenlight = Obj("Camera Greenlight");
        greenlight.AddComponent<Camera>(); greenlight.AddComponent<AudioListener>(); Source(greenlight, Clip("end", 30));
        var show = greenlight.AddComponent<ShowGreenlight>();
        show.canvas = Obj("Greenlight Canvas");
        // dynamic lets both barrel types take the same fields.
        dynamic barrel = Add<T>("End Barrel");
        barrel.explosion = Obj("Explosion");
        barrel.explosionDeck = Obj("Deck", new Vector3(5, 0, 5));
        barrel.explosionNode = Obj("Node", new Vector3(-5, 0, 5));
        barrel.explosionSound = Source(Obj("Explosion Sound"), Clip("boom", 3));
        Engine.Frame();

        // After 9.1 seconds the explosion sound plays and two explosion copies stand at the node
        // and the deck, sorted by x for the comparison; Instantiate names each copy with a
        // "(Clone)" suffix.
        Engine.Run(9.1f);
        Assert.True(barrel.explosionSound.isPlaying);
        Assert.Equal(new[] { new Vector3(-5, 0, 5), new Vector3(5, 0, 5) },
            Object.FindObjectsOfType<Transform>().Where(t => t.name.StartsWith("Explosion(Clone)")).Select(t => t.position).OrderBy(p => p.x));
        Assert.False(show.canvas.activeSelf);
        // 1.1 seconds later the end screen shows through the greenlight camera, and the Player
        // object is gone.
        Engine.Run(1.1f);
        Assert.True(show.shouldShow && show.canvas.activeSelf && greenlight.GetComponent<Camera>().enabled);
        Assert.Null(GameObject.Find("Player"));
        NoErrors();
    }

    [Fact]
    public void S5_EndBarrelBlowsUpThenTheEndScreenShows() { BarrelBlowsUpThenTheEndScreenShows<EndBarrel>(); }

    [Fact]
    public void S5_I2EndBarrelBlowsUpThenTheEndScreenShows() { BarrelBlowsUpThenTheEndScreenShows<I2EndBarrel>(); }
}
