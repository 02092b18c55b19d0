// P11: the light switches. The spy room's six animal switches (LightSwitchNotWorking) all on open the
// cabinets and show them through a cutscene camera (LightSwitchPuzzleController and its I2 twin); the
// cave's five switches (I2LightSwitch) all off open the cave door (LightSwtichController); the room A
// switch (LightSwitchOnOff, I2LightSwitchOnOff) and the timer that turns its light off (LightSwitchTimer
// and its I2 twin).
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class P11LightSwitchesTests : P11P12CutsceneScene
{
    LeftCabinetDoor lcd;
    RightCabinetDoor rcd;

    /// <summary>The six animal switches, the first three on as the scene starts, and the locked cabinets.</summary>
    LightSwitchNotWorking[] Animals(object lspc)
    {
        var switches = Enumerable.Range(0, 6).Select(i =>
        {
            var s = Part("Animal Switch " + i, -0.5f + i * 0.2f).AddComponent<LightSwitchNotWorking>();
            s.sound = Clip("switch", 0.2f);
            s.isOn = i < 3;
            return s;
        }).ToArray();
        string[] names = { "lionLS", "snakeLS", "zebraLS", "wolfLS", "horseLS", "fishLS" };
        for (int i = 0; i < 6; i++) lspc.GetType().GetField(names[i]).SetValue(lspc, switches[i]);
        GameObject l = Obj("Spy Cabinet Left", new Vector3(3, 0, 3)), r = Obj("Spy Cabinet Right", new Vector3(4, 0, 3));
        lcd = l.AddComponent<LeftCabinetDoor>(); rcd = r.AddComponent<RightCabinetDoor>();
        lcd.anim = l.AddComponent<Animator>(); rcd.anim = r.AddComponent<Animator>();
        lcd.source = Source(l, Clip("creak")); rcd.source = Source(r, Clip("creak"));
        lcd.isLocked = rcd.isLocked = true;
        lspc.GetType().GetField("lcd").SetValue(lspc, lcd);
        lspc.GetType().GetField("rcd").SetValue(lspc, rcd);
        Engine.Frame();
        return switches;
    }

    void SolveAnimals(LightSwitchNotWorking[] switches, Func<bool> complete)
    {
        Click(switches[0].gameObject);
        Assert.False(switches[0].isOn || switches[0].anim.GetBool("LightOn"));
        foreach (var s in switches.Skip(3)) Click(s.gameObject);
        Engine.Frame();
        Assert.True(switches[5].isOn && switches[5].anim.GetBool("LightOn") && switches[5].source.isPlaying);
        Assert.False(complete() || ccc.spyroomCam.enabled);
        Assert.True(lcd.isLocked && rcd.isLocked);

        Click(switches[0].gameObject);
        Engine.Frame();             // the controller looks at the switches each frame

        Assert.True(complete());
        Assert.False(lcd.isLocked || rcd.isLocked);
        Assert.True(lcd.anim.GetBool("DoorOpen") && rcd.anim.GetBool("DoorOpen") && lcd.source.isPlaying);
        Assert.True(triumph.isPlaying);
        Assert.True(InCutscene(ccc.spyroomCam) && ccc.spyRoom.activeSelf);
        Engine.Run(2.1f);
        Assert.True(ControlBack(ccc.spyroomCam));
        Assert.False(ccc.spyRoom.activeSelf);
        NoErrors();
    }

    [Fact]
    public void P11_AllSixAnimalSwitchesOnOpenTheSpyCabinetsAndShowThem()
    {
        var lspc = Add<LightSwitchPuzzleController>("Light Switch Puzzle Controller");
        SolveAnimals(Animals(lspc), () => lspc.puzzleComplete);
    }

    [Fact]
    public void P11_I2AllSixAnimalSwitchesOnOpenTheSpyCabinetsAndShowThem()
    {
        var lspc = Add<I2LightSwitchPuzzleController>("Light Switch Puzzle Controller");
        SolveAnimals(Animals(lspc), () => lspc.puzzleComplete);
    }

    [Fact]
    public void P11_TurningAllFiveCaveLightsOffOpensTheCaveDoor()
    {
        var lsc = Add<LightSwtichController>("Cave Light Switch Controller");
        var switches = Enumerable.Range(1, 5).Select(n =>
        {
            var s = Part("Cave Switch " + n, -0.6f + n * 0.2f).AddComponent<I2LightSwitch>();
            s.lightValue = n; s.lsc = lsc; s.sound = Clip("switch", 0.2f);
            s.OnLights = new[] { Obj("Cave Lamp " + n) };
            s.OffLights = new[] { Obj("Cave Lamp Dark " + n) };
            typeof(LightSwtichController).GetField("ls" + n).SetValue(lsc, s);
            return s;
        }).ToArray();
        switches[0].doExtra = true;         // the first switch also flips the second, without telling the controller
        switches[0].otherLightSwitch = switches[1];
        GameObject door = Part("Cave Door", 3f);
        lsc.door = door.AddComponent<DoorOpenClose>();
        lsc.door.openSound = Clip("open");
        lsc.doorRattleTrigger = Solid("Cave Door Rattle", new Vector3(3, 0, 3), true).GetComponent<BoxCollider>();
        Engine.Frame();
        Assert.True(switches[0].OnLights[0].activeSelf);
        Assert.False(switches[0].OffLights[0].activeSelf);

        foreach (int n in new[] { 1, 3, 4, 5 }) Click(switches[n - 1].gameObject);
        Assert.False(switches[1].isOn);
        Assert.True(switches[1].OnLights[0].activeSelf);
        Assert.False(lsc.isComplete || lsc.l2);

        Click(switches[1].gameObject);      // on again as far as the controller knows
        Assert.True(switches[1].isOn && switches[1].OnLights[0].activeSelf);
        Assert.False(lsc.isComplete);
        Click(switches[1].gameObject);

        Assert.True(lsc.isComplete && !switches[1].OnLights[0].activeSelf);
        Assert.True(door.GetComponent<Animator>().GetBool("DoorOpen"));
        Assert.Same(lsc.door.openSound, door.GetComponent<AudioSource>().clip);
        Assert.All(switches, s => Assert.False(s.enabled || s.GetComponent<BoxCollider>().enabled));
        Engine.Frame();
        Assert.Null(door.GetComponent<DoorOpenClose>());
        Assert.True(lsc.doorRattleTrigger == null);
        NoErrors();
    }

    /// <summary>A room light switch with its lamp, its dark lamp and reflection probe.</summary>
    static T Switch<T>(string name, float x) where T : Component
    {
        var s = Part(name, x).AddComponent<T>();
        foreach (var (field, value) in new (string, object)[] { ("sound", Clip("switch", 0.2f)), ("lightsOn", new[] { Obj(name + " Lamp") }),
            ("lightsOff", new[] { Obj(name + " Dark") }), ("reflectionProbes", new[] { Obj(name + " Probe") }) })
            typeof(T).GetField(field).SetValue(s, value);
        return s;
    }

    static GameObject Lamp(Component s, string field) { return ((GameObject[])s.GetType().GetField(field).GetValue(s))[0]; }

    /// <summary>Fire1 on the switch turns its room dark, again lights it.</summary>
    void Toggle(Component s, Func<bool> isOn)
    {
        Click(s.gameObject);
        Assert.False(isOn() || Lamp(s, "lightsOn").activeSelf || Lamp(s, "reflectionProbes").activeSelf || gv.roomALightOn);
        Assert.True(Lamp(s, "lightsOff").activeSelf && s.GetComponent<AudioSource>().isPlaying);
        Assert.True(s.GetComponent<Animator>().GetBool("LightOn"));
        Click(s.gameObject);
        Assert.True(isOn() && Lamp(s, "lightsOn").activeSelf && gv.roomALightOn);
        Assert.False(Lamp(s, "lightsOff").activeSelf);
    }

    /// <summary>With the room closed the timer darkens the lit room after its time; once the room is open it goes.</summary>
    void Timer(LightSwitchOnOff s, GameObject timer)
    {
        Engine.Run(1.1f);
        Assert.False(s.isOn || Lamp(s, "lightsOn").activeSelf || gv.roomALightOn);
        gv.RoomAOpen = true;
        Engine.Frame(2);
        Assert.True(timer);         // it waits while the room is dark
        Click(s.gameObject);
        Engine.Frame(2);
        Assert.False(timer);
    }

    [Fact]
    public void P11_RoomALightSwitchAndTheTimerThatTurnsItsLightOff()
    {
        var s = Switch<LightSwitchOnOff>("Room A light Switch", 0.2f);
        var t = Add<LightSwitchTimer>("Room A Light Timer");
        t.shouldBegin = true; t.timerBottomEnd = t.timerHighEnd = 1f;
        Engine.Frame();
        Assert.Same(s, t.ls);

        Toggle(s, () => s.isOn);
        Timer(s, t.gameObject);
        NoErrors();
    }

    [Fact]
    public void P11_I2RoomLightSwitchAndTheI2Timer()
    {
        var s = Switch<I2LightSwitchOnOff>("Hall light Switch", -0.2f);
        var room = Switch<LightSwitchOnOff>("Room A light Switch", 0.2f);
        var t = Add<I2LightSwitchTimer>("Room A Light Timer");
        t.shouldBegin = true; t.timerBottomEnd = t.timerHighEnd = 1f;
        Engine.Frame();
        Assert.Same(room, t.ls);

        Toggle(s, () => s.isOn);
        Timer(room, t.gameObject);
        NoErrors();
    }
}
