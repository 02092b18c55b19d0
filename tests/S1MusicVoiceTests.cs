// S1: music and voice. Music triggers fade the tracks of the music manager in, the voice manager
// puts a clip on every speaker, subtitles show for their time, and the radio, intercom, ear sounds
// and clock play on their own sources.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the first scene's music managers, music triggers, voice and vocal managers, subtitles,
/// intercoms, radio, ear sounds and clock, each next to its I2 counterpart where one exists. The
/// constructor places one player well behind the origin, and each test builds and wires its own
/// objects on the World base. It then advances time with Engine.Frame or Engine.Run, or moves the
/// player with Walk. Assertions read AudioSource clip, volume, pitch, isPlaying and the played
/// history, along with GlobalVariables flags and object activity. Each test ends with NoErrors, so
/// any logged error fails it.
/// </summary>
public class S1MusicVoiceTests : World
{
    /// <summary>
    /// Created once per test by the constructor. Walk, RadioAt and the clock tests move this same
    /// object rather than making a new one.
    /// </summary>
    readonly GameObject player;
    /// <summary>
    /// Two 60-second tunes, reused as the music manager's anytime tunes, the voice manager's extra
    /// clips and the radio's tunes. Where any of them may be chosen, the tests assert membership in
    /// this array rather than a particular clip.
    /// </summary>
    readonly AudioClip[] anytime = { Clip("anytime 0", 60), Clip("anytime 1", 60) };
    /// <summary>
    /// Story numbering differs by caller. In the voice test, PlayStoryClip(3) expects story[2],
    /// while PlayMusicTrigger with track 1 expects story[1] and PlayStoryTrack(2) expects story[2].
    /// </summary>
    readonly AudioClip[] story = { Clip("story 0", 60), Clip("story 1", 60), Clip("story 2", 60) };

    /// <summary>
    /// At z -10 the player is kept away from the triggers placed at and near the origin until Walk
    /// moves it onto one.
    /// </summary>
    public S1MusicVoiceTests() { player = Player(new Vector3(0, 0, -10)); }

    /// <summary>The "MusicManager" object with its three tracks; the third is the ambience.</summary>
    AudioSource[] Tracks(GameObject on) { return new[] { Source(on), Source(on), Source(on, Clip("ambience")) }; }

    /// <summary>
    /// Used by every test that needs the plain MusicManager. Only track3 gets a clip here, the
    /// "ambience" one, and the first story-music test expects track3 playing and looping after one
    /// second. The I2 manager test repeats these steps inline because it needs I2MusicManager
    /// instead.
    /// </summary>
    MusicManager Music()
    {
        var mm = Add<MusicManager>("MusicManager");
        AudioSource[] t = Tracks(mm.gameObject);
        mm.track1 = t[0]; mm.track2 = t[1]; mm.track3 = t[2];
        mm.anytimeTunes = anytime; mm.storyTunes = story;
        return mm;
    }

    /// <summary>
    /// The id on ObjectID selects which GlobalVariables flag the trigger sets: for example, id 2 is
    /// expected to make gv.t2 true in the story music test.
    /// </summary>
    static GameObject Trigger(string name, Vector3 at, int id = 0)
    {
        GameObject t = Solid(name, at, true);
        t.AddComponent<ObjectID>().id = id;
        return t;
    }

    /// <summary>
    /// The player is teleported onto the trigger's centre and exactly one frame runs. Assertions
    /// made straight after Walk therefore rely on the trigger reacting within that single frame.
    /// </summary>
    void Walk(GameObject into) { player.transform.position = into.transform.position; Engine.Frame(); }

    /// <summary>
    /// The "Speaker" tag is the only link between these sources and the voice manager, which is
    /// never handed them directly; the sources start without a clip.
    /// </summary>
    static AudioSource Speaker(string name)
    {
        GameObject s = Obj(name);
        s.tag = "Speaker";
        return Source(s);
    }

