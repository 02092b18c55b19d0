// G7: save and continue. The save point (Look + Fire1) opens the save menu; its button saves through
// SaveManager (or I2SaveManager) and the Save* classes wired to it; a new start of the game scene with
// that PlayerPrefs file puts rooms, items, notes, triggers and puzzles back. The savers are created
// first, so their Start (which resets their puzzle) runs before the manager's Start loads them.
// The I2 scripts read the base components too (I2InventoryController reads the base NoteController,
// ExamineController and SaveMenuManager, I2SetSaveLoction the base GlobalVariables), so in the I2
// scene those objects hold the base component and its I2 twin.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class G7SaveAndContinueTests : World
{
    static readonly Vector3 far = new Vector3(100, 0, 0);
    bool i2;

    Component saveManager, saveMenu, ic, nc, ptc, saveCave;
    GlobalVariables gv;
    GameObject player, iconPanel, savePoint, key, note, popupTrigger, kitchen, rcdObject, lever;
    DoorOpenClose hallDoor;
    dynamic cards, memory, statues, soc;   // the base puzzle controllers, in the I2 scene their I2 twins
    DialCodeController dial;
    NoteCounter noteCounter;

    static Type GameType(string name) { return typeof(SaveManager).Assembly.GetType(name); }

    static T Wire<T>(T c, object fields)
    {
        foreach (PropertyInfo p in fields.GetType().GetProperties()) c.GetType().GetField(p.Name).SetValue(c, p.GetValue(fields));
        return c;
    }

    static object Get(object c, string field) { return c.GetType().GetField(field).GetValue(c); }

    /// <summary>Every unset GameObject or Light field of the Inspector gets an object of its own.</summary>
    static T Fill<T>(T c) where T : Component
    {
        foreach (FieldInfo f in c.GetType().GetFields())
            if (f.GetValue(c) == null && (f.FieldType == typeof(GameObject) || f.FieldType == typeof(Light)))
            {
                GameObject go = Obj(f.Name, far, c.gameObject);
                f.SetValue(c, f.FieldType == typeof(GameObject) ? go : go.AddComponent<Light>());
            }
        return c;
    }

    Component Saver(string name) { return Obj(name).AddComponent(GameType((i2 ? "I2" : "") + name)); }

    Component Puzzle(string name, string type) { return Fill(Obj(name, far).AddComponent(GameType((i2 ? "I2" : "") + type))); }

    /// <summary>The base component on a named object, and in the I2 scene its I2 twin beside it, both wired
    /// alike; answers the one the I2 scripts read in the I2 scene, else the base one.</summary>
    Component Twins(string name, Type baseType, object fields)
    {
        GameObject go = Obj(name);
        Component c = Wire(go.AddComponent(baseType), fields);
        return i2 ? Wire(go.AddComponent(GameType("I2" + baseType.Name)), fields) : c;
    }

    void Build()
    {
        // the savers first
        Component saveHallA = Saver("SaveHallA"), cave = Saver("SaveCave"), saveCards = Saver("SaveCardsController"),
            saveMemory = Saver("SaveMemoryPuzzleController"), saveStatues = Saver("SaveStatueReturnController"),
            saveSpecial = Saver("SaveSpecialObjectController"), saveDial = Saver("SaveFireDialCodeController"),
            saveNoteCounter = Saver("SaveNoteCounter"), savePlayer = Saver("SavePlayer"), saveLever = Saver("SaveMemoryHiddenLeverController");
        saveCave = cave;

        // a room, the cave, the puzzles
        GameObject hallA = Obj("Hall A");
        hallDoor = Add<DoorOpenClose>("Hall A Door", far, hallA);
        hallDoor.isLocked = true;
        hallDoor.gameObject.AddComponent<Animator>();
        Source(hallDoor.gameObject);
        Wire(saveHallA, new { hallA, door = hallDoor.gameObject });
        foreach (FieldInfo f in cave.GetType().GetFields().Where(f => f.FieldType == typeof(CaveDoor) || f.FieldType == typeof(CaveLever)))
        {
            GameObject go = Solid("Cave " + f.Name, f.Name == "cl2" ? new Vector3(1.5f, 0.8f, -1f) : far);
            Source(go);
            Animator anim = go.AddComponent<Animator>();
            f.SetValue(cave, Wire(go.AddComponent(f.FieldType), new { anim }));
        }
        Wire(Get(cave, "cl2"), new { door1 = Get(cave, "cd2") });
        cards = Puzzle("CardPlaceController", "CardPlaceController");
        foreach (FieldInfo f in ((Component)cards).GetType().GetFields().Where(f => f.Name.StartsWith("card")))
            ((GameObject)f.GetValue(cards)).AddComponent<BoxCollider>();
        cards.source = Source(cards.gameObject);
        cards.leftDoor = Add<PokerCabinetDoor>("Poker Cabinet Left", far);
        cards.rightDoor = Add<PokerCabinetDoor>("Poker Cabinet Right", far);
        foreach (PokerCabinetDoor door in new[] { cards.leftDoor, cards.rightDoor }) { Source(door.gameObject); door.gameObject.AddComponent<Animator>(); }
        memory = Puzzle("MemoryPuzzleController", "MemoryPuzzleController");
        Puzzle("Memory Hidden Lever Controller", "HiddenMemoryLeverController");
        lever = Obj("Memory Hidden Lever", far);
        lever.AddComponent<BoxCollider>();
        Wire(lever.AddComponent<FloorHandle>(), new { floorPanel = Obj("Floor Panel", far), anim = lever.AddComponent<Animator>() });
        Wire(saveLever, new { lever });
        statues = Puzzle("StatueReturnController", "StatueReturnController");
        LeftCabinetDoor lcd = Add<LeftCabinetDoor>("Owl Cabinet Left", far);
        RightCabinetDoor rcd = Add<RightCabinetDoor>("Owl Cabinet Right", far);
        rcdObject = rcd.gameObject;
        Wire(lcd, new { source = Source(lcd.gameObject), anim = lcd.gameObject.AddComponent<Animator>(), isLocked = true });
        Wire(rcd, new { source = Source(rcdObject), anim = rcdObject.AddComponent<Animator>(), isLocked = true });
        Wire(saveStatues, new { lcd, rcd });
        soc = Puzzle("Special Object Controller", "SpecialObjectController");
        dial = Fill(Add<DialCodeController>("Fire Dial Code Controller", far));
        FlickNumber[] dials = Enumerable.Range(1, 4).Select(n => Solid("Dial " + n, n == 1 ? new Vector3(-1.2f, 0.8f, -1f) : far).AddComponent<FlickNumber>()).ToArray();
        foreach (FlickNumber d in dials) { d.dcc = dial; d.clickSound = Source(d.gameObject); }
        Wire(dial, new { value1 = dials[0], value2 = dials[1], value3 = dials[2], value4 = dials[3] });
        MovePianoButton firebutton = Add<MovePianoButton>("Piano Button", far);
        firebutton.gameObject.AddComponent<MeshRenderer>();
        Wire(saveDial, new { firebutton, piano = Obj("Piano", far) });

        // the player, the notes and items, the save location
        player = Player(Vector3.zero);
        PickupCanvas();
        Add<VoiceManager>("Voice Manager");
        Source(Obj("PickupSounds")).gameObject.AddComponent<PickupSounds>();
        noteCounter = Add<NoteCounter>("Note Counter");
        Wire(saveNoteCounter, new { nc = noteCounter });
        Fill(savePlayer);
        ((GameObject)Get(savePlayer, "node3")).transform.position = new Vector3(5, 0, 5);
        kitchen = Solid("Kitchen Trigger", new Vector3(0, 0, 20), true);
        Wire(kitchen.AddComponent(GameType((i2 ? "I2" : "") + "SetSaveLoction")), new { locationEntered = "Kitchen" });
        key = Solid("Room A Key", new Vector3(1.2f, 0.8f, 1.2f));
        Wire(key.AddComponent<PickupItem>(), new { itemName = "RoomAKey", GUIName = "Room A Key" });
        note = Solid("Note 1 Susan 1", new Vector3(-1.2f, 0.8f, 1.2f));
        Wire(note.AddComponent<ReadNote>(), new { player, itemName = "Note Susan 1", itemTextName = "Note Susan 1 Text", itemValue = 1 });

        // the triggers
        iconPanel = Obj("Save Icon Panel");
        Twins("GlobalVariables", typeof(GlobalVariables), new { });
        gv = GameObject.Find("GlobalVariables").GetComponent<GlobalVariables>();
        popupTrigger = Solid("1 Hall B", new Vector3(0, 0, 10), true);
        popupTrigger.AddComponent<InterviewPopupTrigger>().id = 1;
        Add<Image>("Interview Panel A").gameObject.AddComponent<InterviewPopup>();
        GameObject[] images = { Obj("Image 1"), Obj("Image 2"), Obj("Image 3") };
        ptc = Twins("Popup Trigger Controller", typeof(PopupTriggerController),
            new { source = Source(images[0]), image1 = images[0], image2 = images[1], image3 = images[2], trigger1 = popupTrigger });

        // inventory, notes, examine, the save menu and the manager
        Add<Camera>("ExamineCam"); Add<Camera>("NoteCam");
        Add<ExamineController>("ExamineController").backIamge = Obj("Examine Back");
        WeaponSwayScript flashlightSway = Add<WeaponSwayScript>("PlayerFlashLight"), uvLightSway = Add<WeaponSwayScript>("UVLight");
        Label("Inventory Info Text"); Label("Examine Item Text");
        GameObject noteButtons = Obj("Note Buttons"), noteImage = Obj("Note Susan 1", far), noteText = Obj("Note Susan 1 Text", far);
        nc = Twins("NoteController", typeof(NoteController),
            new { noteButtons = new GameObject[29], backImage = Obj("Note Back"), noteList = new[] { noteImage }, noteTextList = new[] { noteText }, noteCanvas = noteButtons });
        GameObject inventory = Obj("Inventory Canvas");
        ic = Twins("InventoryController", typeof(InventoryController), new { inventroyCanvas = inventory, roomAKey = key, bronzeKey = Obj("Bronze Key"), source = Source(inventory) });
        GameObject menuPanel = Obj("Save Menu Panel"), confirmation = Obj("Save Confirmation Panel"), icon = Obj("Saving Icon");
        saveMenu = Twins("SaveMenuManager", typeof(SaveMenuManager), new { saveMenuPanel = menuPanel, saveConfirmationPanel = confirmation,
            savingIconPanel = icon, flashlightSway, uvLightSway, glitch = Add<CameraFilterPack_FX_Glitch1>("Glitch"), vhs = Add<CameraFilterPack_Real_VHS>("VHS"),
            staticSound = Source(icon), clickSound = Source(icon) });
        saveManager = Obj("SaveManager").AddComponent(i2 ? typeof(I2SaveManager) : typeof(SaveManager));
        Wire(saveManager, new { smm = saveMenu, saveHallA, saveCave = cave, saveCardsController = saveCards, saveMemoryPuzzleController = saveMemory,
            saveStatueReturnController = saveStatues, saveSpecialObjectController = saveSpecial, saveFireDialController = saveDial,
            saveNoteCounter, savePlayer, saveMemoryHiddenLeverController = saveLever });
        if (i2) Wire(saveManager, new { ptc });
        savePoint = Solid("Save Point", new Vector3(0, 0.8f, 1.5f));
        savePoint.AddComponent(GameType((i2 ? "I2" : "") + "SavePopUp"));
    }

    void Start(bool variant)
    {
        i2 = variant;
        Build();
        Engine.Frame();
    }

    /// <summary>The game closed and started again: a fresh scene, the same PlayerPrefs file read back.</summary>
    void Restart()
    {
        Engine.Reset("Game");
        PlayerPrefs.Reload();
        new GameObject("EventSystem").AddComponent<EventSystem>();
        Build();
        Engine.Run(0.6f);
    }

    /// <summary>Look + Fire1 on the save point, then the menu's save button as its onClick calls it.</summary>
    void SaveAtThePoint()
    {
        Click(savePoint);
        Engine.Run(0.3f);
        Assert.True((bool)Get(saveMenu, "isSaving"));
        Assert.True(((GameObject)Get(saveMenu, "saveMenuPanel")).activeSelf);
        saveMenu.GetType().GetMethod("TestSaveGame").Invoke(saveMenu, null);
        Engine.Frame();
    }

    void Walk(GameObject into) { player.transform.position = into.transform.position; Engine.Frame(2); player.transform.position = Vector3.zero; Engine.Frame(); }

    /// <summary>Play changes a room, an item, a note, two triggers, the save location, the cave and the fire
    /// dial; the save menu saves; the next start has them back.</summary>
    void RoundTrip(bool variant)
    {
        Start(variant);
        Click(key);
        Click(note);
        Engine.Press("Fire2");
        Engine.Frame();
        if (i2) Wire(ic, new { hasRoomAKey = true });   // I2PickupItem and I2ReadNote write the base controllers
        if (i2) Wire(nc, new { hasNote1 = true });
        Wire(ic, new { hasBronzeKey = true });          // as the bronze key's pickup sets it
        Walk(popupTrigger);
        Walk(kitchen);
        hallDoor.UnlockDoor();
        Click(((Component)Get(saveCave, "cl2")).gameObject);
        Click(dial.value1.gameObject);
        Engine.Run(0.3f);
        Click(dial.value1.gameObject);

        SaveAtThePoint();
        Assert.True(iconPanel.activeSelf);
        Engine.Run(3.1f);
        Assert.False(iconPanel.activeSelf);
        NoErrors();

        Restart();

        Assert.False(hallDoor.isLocked);
        Assert.True((bool)Get(ic, "hasRoomAKey"));
        Assert.True(key == null);
        Assert.True((bool)Get(ic, "hasBronzeKey") && GameObject.Find("Bronze Key") == null);
        Assert.True((bool)Get(nc, "hasNote1"));
        Assert.True(note == null);
        Assert.Equal(1, noteCounter.noteCount);
        Assert.True((bool)Get(ptc, "t1"));
        Assert.True(popupTrigger == null);
        Assert.Equal(new Vector3(5, 0, 5), player.transform.position);
        Assert.Equal(3, dial.value1.position);
        var door = (CaveDoor)Get(saveCave, "cd2");
        Assert.True(door.isOpen && door.anim.GetBool("DoorOpen") && door.isLocked);
        Assert.True(((CaveLever)Get(saveCave, "cl2")).isOn);
        Assert.False(((CaveDoor)Get(saveCave, "cd0")).anim.GetBool("DoorOpen") || ((CaveLever)Get(saveCave, "cl3")).isOn);
        Assert.True(gv.popup1);
        Assert.Single(Engine.log, line => line.Contains("Loading GV"));
        NoErrors();

        player.transform.position = Vector3.zero;
        Click(((Component)Get(saveCave, "cl2")).gameObject);   // the lever back off, saved over
        SaveAtThePoint();
        saveMenu.GetType().GetMethod("SaveGame").Invoke(saveMenu, null);
        Engine.Run(0.3f);
        Restart();
        Assert.False(((CaveLever)Get(saveCave, "cl2")).isOn || ((CaveDoor)Get(saveCave, "cd2")).anim.GetBool("DoorOpen"));
    }

    [Fact]
    public void G7_TheSavePointSavesAndTheNextStartPutsItAllBack() { RoundTrip(false); }

    [Fact]
    public void G7_I2_TheSavePointSavesAndTheNextStartPutsItAllBack() { RoundTrip(true); }

    /// <summary>The solved cards, the memory puzzle's "other" lamps, the statues, the special objects and the
    /// used hidden lever through a save over an earlier one (the menu asks first) and the next start, and the
    /// lever once more through another save.</summary>
    void PuzzlesComeBack(bool variant)
    {
        Start(variant);
        SaveAtThePoint();
        Engine.Run(0.3f);
        cards.Card4OnArea1(); cards.Card2OnArea2(); cards.Card6OnArea3(); cards.Card3OnArea4();
        cards.Card5OnArea5(); cards.Card1OnArea6(); cards.Card7OnArea7(); cards.Card8OnArea8();
        Assert.True(cards.isComplete);
        memory.other1_1Off = false;   // lamps the player has lit; the others stay off
        memory.other2_3Off = false;
        statues.isComplete = true;
        soc.doneSquare.SetActive(true);
        lever.GetComponent<FloorHandle>().isComplete = true;

        SaveAtThePoint();
        Engine.Run(0.3f);
        Assert.True(((GameObject)Get(saveMenu, "saveConfirmationPanel")).activeSelf);
        Assert.True(player.GetComponent<vp_FPController>().IsState("Freeze"));
        saveMenu.GetType().GetMethod("SaveGame").Invoke(saveMenu, null);   // the confirmation's yes
        Engine.Run(0.3f);
        Assert.False(((GameObject)Get(saveMenu, "saveConfirmationPanel")).activeSelf || (bool)Get(saveMenu, "isSaving"));
        Assert.False(player.GetComponent<vp_FPController>().IsState("Freeze"));
        Restart();

        Assert.True(cards.isComplete);
        Assert.All(new[] { cards.card4OnA1, cards.card2OnA2, cards.card6OnA3, cards.card3OnA4, cards.card5OnA5, cards.card1OnA6, cards.card7OnA7, cards.card8OnA8 },
            c => Assert.True(c.GetComponent<BoxCollider>() == null, c.name));
        Assert.False(cards.card3OnA6.GetComponent<BoxCollider>() == null);
        Assert.False(memory.other1_1Off || memory.other2_3Off);
        Assert.True(memory.other1_2Off && memory.other2_1Off);
        Assert.True(statues.isComplete);
        Assert.True(rcdObject.GetComponent<RightCabinetDoor>() == null);
        Assert.True(soc.doneSquare.activeSelf);
        Assert.False(soc.doneTriangle.activeSelf);
        Assert.True(lever.GetComponent<FloorHandle>() == null);
        NoErrors();

        SaveAtThePoint();                                  // saved over once more: the used lever stays used
        saveMenu.GetType().GetMethod("SaveGame").Invoke(saveMenu, null);
        Engine.Run(0.3f);
        Restart();
        Assert.True(lever.GetComponent<FloorHandle>() == null);
    }

    [Fact]
    public void G7_TheSolvedPuzzlesComeBackAsTheyWere() { PuzzlesComeBack(false); }

    [Fact]
    public void G7_I2_TheSolvedPuzzlesComeBackAsTheyWere() { PuzzlesComeBack(true); }

    [Fact]
    public void G7_TheSaveTimerShowsTheTurningCirclesForFiveSeconds()
    {
        GameObject circles = Obj("Saving Circles");
        Image base1 = Add<Image>("Circle", default, circles), twin = Add<Image>("I2 Circle", default, circles);
        base1.fillAmount = twin.fillAmount = 0;
        base1.gameObject.AddComponent<SavingCircle>();
        twin.gameObject.AddComponent<I2SavingCircle>();
        SaveTimer timer = Add<SaveTimer>("Save Timer");
        timer.savingCircle = circles;
        Engine.Frame();
        Assert.False(circles.activeSelf);

        timer.ShowSavingIcon();   // as StartingDoor, EndDoor and PickupFlashlight call it
        Engine.Run(1f);
        Assert.True(circles.activeSelf);
        Assert.InRange(base1.fillAmount, 0.4f, 0.6f);
        Engine.Run(1.5f);   // full at 2 s, then around again
        Assert.InRange(base1.fillAmount, 0.2f, 0.3f);
        Assert.Equal(base1.fillAmount, twin.fillAmount);
        Engine.Run(2.6f);
        Assert.False(circles.activeSelf);
        NoErrors();
    }
}
