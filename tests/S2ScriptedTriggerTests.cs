// S2: scripted triggers and scares that the player starts by walking into a trigger: story voice
// clips, door slams and creaks, timer chains, monster moves and shaking doors.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The corridor the S2 tests build: the player at its start, GlobalVariables, and trigger
/// boxes along the z axis that the player walks into.</summary>
public abstract class S2Scene : World
{
    /// <summary>
    /// The object every Walk moves. Its start at z = -20 is clear of all the triggers except the
    /// one at z = -20 in the collider test, whose box begins switched off.
    /// </summary>
    protected readonly GameObject player;
    /// <summary>
    /// The tests read its t5 and t7 flags to check that the triggers with save numbers 5 and 7 were
    /// recorded.
    /// </summary>
    protected readonly GlobalVariables gv;

    protected S2Scene()
    {
        player = Player(new Vector3(0, 0, -20));
        gv = Add<GlobalVariables>("GlobalVariables");
    }

    /// <summary>A trigger box on the corridor at z, with its save number.</summary>
    protected static GameObject Trigger(string name, float z, int id = 0)
    {
        // Trigger boxes sit on the x = 0, y = 0 line, so Walk(z) with the same z puts the player
        // inside the box.
        GameObject t = Solid(name, new Vector3(0, 0, z), true);
        // Only the story tests check this save number: id 5 is read back as gv.t5 and id 7 as
        // gv.t7. The other triggers keep the default 0.
        t.AddComponent<ObjectID>().id = id;
        return t;
    }

    /// <summary>
    /// The player is set at the new position, not moved there step by step, so any trigger between
    /// the old and new z is skipped. For example, Walk(4) from -20 jumps over the box at z = 0. One
    /// frame then runs, so the next assert can already see how the trigger reacted.
    /// </summary>
    protected void Walk(float z) { player.transform.position = new Vector3(0, 0, z); Engine.Frame(); }
    /// <summary>
    /// Only the target's z is used, and the player keeps x = 0 and y = 0.
    /// </summary>
    protected void Walk(GameObject into) { Walk(into.transform.position.z); }

    /// <summary>
    /// The default clip lasts two seconds. Tests that check isPlaying long after the start pass
    /// longer lengths, such as 30 s for the music and the crying.
    /// </summary>
    protected static AudioSource Sound(string name, float seconds = 2) { return Source(Obj(name), Clip(name, seconds)); }

    /// <summary>A door beside the corridor, with its animator, audio source and sounds.</summary>
    protected static DoorOpenClose Door(string name, Vector3 at)
    {
        GameObject d = Solid(name, at);
        d.AddComponent<Animator>();
        Source(d);
        var doc = d.AddComponent<DoorOpenClose>();
        // Distinct open and close clips let Assert.Same on source.clip tell which way the door
        // last moved.
        doc.openSound = Clip("open"); doc.closeSound = Clip("close");
        return doc;
    }

    /// <summary>The "Voice Manager" and two speakers; story clip n is "story n".</summary>
    protected static AudioSource[] Speakers(int clips)
    {
        var vm = Add<VoiceManager>("Voice Manager");
        // Range(1, clips) names the clips "story 1" to "story n", each 5 s long. With Speakers(3),
        // value 2 is expected to play "story 2" and value 3 "story 3".
        vm.storyClips = Enumerable.Range(1, clips).Select(n => Clip("story " + n, 5)).ToArray();
        // An empty array, not null, for the extra clips.
        vm.extraClips = new AudioClip[0];
        // Both sources are tagged "Speaker", and each test expects every one of them to have
        // played the same single clip.
        return new[] { "Speaker A", "Speaker B" }.Select(n => { GameObject s = Obj(n); s.tag = "Speaker"; return Source(s); }).ToArray();
    }

    /// <summary>
    /// The shake tests read ShakeSpeed from the vp_FPCamera on the main camera, wherever the shake
    /// controller sits.
    /// </summary>
    protected vp_FPCamera Cam { get { return Camera.main.GetComponent<vp_FPCamera>(); } }
}

