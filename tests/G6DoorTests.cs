// G6: doors, drawers, cabinets, chests, locks, the cave doors and the door triggers, each family driven
// as the player does (Look + Fire1, the item button of the inventory popup, walking into triggers),
// base and I2 scripts through the same steps.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// xUnit makes a new instance per fact, so each test gets a fresh player at the origin and a fresh
/// pickup canvas.
/// </summary>
public class G6DoorTests : G5G6World
{
    /// <summary>
    /// The four spots lie 1.5 m from the origin at a height of 0.8. The far door at z = 2.5 (301)
    /// is expected to be out of Fire1's reach, so 1.5 lies inside that reach and 2.5 outside it.
    /// </summary>
    static readonly Vector3 Ahead = new Vector3(0, 0.8f, 1.5f), Behind = new Vector3(0, 0.8f, -1.5f);
    static readonly Vector3 Left = new Vector3(-1.5f, 0.8f, 0), Right = new Vector3(1.5f, 0.8f, 0);
    readonly GameObject player;
    readonly PickupUIContoller pc;

    public G6DoorTests()
    {
        player = Player(Vector3.zero);
        pc = PickupCanvas();
    }

    /// <summary>A door-like script with the open, close, locked and unlock clips it has.</summary>
    static dynamic Door<T>(string name, Vector3 at) where T : Component
    {
        T d = Thing<T>(name, at);
        // Every public AudioClip field whose name ends in "Sound" gets its own 0.5 s clip named
        // after the field. Assert.Same can then tell openSound, closeSound, lockedSound and the
        // rest apart. The half second matters at 536, where the key is used while the locked clip
        // still plays.
        foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(AudioClip) && f.Name.EndsWith("Sound")))
            f.SetValue(d, Clip(f.Name, 0.5f));
        return d;
    }

    static GameObject Go(object c) { return ((Component)c).gameObject; }
    /// <summary>
    /// Flag reads an Animator bool, and Playing returns the clip assigned to the source, not
    /// whether it is playing.
    /// </summary>
    static bool Flag(object c, string name) { return ((Component)c).GetComponent<Animator>().GetBool(name); }
    static AudioClip Playing(object c) { return ((Component)c).GetComponent<AudioSource>().clip; }
    /// <summary>
    /// Gone relies on Unity's null comparison, so a destroyed component counts as gone.
    /// </summary>
    static bool Gone<T>(object c) where T : Component { return ((Component)c).GetComponent<T>() == null; }
    /// <summary>
    /// Looks the flags up by the object name "GlobalVariables", which the Inventory helper and the
    /// tests create.
    /// </summary>
    static GlobalVariables Flags() { return GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>(); }

    static AreaManager Areas()
    {
        AreaManager am = Add<AreaManager>("AreaManager");
        am.enabled = false; // its start (the saved location) is G9's; the doors only call into it
        // Every public GameObject field gets an active object named after the field, so
        // undergroundRoom and undergroundTunnel can be checked as turned off at 399.
        foreach (var f in typeof(AreaManager).GetFields().Where(f => f.FieldType == typeof(GameObject))) f.SetValue(am, Obj(f.Name));
        return am;
    }

    void OpensAndClosesItself<T>() where T : Component
    {
        dynamic door = Door<T>("Bedroom Door", Ahead);
        Engine.Frame();

        Click(Go(door));
        Assert.True(Flag(door, "DoorOpen") && door.isOpen);
        Assert.Same(door.openSound, Playing(door));
        // Looking at the door puts "Door" in the pickup canvas's item text.
        Assert.Equal("Door", pc.itemText.text);
        // Still open at 4.9 s and shut by 5.1 s: the self-close falls between them, at about five
        // seconds, and plays closeSound.
        Engine.Run(4.9f);
        Assert.True(Flag(door, "DoorOpen"));
        Engine.Run(0.2f);
        Assert.False(Flag(door, "DoorOpen") || door.isOpen);
        Assert.Same(door.closeSound, Playing(door));
        NoErrors();
    }

    [Fact] public void G6_DoorOpensOnLookAndFire1AndClosesItselfAfterFiveSeconds() { OpensAndClosesItself<DoorOpenClose>(); }
    [Fact] public void G6_I2DoorOpensOnLookAndFire1AndClosesItselfAfterFiveSeconds() { OpensAndClosesItself<I2DoorOpenClose>(); }

    [Fact]
    public void G6_DoorIgnoresFire1FromAfarOverTheUIAndWhileItShakes()
    {
        DoorOpenClose far = Door<DoorOpenClose>("Far Door", new Vector3(0, 0.8f, 2.5f));
        DoorOpenClose near = Door<DoorOpenClose>("Near Door", Behind);
        DoorOpenClose shaking = Door<DoorOpenClose>("Shaking Door", Left);
        // A running shakeTimer of 1 s keeps the shaking door from opening until the timer runs out
        // (322).
        shaking.shakeTimer = 1f;
        GameObject button = Obj("Menu Button");
        Engine.Frame();

        // Three refused cases: a click on the door 2.5 m away, then Fire1 while looking at the
        // near door with the pointer over a UI button. Neither opens and neither plays a sound.
        Click(far.gameObject);
        Look(near.gameObject);
        Engine.Frame();
        Engine.PointAtUI(button);
        Engine.Press("Fire1");
        Engine.Frame();
        // The pointer is cleared so the later clicks in this test aren't treated as clicks on the
        // UI.
        Engine.PointAtUI(null);
        Assert.False(far.isOpen || near.isOpen);
        Assert.Empty(far.source.played.Concat(near.source.played));

        shaking.crazyShake = true; // as a rattle trigger sets it
        // A click during the rattle only sets the CrazyShake bool; once the 1 s timer has passed,
        // both the field and the bool are cleared and the next click opens the door.
        Click(shaking.gameObject);
        Assert.True(Anim(shaking).GetBool("CrazyShake"));
        Assert.False(shaking.isOpen);
        Engine.Run(1f);
        Assert.False(shaking.crazyShake || Anim(shaking).GetBool("CrazyShake"));
        Click(shaking.gameObject);
        Assert.True(shaking.isOpen);
        NoErrors();
    }

    void LockedDoorTakesTheSpyRoomKey<T>() where T : Component
    {
        InventoryController ic = Inventory();
        ic.hasSpyRoomKey = true;
        // The fanfare source isn't wired to the door; only its name ties it to the unlock, which
        // must play it once (360).
        AudioSource triumph = Source(Obj("Triumph"), Clip("fanfare"));
        dynamic door = Door<T>("Spy Room Door", Ahead);
        door.isLocked = true;
        Go(door).AddComponent<InventoryOpenClose>();
        // Id 7 is the one the unlock marks in GlobalVariables as t7 (359).
        Go(door).AddComponent<ObjectID>().id = 7;
        Engine.Frame();

        // The key used from the inventory opened with its own button names no object: nothing happens.
        Engine.Press("Inventory");
        Engine.Frame();
        door.UnlockSpyRoomDoor();
        Assert.True(door.isLocked);
        Engine.Press("Inventory");
        Engine.Frame();

        // A click on the locked door plays the rattle, opens the inventory with item button 42
        // shown and records the door's name as the clicked object.
        Click(Go(door));
        Assert.True(Flag(door, "DoorLocked") && !door.isOpen);
        Assert.Same(door.lockedSound, Playing(door));
        Assert.True(ic.isOpen && ic.inventoryButtons[42].activeSelf);
        Assert.Equal("Spy Room Door", ic.whatWorldObjectClicked);

        door.UnlockSpyRoomDoor(); // the spy room key's button
        Engine.Frame();
        // The unlock uses up the key, closes the inventory and removes InventoryOpenClose, so
        // later clicks open the door instead of the inventory.
        Assert.False(door.isLocked || ic.hasSpyRoomKey || ic.isOpen);
        Assert.Same(door.unlockedSound, Playing(door));
        Assert.True(Gone<InventoryOpenClose>(door));
        Assert.True(Flags().t7);
        Assert.Single(triumph.played);

        Click(Go(door));
        Assert.True(Flag(door, "DoorOpen"));
        NoErrors();
    }

    [Fact] public void G6_LockedDoorRattlesUntilTheSpyRoomKeyUnlocksIt() { LockedDoorTakesTheSpyRoomKey<DoorOpenClose>(); }
    [Fact] public void G6_I2LockedDoorRattlesUntilTheSpyRoomKeyUnlocksIt() { LockedDoorTakesTheSpyRoomKey<I2DoorOpenClose>(); }

    void FrontDoors<TController, TEnd>() where TController : Component where TEnd : Component
    {
        InventoryController ic = Inventory();
        AudioSource endTune = Source(Obj("End Tune"), Clip("end tune"));
        AreaManager areas = Areas();
        FrontDoorLeft left = Door<FrontDoorLeft>("Front Left Door", new Vector3(-0.6f, 0.8f, 1.5f));
        FrontDoorRight right = Door<FrontDoorRight>("Front Right Door", new Vector3(0.6f, 0.8f, 1.5f));
        // Both halves start locked and open the inventory when clicked.
        foreach (dynamic d in new object[] { left, right }) { d.isLocked = true; Go(d).AddComponent<InventoryOpenClose>(); }
        dynamic controller = Add<TController>("Front Door Controller");
        controller.fdl = left; controller.fdr = right;
        dynamic end = Solid("T_ End Doors", new Vector3(0, 0, -4), trigger: true).AddComponent<TEnd>();
        end.fdl = left; end.fdr = right;
        Engine.Frame();

        Click(left.gameObject);
        Assert.True(Flag(left, "DoorLocked"));
        Assert.Same(left.lockedSound, left.source.clip);
        Assert.Equal("Front Left Door", ic.whatWorldObjectClicked);

        // One call unlocks both halves and plays the end tune once; the unlocked clip is checked
        // on the right half although the left one was clicked.
        controller.UnlockFrontDoors(); // the front door key's button
        Engine.Frame();
        Assert.True(controller.isOpened);
        Assert.False(left.isLocked || right.isLocked || ic.isOpen);
        Assert.Same(right.unlockedSound, right.source.clip);
        Assert.True(Gone<InventoryOpenClose>(left) && Gone<InventoryOpenClose>(right));
        Assert.Single(endTune.played);

        // Clicking either half opens both, and the disabled AreaManager's underground objects stay
        // off.
        Click(right.gameObject);
        Assert.True(Flag(left, "DoorOpen") && Flag(right, "DoorOpen"));
        Assert.False(areas.undergroundRoom.activeSelf || areas.undergroundTunnel.activeSelf);

        // The end trigger at z = -4 locks and shuts both halves again, plays the locked clip on
        // the left one and sets the main camera's far clip plane to 300.
        Walk(player, new Vector3(0, 0, -4));
        Assert.True(left.isLocked && right.isLocked);
        Assert.False(Flag(left, "DoorOpen") || Flag(right, "DoorOpen"));
        Assert.Same(left.lockedSound, left.source.clip);
        Assert.Equal(300f, Camera.main.farClipPlane);
        NoErrors();
    }

    [Fact] public void G6_FrontDoorsUnlockWithTheKeyOpenTogetherAndLockAgainAtTheEnd() { FrontDoors<FrontDoorController, EndDoors>(); }
    [Fact] public void G6_I2FrontDoorsUnlockWithTheKeyOpenTogetherAndLockAgainAtTheEnd() { FrontDoors<I2FrontDoorController, I2EndDoors>(); }

    [Fact]
    public void G6_I2FrontDoorHalvesOpenOnceUnlocked()
    {
        Inventory();
        dynamic[] doors = { Door<I2FrontDoorLeft>("Front Left Door", Left), Door<I2FrontDoorRight>("Front Right Door", Right) };
        foreach (dynamic d in doors) { d.isLocked = true; Go(d).AddComponent<InventoryOpenClose>(); }
        Engine.Frame();

        // The I2 halves have no shared controller: each is unlocked by its own UnlockFrontDoor and
        // then opens alone.
        foreach (dynamic d in doors)
        {
            Click(Go(d));
            Assert.True(Flag(d, "DoorLocked"));
            d.UnlockFrontDoor();
            Engine.Frame();
            Assert.Same(d.unlockedSound, Playing(d));
            Assert.True(Gone<InventoryOpenClose>(d));
            Click(Go(d));
            Assert.True(Flag(d, "DoorOpen"));
            Assert.Equal("Front Door", pc.itemText.text);
        }
        NoErrors();
    }

    void Drawers<TDresser, TDesk, TLocked>() where TDresser : Component where TDesk : Component where TLocked : Component
    {
        InventoryController ic = Inventory();
        ic.hasRoomAKey = true;
        dynamic dresser = Door<TDresser>("Dresser Drawer", Ahead);
        Component desk = Thing<TDesk>("Desk Drawer", Left);
        dynamic locked = Door<TLocked>("Locked Dresser Drawer", Right);
        locked.isLocked = true;
        Go(locked).AddComponent<InventoryOpenClose>();
        Engine.Frame();

        // The desk drawer is pulled out after the first frame, so its first click closes it.
        Assert.True(Flag(desk, "DrawerOpen")); // the desk drawer starts pulled out
        Click(desk.gameObject);
        Assert.False(Flag(desk, "DrawerOpen"));

        Click(Go(dresser));
        Assert.True(Flag(dresser, "DrawerOpen"));
        Assert.Same(dresser.openSound, Playing(dresser));
        Click(Go(dresser));
        Assert.False(Flag(dresser, "DrawerOpen"));
        Assert.Same(dresser.closeSound, Playing(dresser));

        // Holding the key is not enough for an untagged drawer: the key is used from the popup.
        Click(Go(locked));
        Assert.True(Flag(locked, "DrawerLocked") && locked.isLocked);
        Assert.Same(locked.lockedSound, Playing(locked));
        Assert.Equal("Locked Dresser Drawer", ic.whatWorldObjectClicked);
        locked.UnlockDrawer(); // the room A key's button
        Engine.Frame();
        Assert.False(locked.isLocked || ic.hasRoomAKey || ic.isOpen);
        // This class names the clip unlockSound, not unlockedSound; Door fills it all the same,
        // because the name ends in "Sound".
        Assert.Same(locked.unlockSound, Playing(locked));
        Assert.True(Gone<InventoryOpenClose>(locked));
        Click(Go(locked));
        Assert.True(Flag(locked, "DrawerOpen"));
        NoErrors();
    }

    [Fact] public void G6_DrawersOpenAndCloseAndTheLockedOneTakesTheKey() { Drawers<DresserDraw, DeskDrawer, ToiletDresserDrawer>(); }
    [Fact] public void G6_I2DrawersOpenAndCloseAndTheLockedOneTakesTheKey() { Drawers<I2DresserDraw, I2DeskDrawer, I2ToiletDresserDrawer>(); }

    void Cabinets<TKitchenL, TKitchenR, TLeft, TRight>(bool bathroom) where TKitchenL : Component where TKitchenR : Component where TLeft : Component where TRight : Component
    {
        // The kitchen cabinets are built with Thing, not Door, so they get no clips.
        dynamic kitchenL = Thing<TKitchenL>("Kitchen Cabinet Left", Ahead), kitchenR = Thing<TKitchenR>("Kitchen Cabinet Right", Behind);
        dynamic left = Door<TLeft>("Left Cabinet Door", Left), right = Door<TRight>("Bathroom Right Closet Door", Right);
        AudioSource rattle = Source(Obj("Cabinet Rattle"), Clip("rattle"));
        // The left kitchen cabinet's lockedSound is given an AudioSource, not a clip, and the
        // rattle must play exactly once (487).
        kitchenL.lockedSound = rattle;
        kitchenL.isLocked = true;
        // Only the base variant gets the bathroom door, since bathroom is false for the I2
        // scripts.
        DoorOpenClose bathroomDoor = bathroom ? Door<DoorOpenClose>("Bathroom Door", new Vector3(1.2f, 0.8f, -1.2f)) : null;
        Engine.Frame();

        Click(Go(kitchenL));
        Assert.True(Flag(kitchenL, "DoorLocked") && !kitchenL.isOpen);
        Assert.Single(rattle.played);
        kitchenL.isLocked = false; // as the candle puzzle leaves it
        // Each of the four opens on a click and plays something on its own source.
        foreach (dynamic c in new[] { kitchenL, kitchenR, left, right })
        {
            Click(Go(c));
            Assert.True(Flag(c, "DoorOpen") && c.isOpen);
            Assert.NotEmpty(((Component)c).GetComponent<AudioSource>().played);
        }
        if (bathroom)
        {
            // Opening the bathroom door also shuts the right closet door and plays that door's
            // closeSound.
            Click(bathroomDoor.gameObject); // the bathroom door swings into the closet door and shuts it
            Assert.True(bathroomDoor.isOpen);
            Assert.False(Flag(right, "DoorOpen") || right.isOpen);
            Assert.Same(right.closeSound, Playing(right));
        }

        // Walking 8 m away shuts the two kitchen cabinets and the left cabinet door; the right
        // door is left out of this check.
        Walk(player, new Vector3(0, 0, 8));
        Assert.All(new[] { kitchenL, kitchenR, left }, c => Assert.False(Flag(c, "DoorOpen")));

        left.isLocked = true;
        // Unlock both unlocks and opens the door at once, playing the capitalised UnlockSound
        // field.
        left.Unlock(); // the book puzzle's reward
        Assert.True(Flag(left, "DoorOpen") && !left.isLocked);
        Assert.Same(left.UnlockSound, Playing(left));
        NoErrors();
    }

    [Fact] public void G6_CabinetsOpenAndCloseWhenThePlayerWalksOff() { Cabinets<KitchenCabinetLeft, KitchenCabinetRight, LeftCabinetDoor, RightCabinetDoor>(true); }
    [Fact] public void G6_I2CabinetsOpenAndCloseWhenThePlayerWalksOff() { Cabinets<I2KitchenCabinetLeft, I2KitchenCabinetRight, I2LeftCabinetDoor, I2RightCabinetDoor>(false); }

    void Chests<TOld, TRound, TSafe, TPoker>() where TOld : Component where TRound : Component where TSafe : Component where TPoker : Component
    {
        InventoryController ic = Inventory();
        ic.hasOldChestKey = true;
        dynamic old = Door<TOld>("Cupboard Locked Chest", Ahead);
        old.shouldActivateOtherObject = true;
        BoxCollider inside = Solid("Chest Inside", new Vector3(0, 0.2f, 1.5f)).GetComponent<BoxCollider>();
        // The collider inside the chest starts disabled (530) and is enabled only by opening the
        // chest.
        old.otherObjectBoxCollider = inside;
        Go(old).AddComponent<InventoryOpenClose>();
        Go(old).AddComponent<ObjectID>().id = 12;
        dynamic round = Door<TRound>("Round Chest", Left);
        Component safe = Thing<TSafe>("Office Safe", Right);
        dynamic poker = Thing<TPoker>("Poker Cabinet Door", new Vector3(0, 0.8f, -6));
        Engine.Frame();
        Assert.False(inside.enabled);

        Click(Go(old));
        Assert.True(Flag(old, "ChestLocked"));
        Assert.Same(old.lockedSound, Playing(old));
        Assert.Equal("Cupboard Locked Chest", ic.whatWorldObjectClicked);
        // 0.1 s is less than the 0.5 s locked clip, so Open is called while the rattle still plays
        // and must still swap to openingSound.
        Engine.Run(0.1f); // the player picks the key while the locked clip still plays
        old.Open(); // the chest key's button
        Engine.Frame();
        Assert.True(Flag(old, "ChestOpen"));
        Assert.Same(old.openingSound, Playing(old));
        // Opening removes the chest's own BoxCollider and InventoryOpenClose, so neither blocks
        // the inside collider or reopens the inventory.
        Assert.True(Gone<BoxCollider>(old) && Gone<InventoryOpenClose>(old) && inside.enabled);
        Assert.False(ic.hasOldChestKey || ic.isOpen);
        // t12 matches the ObjectID of 12 set above.
        Assert.True(Flags().t12);

        Click(Go(round));
        // The round chest uses the bools "Locked" and "Open", not the "Chest…" names the old chest
        // uses.
        Assert.True(Flag(round, "Locked"));
        Assert.Same(round.lockedSound, Playing(round));
        round.OpenChest(); // the stained glass puzzle's reward
        Assert.True(Flag(round, "Open"));
        Assert.Same(round.OpenSound, Playing(round));

        Click(safe.gameObject);
        // The second click must not replay the safe's sound: the source has played once after two
        // clicks.
        Click(safe.gameObject);
        Assert.True(Flag(safe, "Open"));
        Assert.Single(safe.GetComponent<AudioSource>().played);

        poker.OpenDoor(); // the card puzzle's reward
        Assert.True(Flag(poker, "DoorOpen"));
        // The poker door comes from Thing, whose source already holds a clip, so isPlaying shows
        // that OpenDoor started it.
        Assert.True(Sound(poker).isPlaying);
        NoErrors();
    }

    [Fact] public void G6_ChestsAndCabinetsOpenWithTheirKeyOrPuzzle() { Chests<OldChest, RoundChest, OfficeSafe, PokerCabinetDoor>(); }
    [Fact] public void G6_I2ChestsAndCabinetsOpenWithTheirKeyOrPuzzle() { Chests<I2OldChest, I2RoundChest, I2OfficeSafe, I2PokerCabinetDoor>(); }

    void Locks<TKey, TLock>() where TKey : Component where TLock : Component
    {
        InventoryController ic = Inventory();
        ic.hasBasementKey = true;
        var locks = new dynamic[2];
        string[] names = { "Basement Gate", "Picture Gate" };
        // Index 0 is the gate opened with the basement key and index 1 the puzzle gate; both get
        // the same animators, clips and source through dynamic fields.
        for (int i = 0; i < 2; i++)
        {
            GameObject gate = Solid(names[i], i == 0 ? Ahead : Behind);
            locks[i] = i == 0 ? gate.AddComponent<TKey>() : gate.AddComponent<TLock>();
            locks[i].doorAnim = gate.AddComponent<Animator>();
            locks[i].lockAnim = Add<Animator>("Padlock", default, gate);
            locks[i].clipLock = Clip("lock"); locks[i].clipGate = Clip("gate");
            locks[i].source = Source(gate);
        }
        dynamic key = locks[0];
        // Only the key gate gets the collider, the inventory script and id 20, which must show up
        // as t20 (594).
        key.bc = Go(key).GetComponent<BoxCollider>();
        key.script = Go(key).AddComponent<InventoryOpenClose>();
        Go(key).AddComponent<ObjectID>().id = 20;
        Engine.Frame();

        Click(Go(key));
        Assert.Equal("Basement Gate", ic.whatWorldObjectClicked);
        key.Unlock(); // the basement key's button
        locks[1].Unlock(); // the light picture puzzle's reward
        Engine.Frame();
        // Right after unlocking, each padlock is open and has its lock clip assigned, but neither
        // gate has moved yet.
        Assert.False(ic.hasBasementKey || ic.isOpen);
        Assert.True(Gone<BoxCollider>(key));
        Assert.True(Flags().t20);
        foreach (dynamic l in locks)
        {
            Assert.True(l.lockAnim.GetBool("LockOpen"));
            Assert.Same(l.clipLock, l.source.clip);
            Assert.False(l.doorAnim.GetBool("GateOpen"));
        }
        // Still closed at 1.9 s and open by 2.1 s: each gate follows its padlock about two seconds
        // later and swaps to the gate clip.
        Engine.Run(1.9f);
        Assert.False(key.doorAnim.GetBool("GateOpen"));
        Engine.Run(0.2f);
        foreach (dynamic l in locks)
        {
            Assert.True(l.doorAnim.GetBool("GateOpen"));
            Assert.Same(l.clipGate, l.source.clip);
        }
        Assert.True(Gone<InventoryOpenClose>(key));
        // The pickup canvas text is empty at the end, even though the key gate was looked at
        // earlier.
        Assert.Equal("", pc.itemText.text);
        NoErrors();
    }

    [Fact] public void G6_PadlocksOpenAndTheGateFollowsTwoSecondsLater() { Locks<LockKeyScript, LockScript>(); }
    [Fact] public void G6_I2PadlocksOpenAndTheGateFollowsTwoSecondsLater() { Locks<I2LockKeyScript, I2LockScript>(); }

    void Cave<TLever, TClose, TFinished>() where TLever : Component where TClose : Component where TFinished : Component
    {
        Obj("GlobalVariables").AddComponent<GlobalVariables>().enabled = false;
        CaveDoor entrance = Thing<CaveDoor>("Cave Entrance", new Vector3(0, 1, 12));
        CaveDoor inner = Thing<CaveDoor>("Cave Inner Door", new Vector3(4, 1, 12));
        CaveDoor exit = Thing<CaveDoor>("Cave Exit", new Vector3(8, 1, 12));
        dynamic lever = Thing<TLever>("Cave Lever", Ahead);
        lever.door1 = inner;
        dynamic close = Solid("T_ Cave Close", new Vector3(0, 0, -4), trigger: true).AddComponent<TClose>();
        close.cd = entrance;
        dynamic finished = Solid("T_ Cave Finished", new Vector3(-4, 0, 0), trigger: true).AddComponent<TFinished>();
        // The close trigger at z = -4 works the entrance, and the finished trigger at x = -4 works
        // both the exit and the entrance.
        finished.cd = exit; finished.cd2 = entrance;
        Engine.Frame();
        // After the first frame the entrance is open and the exit shut.
        Assert.True(Flag(entrance, "DoorOpen") && !Flag(exit, "DoorOpen"));

        // Entering the close trigger shuts the entrance, plays its sound, sets t67 and turns the
        // trigger off.
        Walk(player, new Vector3(0, 0, -4)); // in: the entrance shuts behind the player
        Assert.False(Flag(entrance, "DoorOpen") || entrance.isOpen);
        Assert.True(entrance.source.isPlaying && Flags().t67);
        Assert.False(Go(close).activeSelf);
        Walk(player, Vector3.zero);

        Click(Go(lever));
        Assert.True(Flag(lever, "LeverOn") && Flag(inner, "DoorOpen"));
        Assert.Single(Sound(lever).played);
        // A click while the lever is still moving is ignored; after 2.1 s the next click pulls it
        // back and shuts the inner door.
        Click(Go(lever)); // still moving: ignored
        Assert.True(Flag(inner, "DoorOpen"));
        Engine.Run(2.1f);
        Click(Go(lever));
        Assert.False(Flag(lever, "LeverOn") || Flag(inner, "DoorOpen"));

        // The finished trigger opens both the exit and the entrance, sets t68 and turns itself
        // off.
        Walk(player, new Vector3(-4, 0, 0)); // out: both doors open again
        Assert.True(Flag(exit, "DoorOpen") && Flag(entrance, "DoorOpen"));
        Assert.True(exit.source.isPlaying && Flags().t68);
        Assert.False(Go(finished).activeSelf);
        NoErrors();
    }

    [Fact] public void G6_CaveLeverWorksItsDoorAndTheCaveShutsAndReopens() { Cave<CaveLever, CaveClose, CaveFinished>(); }

    [Fact]
    public void G6_I2CaveLeverWorksItsDoorAndTheCaveShutsAndReopens()
    {
        I2CaveDoor door = Thing<I2CaveDoor>("I2 Cave Door", new Vector3(0, 1, 20));
        // isOpen is set before any frame, and the door must show "DoorOpen" at the end, so its
        // start-up state follows that field.
        door.isOpen = true;
        Cave<I2CaveLever, I2CaveClose, I2CaveFinished>();
        Assert.True(Flag(door, "DoorOpen"));
    }

    void Sliding<TSliding, TSlide>() where TSliding : Component where TSlide : Component
    {
        Obj("GlobalVariables").AddComponent<GlobalVariables>().enabled = false;
        dynamic sliding = Door<TSliding>("Sliding Door Left", Ahead);
        dynamic slide = Thing<TSlide>("Slide Door", new Vector3(0, 1, 10));
        Go(slide).AddComponent<ObjectID>().id = 55;
        Engine.Frame();

        Click(Go(sliding));
        Assert.True(Flag(sliding, "DoorOpen"));
        Assert.Same(sliding.openSound, Playing(sliding));
        Click(Go(sliding));
        Assert.False(Flag(sliding, "DoorOpen"));
        Assert.Same(sliding.closeSound, Playing(sliding));
        sliding.isLocked = true;
        Click(Go(sliding));
        Assert.True(Flag(sliding, "DoorLocked"));
        Assert.Same(sliding.lockedSound, Playing(sliding));

        slide.OpenSlideDoor();
        // A second OpenSlideDoor does nothing: one sound, isDone set and t55 from the id 55.
        slide.OpenSlideDoor(); // once only
        Assert.True(Flag(slide, "DoorOpen") && slide.isDone);
        Assert.Single(Sound(slide).played);
        Assert.True(Flags().t55);
        NoErrors();
    }

    [Fact]
    public void G6_SlidingDoorsAndTheGarageDoor()
    {
        Sliding<SlidingDoorLeft, SlideDoor>();
        Animator garage = Add<Animator>("Garage Door");
        // The handle is a child of the object that holds the garage Animator.
        GarageDoor handle = Add<GarageDoor>("Garage Handle", new Vector3(5, 1, 5), garage.gameObject);
        handle.garageDoorSound = Clip("garage");
        handle.ToggleDoor();
        Assert.True(garage.GetBool("openDoor"));
        // The clip is read from the object named "One shot audio", the name Unity gives the
        // temporary object made by AudioSource.PlayClipAtPoint.
        Assert.Same(handle.garageDoorSound, GameObject.Find("One shot audio").GetComponent<AudioSource>().clip);
        // A second ToggleDoor flips openDoor back to false.
        handle.ToggleDoor();
        Assert.False(garage.GetBool("openDoor"));
    }

    [Fact] public void G6_I2SlidingDoors() { Sliding<I2SlidingDoorLeft, I2SlideDoor>(); }

    void BlockedDoor<T>() where T : Component
    {
        dynamic door = Door<T>("Blocked Door", Ahead);
        Engine.Frame();

        // The first click opens the door without "DoorTry"; a click 0.6 s later sets "DoorTry",
        // and SetClosed clears it again.
        Click(Go(door));
        Assert.True(Flag(door, "DoorOpen") && !Flag(door, "DoorTry"));
        Engine.Run(0.6f);
        Click(Go(door)); // it opens a crack, then only shakes against what blocks it
        Assert.True(Flag(door, "DoorTry"));
        door.SetClosed();
        Assert.False(Flag(door, "DoorTry"));
        NoErrors();
    }

    [Fact] public void G6_BlockedDoorOpensACrackThenOnlyShakes() { BlockedDoor<DoorOpenBlocked>(); }
    [Fact] public void G6_I2BlockedDoorOpensACrackThenOnlyShakes() { BlockedDoor<I2DoorOpenBlocked>(); }

    [Fact]
    public void G6_PuzzleRoomTriggersOpenAndShutTheirDoors()
    {
        DoorOpenClose puzzleDoor = Door<DoorOpenClose>("Puzzle Door", new Vector3(0, 1, 10));
        DoorOpenClose roomDoor = Door<DoorOpenClose>("Puzzle Room Door", new Vector3(0, 1, -10));
        GameObject unlock = Solid("T_ Unlock Puzzle Door", new Vector3(0, 0, 4), trigger: true);
        unlock.AddComponent<UnlockPuzzleDoor>().doc = puzzleDoor;
        GameObject shut = Solid("T_ Lock Puzzle Room", new Vector3(0, 0, -4), trigger: true);
        LockPuzzleRoomDoor locker = shut.AddComponent<LockPuzzleRoomDoor>();
        locker.doc = roomDoor;
        // The lock script gets both the door script and the door's Animator; the room door is open
        // after the first frame (739).
        locker.doorAnim = roomDoor.GetComponent<Animator>();
        locker.sound = Source(shut, Clip("slam"));
        Engine.Frame();
        Assert.True(Flag(roomDoor, "DoorOpen"));
        // A non-player collider in the unlock trigger must not fire it: after two physics frames
        // the trigger is still active and the puzzle door shut. The box is removed before the
        // player walks in.
        GameObject box = Solid("Box", new Vector3(0, 0, 4));    // something else in the trigger first
        Engine.Frame(2);
        Assert.True(unlock.activeSelf && !puzzleDoor.isOpen);
        Object.Destroy(box);

        Walk(player, new Vector3(0, 0, 4));
        Assert.True(puzzleDoor.isOpen && Flag(puzzleDoor, "DoorOpen"));
        Assert.False(unlock.activeSelf);
        // Entering the lock trigger shuts the room door, plays the slam once and turns the trigger
        // off.
        Walk(player, new Vector3(0, 0, -4));
        Assert.False(Flag(roomDoor, "DoorOpen"));
        Assert.Single(locker.sound.played);
        Assert.False(shut.activeSelf);
        NoErrors();
    }

    void Office<T>() where T : Component
    {
        Obj("GlobalVariables").AddComponent<GlobalVariables>().enabled = false;
        UnityEngine.UI.Text text = Label("Examine Item Text");
        GameObject zone = Solid("T_ Office", new Vector3(0, 0, 4), trigger: true);
        dynamic office = zone.AddComponent<T>();
        zone.AddComponent<ObjectID>().id = 30;
        office.office = Obj("Office");
        // The office starts inactive, and the new door and the next trigger are off after the
        // first frame (769).
        office.office.SetActive(false);
        office.oldDoor = Obj("Old Office Door"); office.newDoor = Obj("New Office Door");
        office.triggerToTurnOn = Obj("T_ Next"); office.blockingObjects = Obj("Blocking Boxes");
        office.examineText = "The door gives way.";
        office.source = Source(zone, Clip("crack"));
        Engine.Frame();
        Assert.False(office.newDoor.activeSelf || office.triggerToTurnOn.activeSelf);

        // The first entry changes nothing; the player has to step out and enter again before the
        // office opens.
        Walk(player, new Vector3(0, 0, 4));
        Assert.False(office.office.activeSelf);
        Walk(player, Vector3.zero);
        Walk(player, new Vector3(0, 0, 4));
        Assert.True(office.office.activeSelf && office.newDoor.activeSelf && office.triggerToTurnOn.activeSelf);
        Assert.False(office.oldDoor.activeSelf);
        // The blocking boxes are destroyed, not just hidden, so the Unity null comparison holds.
        Assert.True(office.blockingObjects == null);
        Assert.Single(office.source.played);
        // The examine text is shown with the given string, and t30 comes from the zone's id 30.
        Assert.True(text.enabled && Flags().t30);
        Assert.Equal("The door gives way.", text.text);

        // By 2.1 s the text is hidden and the zone has turned itself off.
        Engine.Run(2.1f);
        Assert.False(text.enabled);
        Assert.False(zone.activeSelf);
        NoErrors();
    }

    [Fact] public void G6_OfficeOpensOnTheSecondEntryWithItsTextForTwoSeconds() { Office<UnlockOfficeDoor>(); }
    [Fact] public void G6_I2OfficeOpensOnTheSecondEntryWithItsTextForTwoSeconds() { Office<I2UnlockOfficeDoor>(); }
}

