// S2: triggers that set off explosions, falling rocks and thrown crates, camera effects and rain,
// interview popups, hanging TVs, room changes and moving scenery, each walked into by the player.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks the second scene's trigger-driven effects: explosions, falling rocks, thrown crates,
/// camera filters, rain, interview popups, hanging TVs, room changes, spinning paintings and a
/// moving wall, mostly paired with I2 versions. Tests build the controller and its objects on the
/// S2Scene base, step a frame, then move the player with Walk and advance time. Assertions read
/// Cam.ShakeSpeed, AudioSource histories, object activity and gv flags, plus PlayerPrefs keys for
/// the TV tests. Triggers made with an id set the matching gv flag, for example id 9 sets gv.t9,
/// and used triggers are checked to be inactive or destroyed.
/// </summary>
public class S2EffectTriggerTests : S2Scene
{
    /// <summary>
    /// Tests read the shake through Cam.ShakeSpeed. The I2PlaySound test also hands the returned
    /// controller to the trigger and disables it first.
    /// </summary>
    I2CameraShakeController PlayerShake() { return player.AddComponent<I2CameraShakeController>(); }

    /// <summary>
    /// Names are numbered from 1, so Objs("Shard", 4) gives "Shard 1" to "Shard 4".
    /// </summary>
    static GameObject[] Objs(string name, int count) { return Enumerable.Range(1, count).Select(i => Obj(name + " " + i)).ToArray(); }

    [Fact]
    public void S2_SmashVaseExplodesOnceShakesAtItsAmountAndPlaysTheStoryClip()
    {
        var csc = PlayerShake();
        AudioSource[] speakers = Speakers(16);
        GameObject t = Trigger("_T 7 Explosion Trigger Poker Room", 0, 9);
        var svc = t.AddComponent<SmashVaseController>();
        svc.explosion = Sound("Explosion"); svc.source = Sound("Glass Settle");
        svc.oldObjects = new[] { Obj("Vase") }; svc.newObjects = Objs("Shard", 4);
        Engine.Frame();
        // Before any walk, the shards are hidden and the vase is shown.
        Assert.True(svc.newObjects.All(o => !o.activeSelf) && svc.oldObjects[0].activeSelf);

        // Walking in, out and back in checks that the smash happens once: the explosion has a
        // single play and each speaker one story clip.
        Walk(t);
        Walk(-5);
        Walk(t);
        // No shake amount is set on SmashVaseController, yet speed 4 is expected; the I2 version
        // below sets shakeAmount 3 and expects 3.
        Assert.Equal(4f, Cam.ShakeSpeed);
        Assert.True(svc.newObjects.All(o => o.activeSelf) && !svc.oldObjects[0].activeSelf);
        Assert.Equal(0.3f, svc.explosion.volume);
        Assert.Single(svc.explosion.played);
        Assert.All(speakers, s => Assert.Equal("story 6", Assert.Single(s.played).name));
        Assert.True(gv.t9);
        // By 2.1 s the trigger is off, the shake controller reports no shake, the speed is back to
        // 0 and the glass-settle source is playing.
        Engine.Run(2.1f);

        Assert.False(t.activeSelf || csc.hasStarted);
        Assert.Equal(0f, Cam.ShakeSpeed);
        Assert.True(svc.source.isPlaying);
        NoErrors();
    }