    [Fact]
    public void S1_StoryMusicTriggerFadesItsTrackInOnce()
    {
        MusicManager mm = Music();
        var gv = Add<GlobalVariables>("GlobalVariables");
        // With isStoryMusic and track 1, the trigger is expected to put story[1] on track2 and,
        // through id 2, set gv.t2.
        GameObject t = Trigger("_T Music Story", new Vector3(0, 0, 0), 2);
        var pmt = t.AddComponent<PlayMusicTrigger>();
        pmt.isStoryMusic = true; pmt.track = 1; pmt.volume = 0.5f; pmt.fadeamount = 0.5f;
        AudioSource music2 = Source(Obj("Music 2"), Clip("organ", 30));
        GameObject mt = Solid("Music Trigger", new Vector3(5, 0, 0), true);
        mt.AddComponent<MusicTrigger>().musicChoice = 2;
        // One second lets the manager start the looping ambience on track3 before any trigger is
        // entered.
        Engine.Run(1);
        Assert.True(mm.track3.isPlaying && mm.track3.loop);

        Walk(t);
        Assert.Same(story[1], mm.track2.clip);
        Assert.True(mm.track2.isPlaying);
        Assert.True(gv.t2);
        // After firing, the trigger switches off its own object, so walking through it again would
        // do nothing.
        Assert.False(t.activeSelf);
        // A fade rate of 0.5 per second would take one second to climb from 0 to the 0.5 target;
        // the extra 0.1 s is margin.
        Engine.Run(1.1f);
        Assert.Equal(0.5f, mm.track2.volume, 3);

        // musicChoice 2 is expected to start the object named "Music 2", which the trigger is
        // never given a reference to.
        Walk(mt);
        Assert.True(music2.isPlaying);
        Assert.False(mt.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S1_I2AnytimeMusicTriggerPlaysATuneAndRestsItsCollider()
    {
        MusicManager mm = Music();
        GameObject t = Trigger("_T Music Anytime", new Vector3(0, 0, 0));
        var pmt = t.AddComponent<I2PlayMusicTrigger>();
        pmt.volume = 0.3f;
        // One frame lets the trigger set up its bc collider reference, which is read after the
        // walk.
        Engine.Frame();

        Walk(t);
        Assert.Contains(mm.track1.clip, anytime);
        Assert.True(mm.track1.isPlaying && mm.track1MusicFadeIn);
        // Unlike PlayMusicTrigger, this trigger keeps its object active and only disables its box
        // collider.
        Assert.False(pmt.bc.enabled);
        Assert.True(t.activeSelf);
        // Two seconds is enough for track1 to settle at the 0.3 volume set on the trigger.
        Engine.Run(2);
        Assert.Equal(0.3f, mm.track1.volume, 3);
        NoErrors();
    }

    [Fact]
    public void S1_I2MusicManagerStoryTrackFadesTheAnytimeTuneOut()
    {
        var mm = Add<I2MusicManager>("MusicManager");
        AudioSource[] t = Tracks(mm.gameObject);
        mm.track1 = t[0]; mm.track2 = t[1]; mm.track3 = t[2];
        mm.anytimeTunes = anytime; mm.storyTunes = story;
        Engine.Frame();

        // At a fade rate of 0.4 per second, 1.1 s covers the climb from 0 to 0.4.
        mm.PlayAnytimeTrack(0, 0.4f, 0.4f);
        Engine.Run(1.1f);
        Assert.Equal(0.4f, mm.track1.volume, 3);
        // Starting a story track and then asking for the anytime tune again must not restart
        // track1. Its played list stays at the single entry from the first call, and its volume
        // falls to 0 while track2 rises to 0.5.
        mm.PlayStoryTrack(2, 0.5f, 0.5f);
        mm.PlayAnytimeTrack(0, 0.4f, 0.4f);
        Engine.Run(1.1f);

        Assert.Same(story[2], mm.track2.clip);
        Assert.Equal(0.5f, mm.track2.volume, 3);
        Assert.Equal(0f, mm.track1.volume);
        Assert.Single(mm.track1.played);
        NoErrors();
    }

    [Fact]
    public void S1_MusicManagerControllerPlaysAnAnytimeTuneAfterItsWait()
    {
        MusicManager mm = Music();
        var mmc = mm.gameObject.AddComponent<MusicManagerController>();
        Engine.Frame();
        // The first wait is drawn between 30 and 60 seconds, so 63 seconds passes it with room for
        // the 0.4 fade-in.
        Assert.InRange(mmc.timeToStart, 30f, 60f);
        Assert.False(mm.track1.isPlaying);

        Engine.Run(63);

        Assert.True(mm.track1.isPlaying);
        Assert.Equal(0.4f, mm.track1.volume, 3);
        // Once the tune starts, the wait is redrawn, and the next value is expected between 45 and
        // 220 seconds.
        Assert.InRange(mmc.timeToStart, 45f, 220f);
        NoErrors();
    }

    [Fact]
    public void S1_StoryClipPlaysOnEverySpeakerAndTheHeldRadio()
    {
        AudioSource[] speakers = { Speaker("Speaker Hall"), Speaker("Speaker Attic") };
        AudioSource radio = Source(Obj("Player Handheld Receiver"));
        // The receiver starts inactive, as it is before the transceiver is picked up.
        radio.gameObject.SetActive(false);
        var vm = Add<VoiceManager>("Voice Manager");
        vm.storyClips = story; vm.extraClips = anytime; vm.handRadio = radio.gameObject;
        Engine.Frame();
        // Speaker 0 is already playing an extra clip, which checks that PlayStoryClip replaces a
        // playing clip.
        speakers[0].clip = anytime[0]; speakers[0].Play();

        // The transceiver pickup hands the radio on twice (pickup, then the inventory's load).
        vm.handRadio.SetActive(true);
        vm.AddHandHeldReceiverToSources();
        vm.AddHandHeldReceiverToSources();
        // Story numbers count from one here, so 3 selects story[2].
        vm.PlayStoryClip(3);

        // Even after the two calls, the radio is added once: two tagged speakers plus one receiver
        // make three sources.
        Assert.Equal(3, vm.sources.Length);
        Assert.All(speakers.Append(radio), s => { Assert.Same(story[2], s.clip); Assert.True(s.isPlaying); });
        // Playing a story clip resets otherTimer to otherDefaultTimer.
        Assert.Equal(vm.otherDefaultTimer, vm.otherTimer);
        NoErrors();
    }

    [Fact]
    public void S1_I2VoiceManagerPlaysAnExtraClipWhenQuietAndSkipsStoryNumberZero()
    {
        AudioSource[] speakers = { Speaker("Speaker A"), Speaker("Speaker B") };
        var vm = Add<I2VoiceManager>("Voice Manager");
        vm.storyClips = story; vm.extraClips = anytime;
        // Setting both the timer and its default makes the quiet wait two seconds, whether the
        // manager counts down the current value or restarts from the default.
        vm.otherTimer = vm.otherDefaultTimer = 2;
        Engine.Frame();

        // Story number 0 plays nothing on any speaker, in line with numbering from one.
        vm.PlayStoryClip(0);
        Assert.All(speakers, s => Assert.Empty(s.played));
        Engine.Run(2.1f);

        // After the two-second quiet wait, both speakers play the same extra clip.
        Assert.All(speakers, s => { Assert.Contains(s.clip, anytime); Assert.True(s.isPlaying); });
        Assert.Same(speakers[0].clip, speakers[1].clip);
        NoErrors();
    }

    [Fact]
    public void S1_VocalAndItsSubtitleShowForTheSubtitleTime()
    {
        // Ten 8-second clips, so indexes 8 and 9 exist while 99 is out of range.
        AudioClip[] vocals = Enumerable.Range(0, 10).Select(i => Clip("vocal " + i, 8)).ToArray();
        var vocal = Add<VocalManager>("Vocal Manager");
        AudioSource source = Source(vocal.gameObject);
        vocal.vocalClips = vocals;
        Text text = Label("Subtitle Text", Obj("Subtitle Canvas"));
        var subtitles = text.gameObject.AddComponent<Subtitles>();
        subtitles.text = text;
        Engine.Frame();
        Assert.False(text.enabled);

        // As the end cutscene calls them.
        vocal.PlayVocal(99);
        // The out-of-range 99 plays nothing and only logs "cant play vocal 99"; vocal 8 then
        // starts normally.
        vocal.PlayVocal(8);
        subtitles.ShowSubtitle(10f, "I am the controller.");
        // Vocal 9 starts five seconds into the eight-second vocal 8, so the played list holds both
        // clips in order.
        Engine.Run(5);
        vocal.PlayVocal(9);
        subtitles.ShowSubtitle(10f, "You stay forever.");

        // No source was ever assigned, so the manager is expected to have taken the AudioSource on
        // its own object.
        Assert.Same(source, vocal.source);
        Assert.Equal(new[] { vocals[8], vocals[9] }, source.played);
        Assert.True(source.isPlaying);
        Assert.Contains("cant play vocal 99", Engine.log);
        // The second ShowSubtitle restarted the 10 s timer. If the first call's timer had held,
        // the text would have gone 5 s in; instead it is still shown at 9.9 s and hidden by 10.1
        // s.
        Engine.Run(9.9f);
        Assert.True(text.enabled);
        Assert.Equal("You stay forever.", text.text);
        Engine.Run(0.2f);
        Assert.False(text.enabled);
        NoErrors();
    }

    [Fact]
    public void S1_IntercomPlaysOnEveryIntercomAndTheReceiverOnceHeld()
    {
        var ic = Add<InventoryController>("InventoryController");
        // The inventory controller is disabled, and the test sets its hasHandheldTransmitter flag
        // directly.
        ic.enabled = false;
        AudioSource receiver = Source(Obj("Player Handheld Receiver"));
        AudioSource[] intercoms = { Source(Obj("Intercom 1")), Source(Obj("Intercom 2")) };
        var icc = Add<IntercomController>("Intercom Controller");
        icc.intercoms = intercoms.Select(s => s.gameObject).ToArray();
        Engine.Frame();
        // After the first frame, the receiver object is expected inactive even though it was
        // created active.
        Assert.False(receiver.gameObject.activeSelf);
        AudioClip first = Clip("first call", 3), second = Clip("second call", 3);

        // The first call comes before the receiver is held and so reaches only the intercoms; the
        // second reaches the intercoms and the receiver.
        icc.PlaySound(first);
        ic.hasHandheldTransmitter = true;           // the transceiver pickup
        receiver.gameObject.SetActive(true);
        icc.PlaySound(second);

        Assert.All(intercoms, s => Assert.Equal(new[] { first, second }, s.played));
        Assert.Equal(new[] { second }, receiver.played);
        NoErrors();
    }

    [Fact]
    public void S1_I2IntercomPlaysOutsideOnlyWhenAsked()
    {
        Add<InventoryController>("InventoryController").enabled = false;
        Source(Obj("Player Handheld Receiver"));
        AudioSource inside = Source(Obj("Intercom 1")), outside = Source(Obj("Outside Intercom"));
        var icc = Add<I2IntercomController>("Intercom Controller");
        icc.intercoms = new[] { inside.gameObject };
        icc.outsideIntercom = outside.gameObject;
        Engine.Frame();
        AudioClip a = Clip("a", 3), b = Clip("b", 3);

        // The second argument decides whether the outside intercom joins in, while the inside
        // intercoms play in both cases.
        icc.PlaySound(a, false);
        icc.PlaySound(b, true);

        Assert.Equal(new[] { a, b }, inside.played);
        Assert.Equal(new[] { b }, outside.played);
        NoErrors();
    }

    /// <summary>
    /// Resets the player to the origin and adds a pickup canvas for Click. It then builds a solid
    /// radio scaled to 0.3 at the given spot and returns the radio's own source plus a separate
    /// click source; the radio's distance from the player decides whether a click reaches it.
    /// </summary>
    GameObject RadioAt(Vector3 at, out AudioSource source, out AudioSource click)
    {
        player.transform.position = Vector3.zero;
        PickupCanvas();
        GameObject r = Solid("Radio", at);
        r.transform.localScale = Vector3.one * 0.3f;
        source = Source(r);
        click = Source(Obj("Radio Click"));
        return r;
    }

    [Fact]
    public void S1_RadioPlaysATuneAndTurnsOffAndOnWithFire1()
    {
        // At 1.5 units ahead and 0.8 up, the radio is within reach.
        GameObject r = RadioAt(new Vector3(0, 0.8f, 1.5f), out AudioSource source, out AudioSource click);
        var radio = r.AddComponent<Radio>();
        radio.tunes = anytime; radio.clickSound = Clip("click", 0.1f);
        radio.source = source; radio.clickSource = click;
        Engine.Frame();
        // The radio starts a tune by itself on its first frame.
        Assert.True(source.isPlaying);

        Click(r);
        Assert.False(radio.isOn || source.isPlaying);
        Click(r);

        Assert.True(radio.isOn && source.isPlaying);
        // Two plays of the tune, one at start and one on switching back on, and two click sounds,
        // one per toggle.
        Assert.Equal(2, source.played.Count);
        Assert.Equal(2, click.played.Count);
        NoErrors();
    }

    [Fact]
    public void S1_I2RadioIgnoresFire1FromAfar()
    {
        GameObject r = RadioAt(new Vector3(0, 0.8f, 3f), out AudioSource source, out AudioSource click);
        var radio = r.AddComponent<I2Radio>();
        radio.tunes = anytime; radio.clickSound = Clip("click", 0.1f);
        radio.source = source; radio.clickSource = click;
        Engine.Frame();

        // From 3 units away the click is ignored: the radio stays on and no click sound plays.
        Click(r);
        Assert.True(radio.isOn && source.isPlaying);
        // With the player at z 1.5, the radio at z 3 is 1.5 units away, the distance that works in
        // the previous test.
        player.transform.position = new Vector3(0, 0, 1.5f);
        Click(r);

        Assert.False(radio.isOn || source.isPlaying);
        Assert.Single(click.played);
        NoErrors();
    }

    [Fact]
    public void S1_EarSoundThenTheHelicopterAfterTheirTimers()
    {
        var ears = Add<RandomEarSoundController>("Ear Sounds");
        ears.leftEar = Source(Obj("Left Ear")); ears.rightEar = Source(Obj("Right Ear"));
        ears.helicopter = Source(Obj("Helicopter"), Clip("rotor", 30));
        ears.sounds = story;
        // The helicopter timer of 10 s runs out before the ear-sound timer of 20 s, so the
        // helicopter comes first.
        ears.timer = 20; ears.copterTimer = 10;
        Engine.Run(10.1f);
        Assert.True(ears.helicopter.isPlaying && ears.copterDone);
        Assert.Empty(ears.leftEar.played.Concat(ears.rightEar.played));

        // The total time is now 20.2 s, past the 20-second ear-sound timer.
        Engine.Run(10.1f);

        Assert.Contains(Assert.Single(ears.leftEar.played.Concat(ears.rightEar.played)), story);
        // After an ear sound, the timer is redrawn, and the next value is expected between 9 and
        // 31 seconds.
        Assert.InRange(ears.timer, 9f, 31f);
        // The helicopter plays only once, even though time ran on after copterDone was set.
        Assert.Single(ears.helicopter.played);
        NoErrors();
    }

    [Fact]
    public void S1_I2EarSoundThenTheHelicopterAfterTheirTimers()
    {
        var ears = Add<I2RandomEarSoundController>("Ear Sounds");
        ears.leftEar = Source(Obj("Left Ear")); ears.rightEar = Source(Obj("Right Ear"));
        ears.helicopter = Source(Obj("Helicopter"), Clip("rotor", 30));
        ears.sounds = story;
        // An ear sound at 1 s and the helicopter at 2 s, so 2.1 s covers both.
        ears.timer = 1; ears.copterTimer = 2;
        Engine.Run(2.1f);

        Assert.Contains(Assert.Single(ears.leftEar.played.Concat(ears.rightEar.played)), story);
        // After the I2 ear sound, the next wait is expected between 90 and 600 seconds.
        Assert.InRange(ears.timer, 90f, 600f);
        Assert.True(ears.helicopter.isPlaying && ears.copterDone);
        NoErrors();
    }

    [Fact]
    public void S1_ClockTicksAndWobblesItsPitchOnlyNearThePlayer()
    {
        player.transform.position = Vector3.zero;
        AudioClip tick = Clip("tick");
        // The near clock is 3 units from the player and the far one 8, which puts them on either
        // side of the range where the pitch changes.
        GameObject near = Obj("Clock", new Vector3(0, 0, 3)), far = Obj("Hall Clock", new Vector3(0, 0, 8));
        AudioSource nearSource = Source(near), farSource = Source(far);
        near.AddComponent<MyClock>().clip = tick;
        far.AddComponent<MyClock>().clip = tick;
        Engine.Run(1.1f);

        Assert.All(new[] { nearSource, farSource }, s => Assert.True(s.isPlaying && s.loop && s.clip == tick));
        // Only the near clock's pitch moves, within 0.95 to 1.05, while the far clock stays at
        // exactly 1.
        Assert.NotEqual(1f, nearSource.pitch);
        Assert.InRange(nearSource.pitch, 0.95f, 1.05f);
        Assert.Equal(1f, farSource.pitch);
        NoErrors();
    }

    [Fact]
    public void S1_I2ClockTicksAndWobblesItsPitchNearThePlayer()
    {
        player.transform.position = Vector3.zero;
        GameObject clock = Obj("Clock", new Vector3(0, 0, 3));
        AudioSource source = Source(clock);
        clock.AddComponent<I2MyClock>().clip = Clip("tick");
        Engine.Run(1.1f);

        Assert.True(source.isPlaying && source.loop);
        // As with MyClock, a clock 3 units away is expected to have its pitch moved off 1.
        Assert.NotEqual(1f, source.pitch);
        NoErrors();
    }
}