/// <summary>G6 in the scene "Main", where a door is worked by touching it (TouchDoor) instead of Fire1.</summary>
public class G6MainSceneDoorTests : G5G6World
{
    /// <summary>
    /// This class loads the "Main" scene, so the door checks below run in that scene.
    /// </summary>
    public G6MainSceneDoorTests() : base("Main") { }

    [Fact]
    public void G6_TouchingADoorInTheMainSceneOpensAndShutsIt()
    {
        GameObject player = Player(Vector3.zero);
        DoorOpenClose door = Thing<DoorOpenClose>("Main Door", new Vector3(0, 1, 6));
        door.openSound = Clip("open"); door.closeSound = Clip("close");
        GameObject zone = Solid("T_ Touch Door", new Vector3(0, 0, 4), trigger: true);
        zone.AddComponent<TouchDoor>().doc = door;
        Engine.Frame();

        // Entering the touch trigger opens the door, and after 6 s it is still open: it doesn't
        // close by itself here.
        Walk(player, new Vector3(0, 0, 4));
        Assert.True(door.isOpen && Anim(door).GetBool("DoorOpen"));
        Assert.Same(door.openSound, door.source.clip);
        Engine.Run(6f); // no timer closes it in this scene
        Assert.True(door.isOpen);

        // Stepping out and back in is a second touch, which shuts the door and plays closeSound.
        Walk(player, Vector3.zero);
        Walk(player, new Vector3(0, 0, 4));
        Assert.False(door.isOpen || Anim(door).GetBool("DoorOpen"));
        Assert.Same(door.closeSound, door.source.clip);
        NoErrors();
    }
}