    [Fact]
    public void S2_I2SmashVaseExplodesShakesAtItsAmountAndPlaysTheStoryClip()
    {
        PlayerShake();
        AudioSource[] speakers = Speakers(16);
        GameObject t = Trigger("_T 10 Explosion Trigger Spy Room", 0, 10);
        var svc = t.AddComponent<I2SmashVaseController>();
        // Only the I2 controller takes shakeAmount, and it is expected to pass through unchanged
        // as the camera shake speed.
        svc.explosion = Sound("Explosion"); svc.shakeAmount = 3;
        svc.oldObjects = new[] { Obj("Vase") }; svc.newObjects = Objs("Shard", 2);
        Engine.Frame();

        Walk(t);
        // An extra frame runs before the shake and the speaker clips are read.
        Engine.Frame();

        Assert.Equal(3f, Cam.ShakeSpeed);
        Assert.True(svc.explosion.isPlaying && svc.newObjects.All(o => o.activeSelf) && gv.t10);
        Assert.All(speakers, s => Assert.Equal("story 15", Assert.Single(s.played).name));
        // The trigger switches itself off within 1.6 s.
        Engine.Run(1.6f);
        Assert.False(t.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_PlaySoundShakesTheCameraAndPlayAudioSourceLeavesAPlayingSourceAlone()
    {
        PlayerShake();
        GameObject t = Trigger("_T 11 Rumble", 0, 12);
        var ps = t.AddComponent<PlaySound>();
        ps.source = Sound("Rumble"); ps.shouldShakeCam = true; ps.volume = 0.7f;
        GameObject quiet = Trigger("Play Quiet", 3), busy = Trigger("Play Busy", 6);
        var pq = quiet.AddComponent<PlayAudioSource>();
        pq.source = Sound("Whisper"); pq.volume = 0.4f;
        var pb = busy.AddComponent<PlayAudioSource>();
        pb.source = Sound("Wind", 30);
        Engine.Frame();
        // Wind is started before any walk, so PlayAudioSource finds it already playing.
        pb.source.Play();

        Walk(t);
        Engine.Frame();
        // shouldShakeCam gives speed 4, the same value SmashVaseController produces.
        Assert.Equal(4f, Cam.ShakeSpeed);
        Assert.True(ps.source.isPlaying && gv.t12);
        Assert.Equal(0.7f, ps.source.volume);
        Walk(quiet);
        Walk(busy);

        Assert.True(pq.source.isPlaying);
        Assert.Equal(0.4f, pq.source.volume);
        // Walking into the busy trigger leaves Wind with only its one earlier play, and no
        // restart.
        Assert.Single(pb.source.played);
        Assert.False(t.activeSelf || quiet.activeSelf || busy.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_I2PlaySoundWakesTheShakeForItsTimeAndSpeed()
    {
        var csc = PlayerShake();
        // The shake controller starts disabled; I2PlaySound is expected to enable it through its
        // csc field.
        csc.enabled = false;
        GameObject t = Trigger("Rumble", 0), t2 = Trigger("Music Cave", 3);
        var ps = t.AddComponent<I2PlaySound>();
        ps.csc = csc; ps.source = Sound("Rumble"); ps.timeOfShake = 3;
        var pas = t2.AddComponent<I2PlayAudioSource>();
        pas.source = Sound("Choir"); pas.volume = 0.5f;
        Engine.Frame();

        Walk(t);
        // With timeOfShake 3, the camera still shakes at speed 2 at 2.9 s and is back to 0 by 3.1
        // s.
        Engine.Run(2.9f);
        Assert.True(csc.enabled);
        Assert.Equal(2f, Cam.ShakeSpeed);
        Engine.Run(0.2f);
        Assert.Equal(0f, Cam.ShakeSpeed);
        Walk(t2);

        Assert.True(pas.source.isPlaying);
        Assert.Equal(0.5f, pas.source.volume);
        Assert.False(t.activeSelf || t2.activeSelf);
        NoErrors();
    }

    /// <summary>
    /// Shared by both rock tests. The smoke object is parked at y -50 and tagged "Smoke", so
    /// spawned clouds can be told apart from it by reference. Rock 4 starts hidden, which makes its
    /// activation the sign that the rocks fell.
    /// </summary>
    BlockRockController Rocks(out GameObject smoke)
    {
        var brc = Add<BlockRockController>("Block Rock Controller");
        brc.source = Sound("Rock Fall");
        smoke = Obj("Smoke", new Vector3(0, -50, 0));
        smoke.tag = "Smoke";
        brc.smoke = smoke;
        brc.smokeNode1 = Obj("Smoke Node 1", new Vector3(2, 0, 10)); brc.smokeNode2 = Obj("Smoke Node 2", new Vector3(-2, 0, 10));
        brc.rock4 = Obj("Rock 4");
        brc.rock4.SetActive(false);
        return brc;
    }

    [Fact]
    public void S2_RockFallDropsTheRocksAfterItsDelay()
    {
        BlockRockController brc = Rocks(out GameObject smoke);
        GameObject t = Trigger("Rock Fall Trigger", 0, 16);
        var rft = t.AddComponent<RockFallTrigger>();
        Engine.Frame();

        Walk(t);
        // Walking in only arms the fall: shouldStart is true and gv.t16 is set, but rock 4 stays
        // hidden until the delay passes.
        Assert.True(gv.t16 && rft.shouldStart);
        Assert.False(brc.rock4.activeSelf);
        Engine.Run(1.1f);

        Assert.True(brc.rock4.activeSelf && brc.isComplete && brc.source.isPlaying);
        // Every "Smoke"-tagged object other than the original must sit on a smoke node, in node
        // order: one cloud at node 1, then one at node 2.
        Vector3[] clouds = GameObject.FindGameObjectsWithTag("Smoke").Where(s => s != smoke).Select(s => s.transform.position).ToArray();
        Assert.Equal(new[] { brc.smokeNode1.transform.position, brc.smokeNode2.transform.position }, clouds);
        Assert.False(t.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_I2RockFallDropsTheRocksAfterItsDelay()
    {
        BlockRockController brc = Rocks(out _);
        GameObject t = Trigger("Rock Fall Trigger", 0, 17);
        // A 0.5 s delay, so the 0.6 s run below passes it.
        t.AddComponent<I2RockFallTrigger>().delayTimer = 0.5f;
        Engine.Frame();

        Walk(t);
        Engine.Run(0.6f);

        Assert.True(gv.t17 && brc.rock4.activeSelf && brc.isComplete);
        Assert.False(t.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_AddForceTriggerThrowsTheCratesForwardAndTheScareSounds()
    {
        // Crates at x 3, z 2 and z 4 are turned 90 degrees about y, which points their forward
        // along +x. Gravity is off so only the push moves them.
        AddForce[] crates = Enumerable.Range(1, 2).Select(i =>
        {
            var c = Add<AddForce>("Crate " + i, new Vector3(3, 0, i * 2));
            c.transform.rotation = Quaternion.Euler(0, 90, 0);
            c.gameObject.AddComponent<Rigidbody>().useGravity = false;
            return c;
        }).ToArray();
        // A third AddForce without a Rigidbody is also in the list; the test only requires that it
        // raises no error.
        var nailed = Add<AddForce>("Nailed Crate");
        GameObject t = Trigger("Add Force Trigger", 0);
        var aft = t.AddComponent<AddForceTrigger>();
        aft.objects = crates.Append(nailed).ToArray(); aft.jumpScare = Sound("Bang"); aft.playJumpScareSound = true;
        Engine.Frame();

        Walk(t);
        Engine.Frame();

        Assert.True(aft.jumpScare.isPlaying);
        Assert.All(crates, c =>
        {
            Vector3 v = c.GetComponent<Rigidbody>().velocity;
            // The x speed must lie between 490 × 0.02 − 0.01 = 9.79 and 500 × 0.02 + 0.01 = 10.01,
            // and z must stay 0, so the push went along local forward.
            Assert.InRange(v.x, 490 * 0.02f - 0.01f, 500 * 0.02f + 0.01f);
            Assert.Equal(0f, v.z, 3);
        });
        // After one more frame, crate 0 has moved past its starting x of 3.
        Assert.True(crates[0].transform.position.x > 3);
        NoErrors();
    }

    /// <summary>
    /// Wires either explosion controller through dynamic, since the two types share no declared
    /// base beyond MonoBehaviour but use the same field names. Field names are resolved only at run
    /// time. The "Blast"-tagged object parked at y -50 is the blast to copy, and defaultTimer 0.5
    /// spaces the node blasts.
    /// </summary>
    void Explosion(MonoBehaviour oec, out GameObject[] nodes, out GameObject[] thrown)
    {
        // The controller is never given "Rising"; the test later finds it by name and expects it
        // to be playing.
        Sound("Rising", 10);
        GameObject prefab = Obj("Explosion", new Vector3(0, -50, 0));
        prefab.tag = "Blast";
        nodes = Enumerable.Range(1, 3).Select(i => Obj("Node " + i, new Vector3(i, 0, 20))).ToArray();
        foreach (GameObject n in nodes) Source(n, Clip("boom"));
        thrown = Objs("Plank", 2);
        // The planks start kinematic, so only the explosion's release sets them moving.
        foreach (GameObject p in thrown) p.AddComponent<Rigidbody>().isKinematic = true;
        dynamic d = oec;
        d.mainExplosion = Sound("Main Explosion"); d.explosion = prefab; d.explosionNodes = nodes; d.defaultTimer = 0.5f;
        d.thrownObjects = thrown; d.fires = Objs("Fire", 2); d.oldHouse = Obj("Old House"); d.newHouse = Obj("New House");
        d.directionVector = new Vector3(0, 1, 1);
    }

    /// <summary>
    /// Counts spawned blasts, meaning every "Blast"-tagged object minus the original, so the result
    /// is 1 after the first node and 3 once all three have fired.
    /// </summary>
    static int Blasts() { return GameObject.FindGameObjectsWithTag("Blast").Length - 1; }

    [Fact]
    public void S2_OutsideExplosionGoesOffNodeByNodeThenSetsTheHouseOnFire()
    {
        PlayerShake();
        GameObject t = Trigger("Outside Explosion", 0, 20);
        var oec = t.AddComponent<OutSideExplosionController>();
        Explosion(oec, out GameObject[] nodes, out GameObject[] thrown);
        Engine.Frame();
        Assert.True(oec.fires.Concat(thrown).All(o => !o.activeSelf) && !oec.newHouse.activeSelf);

        Walk(t);
        Assert.True(oec.mainExplosion.isPlaying && GameObject.Find("Rising").GetComponent<AudioSource>().isPlaying && gv.t20);
        Engine.Frame();
        // OutSideExplosionController shakes at speed 5 without any amount being set.
        Assert.Equal(5f, Cam.ShakeSpeed);
        // With defaultTimer 0.5 there is one blast by 0.6 s and all three by 1.7 s, so the nodes
        // fire one after another rather than together.
        Engine.Run(0.6f);
        Assert.Equal(1, Blasts());
        Engine.Run(1.1f);

        Assert.Equal(3, Blasts());
        // Each node's source plays once, at a pitch between 0.9 and 1.1.
        Assert.All(nodes, n => { AudioSource s = n.GetComponent<AudioSource>(); Assert.Single(s.played); Assert.InRange(s.pitch, 0.9f, 1.1f); });
        Assert.True(oec.fires.All(f => f.activeSelf) && oec.newHouse.activeSelf && !oec.oldHouse.activeSelf);
        // Each plank is shown, no longer kinematic and moving faster than 1 unit per second.
        Assert.All(thrown, p => Assert.True(p.activeSelf && !p.GetComponent<Rigidbody>().isKinematic && p.GetComponent<Rigidbody>().velocity.magnitude > 1f));
        Assert.False(t.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_I2OutsideExplosionShakesAtItsAmountAndSetsTheHouseOnFire()
    {
        PlayerShake();
        GameObject t = Trigger("Outside Explosion", 0, 21);
        var oec = t.AddComponent<I2OutSideExplosionController>();
        Explosion(oec, out _, out GameObject[] thrown);
        // The I2 controller's shakeAmount is expected as the camera shake speed.
        oec.shakeAmount = 2;
        Engine.Frame();

        Walk(t);
        Engine.Frame();
        Assert.Equal(2f, Cam.ShakeSpeed);
        // 1.7 s is enough for all three node blasts at the 0.5 s spacing.
        Engine.Run(1.7f);

        Assert.Equal(3, Blasts());
        Assert.True(gv.t21 && oec.newHouse.activeSelf && thrown.All(p => p.activeSelf));
        Assert.False(t.activeSelf);
        NoErrors();
    }

    /// <summary>The "Popup Trigger Controller" with its three interview panels, the panels hidden at start.</summary>
    PopupTriggerController Popups(out Image[] panels)
    {
        // The panels are Images, so the fade tests can read their colour alpha. Panel B hosts the
        // popup in the first test and panel C in the I2 test.
        panels = new[] { "A", "B", "C" }.Select(n => Add<Image>("Interview Panel " + n)).ToArray();
        var ptc = Add<PopupTriggerController>("Popup Trigger Controller");
        ptc.source = Sound("Popup");
        ptc.image1 = panels[0].gameObject; ptc.image2 = panels[1].gameObject; ptc.image3 = panels[2].gameObject;
        return ptc;
    }

    [Fact]
    public void S2_InterviewPopupShowsItsPanelFadesItsBackAndPlaysTheInterview()
    {
        AudioSource[] speakers = Speakers(5);
        PopupTriggerController ptc = Popups(out Image[] panels);
        var ip = panels[1].gameObject.AddComponent<InterviewPopup>();
        GameObject t = Trigger("Interview Trigger", 0);
        var ipt = t.AddComponent<InterviewPopupTrigger>();
        // id 2 selects image2, ptc.t2 and gv.popup2, and value 4 is expected to play "story 4" on
        // every speaker.
        ipt.id = 2; ipt.value = 4; ipt.ip2 = ip;
        Engine.Frame();
        Assert.False(panels[1].gameObject.activeSelf);

        Walk(t);
        Assert.True(panels[1].gameObject.activeSelf && ptc.t2 && gv.popup2 && ptc.source.isPlaying);
        Assert.All(speakers, s => Assert.Equal("story 4", Assert.Single(s.played).name));
        // fadeIn is set when the panel shows and cleared within 0.5 s, once the alpha has reached
        // zero or below.
        Assert.True(ip.fadeIn);
        Engine.Run(0.5f);

        Assert.False(ip.fadeIn);
        Assert.True(panels[1].color.a <= 0f);
        // Only the chosen panel is shown; panel A stays hidden.
        Assert.False(t.activeSelf || panels[0].gameObject.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_I2InterviewPopupShowsItsPanelFadesItsBackAndPlaysTheInterview()
    {
        AudioSource[] speakers = Speakers(5);
        PopupTriggerController ptc = Popups(out Image[] panels);
        var ip = panels[2].gameObject.AddComponent<InterviewPopup>();
        // Panel C carries both popup components: the trigger is handed the plain one, while the
        // fade is read from the I2 one.
        var i2ip = panels[2].gameObject.AddComponent<I2InterviewPopup>();
        GameObject t = Trigger("Interview Trigger", 0);
        var ipt = t.AddComponent<I2InterviewPopupTrigger>();
        // id 3 selects image3, ptc.t3 and gv.popup3, and value 5 is expected to play "story 5".
        ipt.id = 3; ipt.value = 5; ipt.ip3 = ip;
        Engine.Frame();

        Walk(t);
        Engine.Run(0.5f);

        Assert.True(ptc.t3 && gv.popup3 && panels[2].gameObject.activeSelf);
        Assert.All(speakers, s => Assert.Equal("story 5", Assert.Single(s.played).name));
        Assert.False(i2ip.fadeIn);
        Assert.True(panels[2].color.a <= 0f);
        Assert.False(t.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_HangingTVsTurnOnAndTheTimerRemovesTheFirstTenScreens()
    {
        AudioSource noise = Sound("TV Sound");
        GameObject[] screens = Objs("Screen", 11);
        var tvr = Add<TVTimerRemover>("TVTimerRemover");
        // A 3-second timer, which the 3.1 s run below passes.
        tvr.timer = 3;
        GameObject t = Trigger("Hanging TV Trigger", 0, 13);
        t.AddComponent<HangingTVController>().screens = screens;
        Engine.Frame();
        Assert.All(screens, s => Assert.False(s.activeSelf));

        Walk(t);
        Assert.True(noise.isPlaying && noise.loop && tvr.started && gv.t13);
        Assert.All(screens, s => Assert.True(s.activeSelf));
        // The start is recorded in PlayerPrefs as INITIATE_TV_TIMER_STARTED = 1, and the end as
        // INITIATE_TV_TIMER_FINISHED = 1.
        Assert.Equal(1, PlayerPrefs.GetInt("INITIATE_TV_TIMER_STARTED"));
        Engine.Run(3.1f);

        // Screens 1 to 10 are destroyed and Screen 11 stays active. Destroyed Unity objects
        // compare equal to null through UnityEngine.Object's == operator.
        Assert.All(screens.Take(10), s => Assert.True(s == null));
        Assert.True(screens[10] != null && screens[10].activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("INITIATE_TV_TIMER_FINISHED"));
        Assert.False(t.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_I2HangingTVsTurnOnAndAFinishedTimerClearsThemOnASavedGame()
    {
        AudioSource noise = Sound("TV Sound");
        GameObject[] screens = Objs("Screen", 11);
        var tvr = Add<TVTimerRemover>("TVTimerRemover");
        GameObject t = Trigger("Hanging TV Trigger", 0, 14);
        t.AddComponent<I2HangingTVController>().screens = screens;
        Engine.Frame();

        Walk(t);
        Assert.True(noise.isPlaying && tvr.started && gv.t14);
        Assert.All(screens, s => Assert.True(s.activeSelf));

        // The next start from the saved game, after the timer ran out.
        PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);
        PlayerPrefs.SetInt("INITIATE_TV_TIMER_FINISHED", 1);
        // Created with both keys set, the I2 remover clears screens 1 to 10 within one frame and
        // also removes the TV sound and itself.
        var i2tvr = Add<I2TVTimerRemover>("I2 TV Timer Remover");
        Engine.Frame();
        Assert.All(screens.Take(10), s => Assert.True(s == null));
        Assert.True(screens[10] != null && noise == null && i2tvr == null);
        NoErrors();
    }

    [Fact]
    public void S2_GlitchAndWaterTriggersRunTheirCameraEffectsForTheirTime()
    {
        GameObject cam = Camera.main.gameObject;
        var water = cam.AddComponent<CameraFilterPack_AAA_WaterDrop>();
        // The water filter starts disabled, and the Water Trigger is expected to switch it on.
        water.enabled = false;
        var gt = Add<GlitchTimer>("Glitch Timer");
        gt.glitch = cam.AddComponent<CameraFilterPack_FX_Glitch1>(); gt.glitch2 = cam.AddComponent<CameraFilterPack_Real_VHS>();
        gt.glitch.enabled = false; gt.glitchSound = Sound("Static", 5);
        GameObject g = Trigger("Glitch Trigger", 0), w = Trigger("Water Trigger", 4);
        var get = g.AddComponent<GlitchEffectTrigger>();
        // With time 1 and glitchAmount 0.3, the glitch filter shows Glitch 0.3 until about 1 s has
        // passed.
        get.glitchTime = gt; get.time = 1; get.glitchAmount = 0.3f;
        w.AddComponent<WaterEffect>();
        Engine.Frame();

        Walk(g);
        Engine.Frame();
        Assert.True(gt.glitch.enabled && gt.glitchSound.isPlaying);
        Assert.Equal(0.3f, gt.glitch.Glitch);
        Engine.Run(1.1f);
        // After 1.1 s the glitch filter is off, its sound has stopped and started2 is false again.
        Assert.False(gt.glitch.enabled || gt.glitchSound.isPlaying || gt.started2);
        Walk(w);
        Assert.True(water.enabled);
        // Distortion drops below -1400 by 1.5 s into the water effect, and by 3.1 s the filter is
        // off with Distortion settled between 20 and 70.
        Engine.Run(1.5f);
        Assert.True(water.Distortion < -1400);
        Engine.Run(1.6f);

        Assert.False(water.enabled);
        Assert.InRange(water.Distortion, 20f, 70f);
        NoErrors();
    }

    [Fact]
    public void S2_I2EffectTriggersFlashTheCameraEffectsEachForItsTime()
    {
        GameObject cam = Camera.main.gameObject;
        // This camera source holds the static clip expected to be played as effects.staticSound.
        Source(cam, Clip("static", 5));
        cam.AddComponent<CameraFilterPack_AAA_WaterDrop>();
        var vhs = cam.AddComponent<CameraFilterPack_Real_VHS>();
        cam.AddComponent<CameraFilterPack_FX_Glitch1>();
        var effects = cam.AddComponent<I2CameraEffects>();
        var mm = Add<MusicManager>("MusicManager");
        mm.track1 = Source(mm.gameObject); mm.track2 = Source(mm.gameObject); mm.track3 = Source(mm.gameObject);
        mm.anytimeTunes = new[] { Clip("tune") }; mm.storyTunes = new[] { Clip("story 0", 30), Clip("story 1", 30) };
        AudioSource m1 = Sound("Monster 1"), m2 = Sound("Monster 2");
        GameObject first = Trigger("Effect Trigger", 0), second = Trigger("Effect Trigger 2", 4), wet = Trigger("Water Trigger", 8);
        // musicOption 8 is expected to start both monster sounds and put "story 1" on track2.
        first.AddComponent<I2EffectTrigger>().musicOption = 8;
        var et2 = second.AddComponent<I2EffectTrigger>();
        // The second trigger plays no monsters or music and also destroys "Old Door".
        et2.playMonster1 = et2.playMonster2 = et2.playMusic = false;
        et2.shouldAlsoDestroy = true; et2.shouldAlsoDestroyObject = Obj("Old Door");
        var we = wet.AddComponent<I2WaterEffect>();
        Engine.Frame();
        Assert.False(vhs.enabled);

        Walk(first);
        Assert.True(vhs.enabled && effects.glitch1.enabled && effects.staticSound.isPlaying);
        // The static sound is pitched to 0.7 during the flash.
        Assert.Equal(0.7f, effects.staticSound.pitch);
        Assert.True(m1.isPlaying && m2.isPlaying && mm.track2.isPlaying);
        Assert.Equal("story 1", mm.track2.clip.name);
        Engine.Run(0.5f);
        Assert.False(vhs.enabled || effects.staticSound.isPlaying);
        Walk(second);
        // The second trigger's flash is on at 0.2 s and off by 0.5 s.
        Engine.Run(0.2f);
        Assert.True(vhs.enabled && effects.glitch1.enabled);
        Engine.Run(0.3f);
        Assert.False(vhs.enabled || effects.glitch1.enabled);
        Walk(wet);
        Assert.True(we.waterEffect.enabled);
        Engine.Run(3.1f);

        Assert.False(we.waterEffect.enabled);
        // By the end, both effect triggers, the second trigger's component and "Old Door" are
        // destroyed. Monster 1 has a single play because only the first trigger asked for
        // monsters.
        Assert.True(first == null && second == null && et2 == null && GameObject.Find("Old Door") == null);
        Assert.Single(m1.played);
        NoErrors();
    }

    [Fact]
    public void S2_RainTriggerBringsTheRainInAndTheDoorwaysTurnItOffAndOn()
    {
        // Three rain controllers, the first on the main camera. Each has a Rain Pro 3D filter
        // faded to 0 and a looping rain source set to play on awake, which the controllers are
        // expected to silence at start.
        RainController[] rain = new[] { Camera.main.gameObject, Obj("Rain 2"), Obj("Rain 3") }.Select(o =>
        {
            o.AddComponent<CameraFilterPack_Atmosphere_Rain_Pro_3D>().Fade = 0;
            var rc = o.AddComponent<RainController>();
            rc.rainSound = Source(o, Clip("rain", 30));
            rc.rainSound.loop = rc.rainSound.playOnAwake = true;
            return rc;
        }).ToArray();
        GameObject t = Trigger("Rain Trigger", 0), inside = Trigger("Go Inside", 4), outside = Trigger("Go Outside", 8);
        var rt = t.AddComponent<RainTrigger>();
        rt.rc = rain[0]; rt.rc2 = rain[1]; rt.rc3 = rain[2];
        inside.AddComponent<InsideOutsideRainTrigger>().triggerToTurnOffOn = outside;
        var o2 = outside.AddComponent<InsideOutsideRainTrigger>();
        o2.rainOff = true; o2.triggerToTurnOffOn = inside;
        // Two frames let "Go Outside" hide itself and every controller switch its rain off.
        Engine.Frame(2);
        Assert.False(outside.activeSelf);
        Assert.All(rain, rc => Assert.False(rc.rain.enabled || rc.rainOn));

        Walk(t);
        // After 2.1 s each controller has rain on, its sound at 0.3 and its Fade between 0.2 and
        // 0.23.
        Engine.Run(2.1f);
        Assert.All(rain, rc =>
        {
            Assert.True(rc.rainOn && rc.rain.enabled);
            Assert.Equal(0.3f, rc.rainSound.volume, 3);
            Assert.InRange(rc.rain.Fade, 0.2f, 0.23f);
        });
        // "Go Inside" turns rain[0] off, hides itself and shows "Go Outside". "Go Outside", with
        // rainOff set, turns rain back on and swaps the two triggers back.
        Walk(inside);
        Assert.False(rain[0].rainOn || inside.activeSelf);
        Assert.True(outside.activeSelf);
        Walk(outside);

        Assert.True(rain[0].rainOn && rain[0].enabled && inside.activeSelf);
        Assert.False(outside.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_RoomTriggersMoveTheWallDimTheLightShowHelpAndLightTheSpotOnTheSecondVisit()
    {
        PickupUIContoller pc = PickupCanvas();
        GameObject blood = Trigger("Show Blood", 0), black = Trigger("Remove Black Wall", 3), light = Trigger("Turn Off Light", 6);
        GameObject crouch = Trigger("Crouch Help", 9), spot = Trigger("Basement Spotlight", 12, 18);
        var sb = blood.AddComponent<ShowBlood>();
        sb.turnOffItemsAtStart = true; sb.triggersToTurnOn = new[] { Obj("Blood") };
        sb.wall = Obj("Bloody Wall", new Vector3(5, 0, 0));
        // With turnOffItemsAtStart, the first frame moves the wall to "Wall Away" at z 40; walking
        // into the blood trigger returns it to "Wall Here" at z 0 and shows the blood.
        sb.wallOriginalPos = Obj("Wall Here", new Vector3(5, 0, 0)); sb.wallNewPos = Obj("Wall Away", new Vector3(5, 0, 40));
        var rbw = black.AddComponent<RemoveBlackWall>();
        rbw.wall = Obj("Black Wall");
        var tol = light.AddComponent<TurnOffLight>();
        tol.lightOn = Obj("Light On"); tol.lightOff = Obj("Light Off"); tol.sound = Sound("Click");
        crouch.AddComponent<CrouchHelp>();
        var bs = spot.AddComponent<BasementSpotlight>();
        bs.basementSpotlight = Obj("Spotlight"); bs.source = Sound("Spot On");
        Engine.Frame();
        Assert.Equal(40f, sb.wall.transform.position.z);
        Assert.False(sb.triggersToTurnOn[0].activeSelf || tol.lightOff.activeSelf || bs.basementSpotlight.activeSelf);

        Walk(blood);
        Assert.True(sb.triggersToTurnOn[0].activeSelf);
        Assert.Equal(0f, sb.wall.transform.position.z);
        Walk(black);
        Walk(light);
        // RemoveBlackWall destroys its wall, and the Turn Off Light trigger's object is destroyed
        // after use while the light swaps and the click plays.
        Assert.True(rbw.wall == null && light == null);
        Assert.True(tol.lightOff.activeSelf && !tol.lightOn.activeSelf && tol.sound.isPlaying);
        Walk(crouch);
        Assert.True(pc.showInfo);
        Assert.Equal("Hold 'C' to Crouch", pc.showInfoText.text);
        Walk(spot);
        // The first entry into the spotlight trigger does nothing; only after stepping away and
        // entering again does the spotlight turn on and gv.t18 get set.
        Assert.False(bs.basementSpotlight.activeSelf || gv.t18);
        Walk(9);
        Walk(spot);

        Assert.True(bs.basementSpotlight.activeSelf && bs.source.isPlaying && bs.complete && gv.t18);
        Assert.False(blood.activeSelf || black.activeSelf || crouch.activeSelf || spot.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_I2CrouchHelpShowsItsTextAndTheSpotlightLightsOnTheSecondVisit()
    {
        PickupUIContoller pc = PickupCanvas();
        GameObject crouch = Trigger("Crouch Help", 0), spot = Trigger("Basement Spotlight", 4, 19);
        // The I2 crouch help shows its own itemInfoText rather than a fixed string.
        crouch.AddComponent<I2CrouchHelp>().itemInfoText = "Hold 'C'";
        var bs = spot.AddComponent<I2BasementSpotlight>();
        bs.basementSpotlight = Obj("Spotlight"); bs.source = Sound("Spot On");
        Engine.Frame();

        Walk(crouch);
        Walk(spot);
        // As with BasementSpotlight, the first visit leaves the spotlight off.
        Assert.False(bs.basementSpotlight.activeSelf);
        Walk(0);
        Walk(spot);

        Assert.Equal("Hold 'C'", pc.showInfoText.text);
        Assert.True(bs.basementSpotlight.activeSelf && bs.source.isPlaying && gv.t19);
        Assert.False(crouch.activeSelf || spot.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_PaintingsSpinForTheirTimeAndTheMovingWallWakesTheDoll()
    {
        SpinPainting[] paintings = Enumerable.Range(1, 2).Select(i =>
        {
            // Two paintings with creak sources and a 2 s stopTimer, which bounds how long they
            // spin.
            var sp = Add<SpinPainting>("Painting " + i, new Vector3(5, 1, i));
            Source(sp.gameObject, Clip("creak", 10));
            sp.stopTimer = 2;
            return sp;
        }).ToArray();
        GameObject spin = Trigger("Start Rotate Paintings", 0), wallT = Trigger("Move Wall Start", 4);
        spin.AddComponent<StartRotatePaintings>().rs = paintings;
        var mwt = Add<MoveWallTimer>("Move Wall Timer");
        // With wallMoveTime 1, the moving wall reaches "Wall Point" at z 10 within the 1.1 s run.
        mwt.wallToMove = Obj("Moving Wall"); mwt.wallMoveToPoint = Obj("Wall Point", new Vector3(0, 0, 10)); mwt.wallMoveTime = 1;
        mwt.hiddenWall = Obj("Hidden Wall"); mwt.doll = Obj("Doll"); mwt.dollAnim = mwt.doll.AddComponent<Animator>();
        mwt.wallLightOff1 = Obj("Wall Light Off"); mwt.wallLightOn1 = Obj("Wall Light On");
        mwt.wallMoveSound1 = Sound("Grind 1"); mwt.wallMoveSound2 = Sound("Grind 2"); mwt.lightSound1 = Sound("Buzz");
        wallT.AddComponent<MoveWallStartTrigger>().mwt = mwt;
        Engine.Frame();
        Assert.False(mwt.doll.activeSelf || mwt.hiddenWall.activeSelf || mwt.wallLightOn1.activeSelf);

        Walk(spin);
        Engine.Run(0.5f);
        // At 0.5 s both paintings are spinning with sound and have turned past 90 degrees about z;
        // by 2.2 s both have stopped and gone quiet.
        Assert.All(paintings, p => Assert.True(p.spinStarted && p.GetComponent<AudioSource>().isPlaying && p.transform.eulerAngles.z > 90));
        Engine.Run(1.7f);
        // The angle is recorded once the spin has stopped, and is checked again at the end to show
        // it has not moved.
        float stopped = paintings[0].transform.eulerAngles.z;
        Assert.All(paintings, p => Assert.False(p.spinStarted || p.GetComponent<AudioSource>().isPlaying));
        Walk(wallT);
        Engine.Frame();
        // Entering the start trigger shows the doll and the hidden wall and starts both grinding
        // sounds.
        Assert.True(mwt.doll.activeSelf && mwt.hiddenWall.activeSelf && mwt.wallMoveSound1.isPlaying && mwt.wallMoveSound2.isPlaying);
        Engine.Run(1.1f);
        Assert.Equal(10f, mwt.wallToMove.transform.position.z, 3);
        Assert.True(mwt.wallLightOn1.activeSelf && !mwt.wallLightOff1.activeSelf && mwt.lightSound1.isPlaying);
        // The doll's Animator "Bug" bool is still false right after the move and is set within the
        // next four seconds; dollCount of 1 shows it was set once.
        Assert.False(mwt.dollAnim.GetBool("Bug"));
        Engine.Run(4);

        Assert.True(mwt.dollAnim.GetBool("Bug"));
        Assert.Equal(1, mwt.dollCount);
        Assert.Equal(stopped, paintings[0].transform.eulerAngles.z, 3);
        Assert.False(spin.activeSelf || wallT.activeSelf);
        NoErrors();
    }
}
