// G1-G4: the game scene's player HUD as the scene holds it: pickup canvas and sounds, the inventory
// canvas with its item and note buttons, the examine and note views, and the objects their
// controllers find by name. Tests add the world objects, then run the first frame.
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public abstract class G1G4ItemsScene : World
{
    protected static readonly string[] noteButtonNames = Enumerable.Range(1, 10).Select(n => "NoteSusan" + n)
        .Concat(Enumerable.Range(1, 3).Select(n => "NoteCaptain" + n)).Concat(Enumerable.Range(1, 3).Select(n => "NoteOwl" + n))
        .Concat(Enumerable.Range(1, 10).Select(n => "NoteInitiate" + n)).Concat(new[] { "NoteCardHelp", "NoteSymbolHelp", "NoteEnd" }).ToArray();

    protected GameObject player;
    protected PickupUIContoller pc;
    protected PickupSounds ps;
    protected GlobalVariables gv;
    protected SaveMenuManager smm;
    protected NoteController nc;
    protected ExamineController ec;
    protected InventoryController ic;
    protected NoteCounter counter;
    protected Camera examineCam, noteCam;
    protected Text examineText, infoText;
    protected GameObject[] itemButtons;

    protected G1G4ItemsScene() { Build(); }

    /// <summary>A new start of the game scene (PlayerPrefs kept), as after save and continue.</summary>
    protected void Restart()
    {
        Engine.Reset("Game");
        new GameObject("EventSystem").AddComponent<EventSystem>();
        Build();
    }

    void Build()
    {
        player = Player(Vector3.zero);
        Add<VoiceManager>("Voice Manager");
        pc = PickupCanvas();
        ps = Add<PickupSounds>("PickupSounds");
        ps.source = Source(ps.gameObject);
        ps.keySound = Clip("key"); ps.noteSound = Clip("paper"); ps.generalSound = Clip("pickup"); ps.bottleSound = Clip("bottle");
        gv = Add<GlobalVariables>("GlobalVariables");
        Obj("SaveManager");
        smm = Add<SaveMenuManager>("SaveMenuManager");
        smm.glitch = smm.gameObject.AddComponent<CameraFilterPack_FX_Glitch1>();
        smm.vhs = smm.gameObject.AddComponent<CameraFilterPack_Real_VHS>();
        smm.saveMenuPanel = Obj("Save Menu Panel");
        smm.saveConfirmationPanel = Obj("Save Confirmation Panel");
        Add<WeaponSwayScript>("PlayerFlashLight");
        Add<WeaponSwayScript>("UVLight");
        examineText = Label("Examine Item Text");
        examineCam = Add<Camera>("ExamineCam");
        noteCam = Add<Camera>("NoteCam");
        GameObject unlocker = Obj("Unlocker");
        unlocker.AddComponent(typeof(AchievementUnlocker).Assembly.GetType("SteamStatsAndAchievements"));
        unlocker.AddComponent<AchievementUnlocker>();
        counter = Add<NoteCounter>("Note Counter");

        GameObject canvas = Obj("Inventory Canvas");
        GameObject invButtons = Obj("Inventory Buttons", default, canvas);
        itemButtons = Enumerable.Range(0, 47).Select(i => Obj("Item Button " + i, default, invButtons)).ToArray();
        itemButtons[17].name = "LighterButton"; itemButtons[19].name = "Card1Button"; itemButtons[46].name = "SilverKeyButton";
        foreach (GameObject b in itemButtons) b.AddComponent<Image>();
        infoText = Label("Inventory Info Text");    // beside the canvas: each inventory controller finds it after the other hid the canvas
        GameObject noteButtons = Obj("Note Buttons", default, canvas);
        foreach (string n in noteButtonNames) Obj(n, default, noteButtons).AddComponent<Image>();

        // created before the inventory controller, whose Start hides the note buttons it found
        nc = Add<NoteController>("NoteController");
        nc.backImage = Obj("Note Back Image");
        nc.rt = new RenderTexture(512, 512, 24);
        nc.infoText = Label("Note Info Text", canvas).gameObject;
        nc.noteButtons = new GameObject[29];
        nc.noteImages = Enumerable.Range(0, 29).Select(i => new Sprite()).ToArray();
        nc.noteDiscriptions = Enumerable.Range(1, 29).Select(i => "About note " + i).ToArray();
        nc.noteList = Enumerable.Range(1, 29).Select(i => Obj("Note Paper " + i)).ToArray();
        nc.noteTextList = Enumerable.Range(1, 29).Select(i => Obj("Note Text " + i)).ToArray();

        ec = Add<ExamineController>("ExamineController");
        ec.backIamge = Obj("Examine Back Image");
        ec.rt = new RenderTexture(512, 512, 24);
        ec.sound = Source(ec.gameObject);
        ec.soundClips = new[] { Clip("scrape 1"), Clip("scrape 2") };
        ec.examineObjectsList = new[] { Obj("Examine Vase A"), Obj("Examine Vase C") };

        ic = Add<InventoryController>("InventoryController");
        ic.inventroyCanvas = canvas;
        ic.invButtons = invButtons;
        ic.noteButtons = noteButtons;
        ic.inventoryButtons = itemButtons;
        ic.inventoryImages = itemButtons.Select(b => new Sprite()).ToArray();
        ic.inventoryDiscriptions = itemButtons.Select(b => "About " + b.name).ToArray();
        ic.source = Source(ic.gameObject);
        ic.openSound = Clip("open");
    }

    /// <summary>The I2 controllers beside the base ones they read (their items and buttons use the base ones).</summary>
    protected (I2InventoryController ic, I2ExamineController ec, I2NoteController nc) Twins()
    {
        var i2ic = ic.gameObject.AddComponent<I2InventoryController>();
        i2ic.inventroyCanvas = ic.inventroyCanvas; i2ic.invButtons = ic.invButtons; i2ic.noteButtons = ic.noteButtons;
        i2ic.inventoryButtons = ic.inventoryButtons; i2ic.inventoryImages = ic.inventoryImages;
        i2ic.inventoryDiscriptions = ic.inventoryDiscriptions; i2ic.source = ic.source; i2ic.openSound = ic.openSound;
        var i2ec = ec.gameObject.AddComponent<I2ExamineController>();
        i2ec.backIamge = ec.backIamge; i2ec.rt = ec.rt; i2ec.sound = ec.sound; i2ec.soundClips = ec.soundClips;
        i2ec.examineObjectsList = ec.examineObjectsList;
        var i2nc = nc.gameObject.AddComponent<I2NoteController>();
        i2nc.backImage = nc.backImage; i2nc.rt = nc.rt; i2nc.infoText = nc.infoText; i2nc.noteButtons = nc.noteButtons;
        i2nc.noteImages = nc.noteImages; i2nc.noteDiscriptions = nc.noteDiscriptions;
        i2nc.noteList = nc.noteList; i2nc.noteTextList = nc.noteTextList;
        return (i2ic, i2ec, i2nc);
    }

    /// <summary>The base script T, or its I2 twin, added to the object.</summary>
    protected static Component Twin<T>(GameObject on, bool i2) where T : Component
    {
        return on.AddComponent(i2 ? typeof(T).Assembly.GetType("I2" + typeof(T).Name) : typeof(T));
    }

    /// <summary>A solid world object at eye height in front of the player, within reach.</summary>
    protected static GameObject Thing(string name, float x = 0f, float z = 1.5f) { return Solid(name, new Vector3(x, 0.8f, z), false); }

    protected bool Frozen()
    {
        return player.GetComponent<vp_FPController>().IsState("Freeze") && !player.GetComponent<vp_FPInput>().enabled
            && player.GetComponent<vp_SimpleCrosshair>().Hide;
    }

    protected bool Restored()
    {
        return !player.GetComponent<vp_FPController>().IsState("Freeze") && player.GetComponent<vp_FPInput>().enabled
            && !player.GetComponent<vp_SimpleCrosshair>().Hide;
    }

    /// <summary>A small solid in front of the player at eye height, with a sound and an animator.</summary>
    protected static GameObject Part(string name, float x, float y = 0.8f)
    {
        GameObject go = Solid(name, new Vector3(x, y, 1.2f));
        go.transform.localScale = Vector3.one * 0.15f;
        Source(go, Clip("clack", 0.2f));
        go.AddComponent<Animator>();
        return go;
    }

    /// <summary>Sets a field as the Inspector would, on a component whose type the test does not name.</summary>
    protected static void Set(object target, string field, object value) { target.GetType().GetField(field).SetValue(target, value); }

    protected static void Press(string button)
    {
        Engine.Press(button);
        Engine.Frame();
    }
}