public class S2ScriptedTriggerTests : S2Scene
{
    [Fact]
    public void S2_StoryTriggerPlaysItsVoiceClipOnceAfterTheTriggerBeforeItWakesIt()
    {
        // Three clips, so value 2 picks the middle one and the single-play check can tell it from
        // its neighbours.
        AudioSource[] speakers = Speakers(3);
        GameObject story = Trigger("_T 5 Story", 4, 5);
        var st = story.AddComponent<StoryTrigger>();
        // turnOnOther with objectToAffect is expected to switch on "Next Trigger" once the story
        // trigger fires.
        st.value = 2; st.turnOnOther = true; st.objectToAffect = Obj("Next Trigger");
        GameObject wake = Trigger("_T 7 Turn On", 0, 7);
        wake.AddComponent<TurnOnOtherTrigger>().triggersToTurnOn = new[] { story };
        // After 0.6 s, the story trigger and the object it affects are both expected off. They
        // wait for the wake trigger.
        Engine.Run(0.6f);
        Assert.False(story.activeSelf);
        Assert.False(st.objectToAffect.activeSelf);

        // This jump from -20 to 4 passes over the wake box at z = 0, so the story box is entered
        // while still off, and no speaker may play.
        Walk(4);
        Assert.Empty(speakers[0].played);
        // The intended order: the wake trigger at z = 0 first, then the story box at z = 4.
        Walk(wake);
        Walk(story);
        // Stepping back and entering the story box again must not replay the clip. Assert.Single
        // below demands exactly one play per speaker.
        Walk(-5);
        Walk(story);

        Assert.True(gv.t7 && gv.t5);
        Assert.All(speakers, s => Assert.Equal("story 2", Assert.Single(s.played).name));
        Assert.True(st.objectToAffect.activeSelf);
        // Each trigger is expected to switch itself off after use.
        Assert.False(story.activeSelf || wake.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_I2StoryTriggerPlaysItsVoiceClipOnceAfterTheTriggerBeforeItWakesIt()
    {
        AudioSource[] speakers = Speakers(3);
        GameObject story = Trigger("_T 5 Story", 4, 5);
        var st = story.AddComponent<I2StoryTrigger>();
        st.value = 3;
        // No save number is given here, so only gv.t5 from the story box is checked.
        GameObject wake = Trigger("_T Turn On", 0);
        var toot = wake.AddComponent<I2TurnOnOtherTrigger>();
        // turnOffItemsAtStart hides the story box, so one frame is enough here, where the other
        // story test waits 0.6 s.
        toot.triggersToTurnOn = new[] { story }; toot.turnOffItemsAtStart = true;
        Engine.Frame();
        Assert.False(story.activeSelf);

        Walk(wake);
        Walk(story);
        Walk(-5);
        Walk(story);

        Assert.True(gv.t5);
        Assert.All(speakers, s => Assert.Equal("story 3", Assert.Single(s.played).name));
        Assert.False(story.activeSelf || wake.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_DoorSlamDimsTheLampsShakesTheCameraAndReopensTheDoor()
    {
        // The controller sits on the main camera. It is expected to have stopped (hasStarted
        // false) by the end.
        var shake = Camera.main.gameObject.AddComponent<I2CameraShakeController>();
        DoorOpenClose doc = Door("Nursery Door", new Vector3(5, 0, 0));
        // The door starts locked and must be unlocked once the slam timer runs out.
        doc.isLocked = true;
        AudioSource music3 = Sound("Music 3", 30), crying = Sound("Baby Cry", 30);
        var slam = Add<DoorSlam>("Door Slam");
        // With timer 13, the runs after the walk add up to 2.1 + 1.5 + 9.5 = 13.1 s, just past the
        // point where the door is expected to reopen.
        slam.doc = doc; slam.sound = Sound("Slam"); slam.timer = 13;
        slam.lamp1On = Obj("Lamp 1 On"); slam.lamp1Off = Obj("Lamp 1 Off");
        slam.lamp2On = Obj("Lamp 2 On"); slam.lamp2Off = Obj("Lamp 2 Off");
        var baby = Add<BabyCry>("Baby");
        // With startTimer 0.5, the crying is expected by the 2.1 s check. stopTimer 20 is never
        // reached, so the clip plays once at volume 0.6.
        baby.source = crying; baby.started = false; baby.startTimer = 0.5f; baby.stopTimer = 20;
        GameObject t = Trigger("Door Slam Trigger", 0);
        var dst = t.AddComponent<DoorSlamTrigger>();
        dst.doorSlam = slam; dst.bc = baby;
        Engine.Frame();
        Assert.False(slam.lamp1Off.activeSelf);

        // Entering the box is expected to set the door's Slam bool, start the music and slam
        // sounds, and swap both lamp pairs in the same frame.
        Walk(t);
        Assert.True(doc.anim.GetBool("Slam"));
        Assert.True(music3.isPlaying && slam.sound.isPlaying);
        Assert.True(slam.lamp1Off.activeSelf && !slam.lamp1On.activeSelf && slam.lamp2Off.activeSelf && !slam.lamp2On.activeSelf);
        Engine.Run(2.1f);
        Assert.True(crying.isPlaying);
        // The shake runs at speed 5 at 2.1 s and is back to 0 by 3.6 s.
        Assert.Equal(5f, Cam.ShakeSpeed);
        Engine.Run(1.5f);
        Assert.Equal(0f, Cam.ShakeSpeed);
        Engine.Run(9.5f);

        Assert.False(doc.isLocked || doc.anim.GetBool("Slam"));
        Assert.True(doc.anim.GetBool("Open"));
        Assert.Same(doc.openSound, doc.source.clip);
        Assert.Equal(0.6f, crying.volume, 3);
        Assert.Single(crying.played);
        Assert.False(t.activeSelf || slam.timerStart || shake.hasStarted);
        NoErrors();
    }

    [Fact]
    public void S2_DoorCreaksAndItsCloseTimerShutsItOnceOpenOrNot()
    {
        // The player is placed before the first frame, beside the study door at z = -6, where the
        // click is made.
        player.transform.position = new Vector3(0, 0, -6);
        PickupCanvas();
        // The hall door starts closed. The study door is opened by the click before any creak.
        DoorOpenClose closed = Door("Hall Door", new Vector3(5, 0, 0)), open = Door("Study Door", new Vector3(1.4f, 0.8f, -6));
        CloseDoorTimer[] timers = { Add<CloseDoorTimer>("Hall Timer"), Add<CloseDoorTimer>("Study Timer") };
        // The hall timer keeps its default length and the study timer uses 2 s. Both are expected
        // to have fired within the 5.1 s run.
        timers[0].doc = closed; timers[1].doc = open; timers[1].timer = 2;
        GameObject[] creaks = { Trigger("Hall Creak", 0), Trigger("Study Creak", 3) };
        for (int i = 0; i < 2; i++)
        {
            var dct = creaks[i].AddComponent<DoorCreekTrigger>();
            dct.cdt = timers[i]; dct.doc = timers[i].doc; dct.doorCreek = Sound("Creak " + i);
        }
        Engine.Frame();
        Click(open.gameObject);
        Assert.True(open.isOpen);

        // The creaks are entered out of z order, study at z = 3 and then hall at z = 0. This works
        // because Walk teleports.
        Walk(creaks[1]);
        Walk(creaks[0]);
        Assert.True(closed.anim.GetBool("DoorCreek") && open.anim.GetBool("DoorCreek"));
        Assert.True(creaks[0].GetComponent<DoorCreekTrigger>().doorCreek.isPlaying);
        Engine.Run(5.1f);

        Assert.All(new[] { closed, open }, d =>
        {
            Assert.False(d.anim.GetBool("DoorCreek") || d.anim.GetBool("DoorOpen") || d.isOpen);
            // Exactly one close clip per door, whether it started open or closed. The filter
            // ignores the open clip on the study door.
            Assert.Equal(new[] { d.closeSound }, d.source.played.Where(c => c == d.closeSound));
        });
        Assert.False(timers[0].started || timers[1].started || creaks[0].activeSelf || creaks[1].activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_DropCrateShutsTheDoorAndLightAndBlockBackwardsFreesTheEndDoorLater()
    {
        DoorOpenClose doc = Door("Storage Door", new Vector3(5, 0, 0));
        var dct = Add<DropCrateTimer>("Drop Crate Timer");
        dct.doc = doc; dct.myLight = Obj("Storage Light");
        GameObject crate = Trigger("Drop Crate", 0), hidden = Obj("Crate Pile");
        var dc = crate.AddComponent<DropCrate>();
        dc.dct = dct; dc.triggersToTurnOn = new[] { hidden };
        var ed = Add<EndDoor>("End Door");
        ed.roomHasPuzzle = true;
        var odt = Add<OpenDoorTimer>("Open Door Timer");
        odt.ed = ed; odt.timer = 3;
        GameObject back = Trigger("Block Backwards", 3);
        var bb = back.AddComponent<BlockBackwards>();
        bb.odt = odt; bb.turnOffItemsAtStart = true; bb.triggersToTurnOn = new[] { Obj("Wall Behind") };
        Engine.Frame();
        // The storage door is expected to be open after the first frame, and the crate pile and
        // the wall hidden.
        Assert.True(doc.anim.GetBool("DoorOpen"));
        Assert.False(hidden.activeSelf || bb.triggersToTurnOn[0].activeSelf);

        Walk(crate);
        Assert.True(hidden.activeSelf);
        // 1.1 s after the crate trigger, the door is expected shut, with the close clip set on its
        // source.
        Engine.Run(1.1f);
        Assert.False(doc.anim.GetBool("DoorOpen"));
        Assert.Same(doc.closeSound, doc.source.clip);
        Walk(back);
        Assert.True(bb.triggersToTurnOn[0].activeSelf);
        // The light is off 2.1 s after Block Backwards, but the open-door timer (3 s) has not yet
        // run out, so the puzzle flag still holds.
        Engine.Run(2.1f);
        Assert.False(dct.myLight.activeSelf);
        Assert.True(ed.roomHasPuzzle);
        // 2.1 + 1 = 3.1 s after Block Backwards passes the 3 s timer, so the end door is freed.
        Engine.Run(1);

        Assert.False(ed.roomHasPuzzle);
        // Only the close sound was played on the door's source.
        Assert.Single(doc.source.played);
        Assert.False(crate.activeSelf || back.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_ShowMonsterRoarsHidesItThenLightsTheRoomAndOpensTheDoor()
    {
        DoorOpenClose doc = Door("Room A Door", new Vector3(5, 0, 0));
        doc.isLocked = true;
        GameObject monster = Obj("Monster");
        var anim = monster.AddComponent<Animator>();
        var smt = Add<ShowMonsterTimer>("Show Monster Timer");
        // The roar clip lasts 0.5 s, so it can end and restart within the 1.1 s run, letting
        // played.Count reach 2.
        smt.roar = Sound("Roar", 0.5f); smt.monster = monster; smt.monsterAnim = anim; smt.doc = doc;
        smt.roomALightOn = Obj("Room A Light On"); smt.roomALightOff = Obj("Room A Light Off");
        GameObject t = Trigger("Show Monster", 0);
        var sm = t.AddComponent<ShowMonster>();
        sm.monster = monster; sm.monsterAnim = anim; sm.jumpScare = Sound("Jump Scare"); sm.smt = smt;
        // The chained assignments give both components the same light objects, so one can switch
        // on what the other switched off.
        smt.ceilingLightOn = sm.ceilingLightOn = Obj("Ceiling On"); smt.ceilingLightOff = sm.ceilingLightOff = Obj("Ceiling Off");
        smt.hallLampOn = sm.hallLampOn = Obj("Hall Lamp On"); smt.hallLampOff = sm.hallLampOff = Obj("Hall Lamp Off");
        Engine.Frame();
        Assert.False(monster.activeSelf || sm.hallLampOn.activeSelf || smt.roomALightOn.activeSelf);

        Walk(t);
        Assert.True(monster.activeSelf && sm.ceilingLightOn.activeSelf && sm.jumpScare.isPlaying);
        // The monster's animator is expected to get "moving" = 8 as soon as it appears.
        Assert.Equal(8, anim.GetInteger("moving"));
        Engine.Run(1.1f);
        Assert.False(monster.activeSelf || sm.ceilingLightOn.activeSelf);
        Assert.True(smt.roar.played.Count >= 2);
        Engine.Run(3);

        Assert.True(sm.hallLampOn.activeSelf && smt.roomALightOn.activeSelf && !smt.roomALightOff.activeSelf);
        // Afterwards the door is unlocked and open, and its DoorOpenClose component is disabled.
        Assert.False(doc.isLocked || doc.enabled);
        Assert.True(doc.anim.GetBool("DoorOpen"));
        Assert.Same(doc.openSound, doc.source.clip);
        NoErrors();
    }

    [Fact]
    public void S2_MonsterMoveShakesTheCameraDimsTheLampAndHandsOnToTheGlitch()
    {
        // The controller sits on the player here, but the speed is still read through Cam on the
        // main camera.
        var shake = player.AddComponent<I2CameraShakeController>();
        GameObject monster = Obj("Monster"), monster2 = Obj("Monster 2");
        var flashlight = Add<Animator>("Player Flashlight");
        var gt = Add<GlitchTimer>("Glitch Timer");
        gt.glitch = Camera.main.gameObject.AddComponent<CameraFilterPack_FX_Glitch1>();
        gt.glitch2 = Camera.main.gameObject.AddComponent<CameraFilterPack_Real_VHS>();
        var mmt = Add<MonsterMoveTimer>("Monster Move Timer");
        mmt.music = Sound("Chase Music", 10); mmt.jump = Sound("Jump"); mmt.gt = gt; mmt.flashlight = flashlight;
        mmt.monster = monster; mmt.lampOn = Obj("Lamp On"); mmt.lampOff = Obj("Lamp Off");
        GameObject t1 = Trigger("Start Monster Move", 0), t2 = Trigger("Start Monster Move 2", 10);
        var smm = t1.AddComponent<StartMonsterMove>();
        smm.shake = Sound("Rumble"); smm.csc = shake; smm.mmt = mmt; smm.monster = monster;
        var smm2 = t2.AddComponent<StartMonsterMove2>();
        smm2.shake = Sound("Rumble 2"); smm2.csc = shake; smm2.monster = monster2;
        Engine.Frame();
        Assert.False(monster.activeSelf || monster2.activeSelf || mmt.lampOff.activeSelf);

        Walk(t1);
        Assert.True(monster.activeSelf && smm.shake.isPlaying && mmt.hasStarted);
        // One more frame runs before ShakeSpeed is read.
        Engine.Frame();
        Assert.Equal(5f, Cam.ShakeSpeed);
        // 3.6 s in, the lamp is off, the jump sound is playing and the flashlight's On bool is
        // cleared. About 1.1 s later the monster is gone and the glitch timer's second stage has
        // started.
        Engine.Run(3.6f);
        Assert.True(mmt.lampOff.activeSelf && !mmt.lampOn.activeSelf && mmt.jump.isPlaying);
        Assert.False(flashlight.GetBool("On"));
        Engine.Run(1.1f);

        Assert.False(monster.activeSelf || mmt.hasStarted);
        Assert.True(flashlight.GetBool("Flicker") && mmt.music.isPlaying && gt.started2);
        Assert.Single(mmt.jump.played);
        // The second trigger at z = 10 needs no timer and works on the same shake controller.
        Walk(t2);
        Assert.True(monster2.activeSelf && smm2.shake.isPlaying && shake.hasStarted);
        Assert.False(t1.activeSelf || t2.activeSelf);
        NoErrors();
    }

    [Fact]
    public void S2_MonstersWalkToTheirPointsAndHideAfterTheColliderWakes()
    {
        GameObject walker = Obj("Monster Walker"), pathMonster = Obj("Monster Path");
        var walkerAnim = walker.AddComponent<Animator>();
        pathMonster.AddComponent<Animator>();
        var ed = Add<EndDoor>("End Door");
        ed.roomHasPuzzle = true;
        var mwh = Add<MonsterWalkAndHide>("Monster Walk And Hide");
        mwh.ed = ed; mwh.walkSound = Sound("Steps", 5); mwh.monster = walker; mwh.monsterAnim = walkerAnim;
        mwh.monsterWalkToPosition = Obj("Walk Point", new Vector3(4, 0, 8));
        mwh.walkToPositionTime = 2;
        var mpa = Add<MonsterPathA>("Monster Path A");
        mpa.walkSound = Sound("Path Steps", 5); mpa.roarSound = Sound("Path Roar"); mpa.monster = pathMonster;
        mpa.monsterWalkToPosition2 = Obj("Path Point", new Vector3(-4, 0, 8));
        mpa.started = false; mpa.walkToPositionTimeC = 2;
        // The box sits at z = -20, where the player already stands. Its collider starts off and is
        // expected to switch on after time = 1 s.
        GameObject t = Trigger("Turn Collider After Time", -20);
        var tcat = t.AddComponent<TurnColliderAfterTime>();
        tcat.sound = Sound("Door Creak"); tcat.mpa = mpa; tcat.time = 1;
        Engine.Frame();
        Assert.True(mwh.walkSound.isPlaying && mpa.roarSound.isPlaying);
        Assert.False(t.GetComponent<BoxCollider>().enabled);
        // At 0.8 s nothing has started. By 1.1 s the path monster has started, the creak plays and
        // the trigger is gone.
        Engine.Run(0.8f);
        Assert.False(mpa.startedMonsterMoveToEnd);
        Engine.Run(0.3f);
        Assert.True(mpa.started && tcat.sound.isPlaying && !t.activeSelf);
        Assert.True(walker.activeSelf && ed.roomHasPuzzle);
        // At 2.2 s, past the 2 s walkToPositionTime, the walker is hidden, "moving" is 1 and the
        // puzzle flag is cleared.
        Engine.Run(1.1f);
        Assert.False(walker.activeSelf || ed.roomHasPuzzle);
        Assert.Equal(1, walkerAnim.GetInteger("moving"));
        Engine.Run(1);

        // By 3.2 s the path monster stands within 0.001 of its point and is hidden, about 2 s
        // (walkToPositionTimeC) after it started at 1 s.
        Assert.True(Vector3.Distance(new Vector3(-4, 0, 8), pathMonster.transform.position) < 1e-3f);
        Assert.False(pathMonster.activeSelf);
        Assert.True(mpa.walkSound.isPlaying && mpa.isDone);
        NoErrors();
    }

    [Fact]
    public void S2_RattleAndSection10ShakeTheDoorsAndShowTheHallwayMonster()
    {
        DoorOpenClose[] doors = { Door("Door A", new Vector3(5, 0, 0)), Door("Door B", new Vector3(5, 0, 3)) };
        DoorOpenClose far = Door("Section 10 Door", new Vector3(5, 0, 6));
        GameObject t = Trigger("Rattle Doors", 0);
        t.AddComponent<RattleDoors>().doors = doors;
        var s10 = Add<Section10Timer>("Section 10 Timer");
        s10.doc = far; s10.sound1 = Sound("Hallway Knock"); s10.g = Obj("Hallway Monster");
        // timer1 = 0 lets the far door start shaking by 2 s. With timer3 = 9, the hallway monster
        // is still hidden at 2 s but shown by 10.2 s.
        s10.timer1 = 0; s10.timer3 = 9;
        Engine.Frame();
        Assert.False(s10.g.activeSelf);

        Walk(t);
        Assert.All(doors, d => Assert.True(d.crazyShake));
        Engine.Run(2);
        // Append adds the Section 10 door to the two rattled doors, so all three are checked
        // together.
        Assert.All(doors.Append(far), d => Assert.True(d.anim.GetBool("CrazyShake")));
        Assert.False(s10.g.activeSelf);
        Engine.Run(8.2f);
        Assert.All(doors.Append(far), d => Assert.False(d.crazyShake || d.anim.GetBool("CrazyShake")));
        Assert.True(s10.g.activeSelf);
        // The extra 15 s gives the knock time to play before the final check.
        Engine.Run(15);

        Assert.NotEmpty(s10.sound1.played);
        Assert.False(t.activeSelf);
        NoErrors();
    }
}
