// The start. Unity would load a scene and run the scripts; here the host's part is played: the
// objects of the main menu scene (or, with the argument "I2", of the second variant's menu, or with
// "demo", of the second part's demo scene) are created with the project's own components, the
// Inspector fields that the scripts do not find by themselves are linked, and the stand-in player
// loop runs. Each line typed on standard input is a click on the UI object of that name (a Button
// calls its method as its onClick would; a Toggle flips; a Slider takes the value after the name),
// a call of the demo's mixer method of that name, or else a key or button press (Fire2, q, space,
// left ...). The loop then runs on for 2.5 seconds and what changed is printed. PlayerPrefs are kept
// beside the program (playerprefs.txt, playerprefs-I2.txt), so saved settings and games are there
// at the next start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;

static class Program
{
    /// <summary>
    /// Scene objects a typed line can act on, keyed by object name; Do looks here first, and Images
    /// are kept only so their sprite can be watched, not clicked.
    /// </summary>
    static readonly Dictionary<string, Component> controls = new Dictionary<string, Component>();
    /// <summary>
    /// Each label with a function reading its current value; Report calls every reader and prints
    /// only what differs from the last report.
    /// </summary>
    static readonly List<(string label, Func<object> read)> watched = new List<(string, Func<object>)>();
    static readonly List<object> targets = new List<object>();

    static void Main(string[] args)
    {
        string mode = args.Length > 0 ? args[0] : "";
        // The prefs file is named after the mode: no argument gives playerprefs.txt, "I2" gives
        // playerprefs-I2.txt and "demo" gives playerprefs-demo.txt, so each mode keeps its own
        // saved values.
        PlayerPrefs.path = Path.Combine(AppContext.BaseDirectory, mode == "" ? "playerprefs.txt" : "playerprefs-" + mode + ".txt");
        string scene = mode == "demo" ? "Demo" : mode == "I2" ? "Menu" : "Main Menu";
        Engine.Reset(scene);
        // Created before the scene objects; ControlPadMenu looks up an object with exactly this
        // name when it has no EventSystem assigned.
        new GameObject("EventSystem").AddComponent<EventSystem>();
        if (mode == "demo") Demo(); else Menu(mode == "I2");

        Console.WriteLine($"Scene \"{scene}\"; PlayerPrefs in {PlayerPrefs.path}");
        Console.WriteLine("Type a name: " + string.Join(", ", controls.Where(c => !(c.Value is Image)).Select(c => c.Key).Concat(targets.SelectMany(Methods))) + (mode == "demo" ? ", keys q w e a s z x l c space left right" : ", Fire2"));
        // The file as it stands before the scene runs is the baseline, so the first report shows
        // only keys written during the scene's start.
        prefs = Prefs();
        Engine.Run(0.5f);
        Console.WriteLine("> (scene start)");
        string line;
        // Report runs before each read, so the loop ends as soon as the scene changes or quit is
        // requested, or when standard input closes.
        while (!Report(scene) && (line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "") continue;
            Console.WriteLine("> " + line);
            // A line that is exactly a control name stays whole, since names like "Option A"
            // contain spaces; otherwise the last space splits name from argument, so "Option A on"
            // gives "Option A" and "on", and "Master -20" gives "Master" and "-20".
            int split = controls.ContainsKey(line) || !line.Contains(' ') ? line.Length : line.LastIndexOf(' ');
            Do(line.Substring(0, split), split < line.Length ? line.Substring(split + 1) : null);
            Engine.Run(2.5f);
        }
    }

    static readonly Dictionary<string, string> shown = new Dictionary<string, string>();
    static Dictionary<string, string> prefs = new Dictionary<string, string>();
    /// <summary>
    /// How many log lines and errors have already been printed, so each report shows only new ones.
    /// </summary>
    static int logged, failed;

    /// <summary>Prints what changed since the last report; answers whether the menu's part is over.</summary>
    static bool Report(string scene)
    {
        // Once the active scene is not the one built, the other labels are still recorded but only
        // the scene label is printed.
        bool left = SceneManager.GetActiveScene().name != scene;
        foreach (var (label, read) in watched)
        {
            string now = Read(read);
            if (shown.TryGetValue(label, out string old) && old == now) continue;
            shown[label] = now;
            if (!left || label == "scene") Console.WriteLine($"  {label}: {(old == null ? "" : old + " -> ")}{now}");
        }
        var saved = Prefs();
        // Keys present in only one of the two readings, or with different values, are reported:
        // present now means saved, absent now means deleted.
        foreach (var key in saved.Keys.Union(prefs.Keys).Where(k => !saved.TryGetValue(k, out var v) || !prefs.TryGetValue(k, out var w) || v != w))
            Console.WriteLine(saved.TryGetValue(key, out var value) ? $"  saved {key} = {value}" : $"  deleted {key}");
        prefs = saved;
        foreach (string l in Engine.log.Skip(logged).Where(l => !l.StartsWith("Exception"))) Console.WriteLine("  log: " + l);
        foreach (Exception e in Engine.errors.Skip(failed)) Console.WriteLine("  error: " + e.GetType().Name + " " + e.Message);
        (logged, failed) = (Engine.log.Count, Engine.errors.Count);
        if (left) Console.WriteLine("The menu's part ends here.");
        if (Engine.quitRequested) Console.WriteLine("Application.Quit: the game has ended.");
        return left || Engine.quitRequested;
    }

    /// <summary>What a click, a key or a typed value does, as the scene's UI and input would.</summary>
    static void Do(string name, string arg)
    {
        if (controls.TryGetValue(name, out Component c))
        {
            // A hidden control only prints a note. A Toggle flips without an argument, turns on
            // with "on" and off with anything else; a Slider parses its argument in the invariant
            // culture and ignores a line without one.
            if (!c.gameObject.activeInHierarchy) Console.WriteLine($"  ({name} is not shown)");
            else if (c is Button b) { if (!b.interactable) Console.WriteLine($"  ({name} is not interactable)"); b.Click(); }
            else if (c is Toggle t) t.isOn = arg == null ? !t.isOn : arg == "on";
            else if (c is Slider s && arg != null) s.value = float.Parse(arg, CultureInfo.InvariantCulture);
            return;
        }
        // Not a control: the first target that declares a public method of this name is called,
        // and a name no target declares is passed on as a key or button press.
        object target = targets.FirstOrDefault(o => Methods(o).Contains(name));
        if (target == null) { Engine.Press(name); return; }
        var method = target.GetType().GetMethod(name);
        var p = method.GetParameters();
        // Methods here take no argument or one; the typed text is converted to that parameter's
        // type, so "-20" becomes the float -20 for a float parameter.
        method.Invoke(target, p.Length == 0 ? null : new[] { Convert.ChangeType(arg, p[0].ParameterType, CultureInfo.InvariantCulture) });
    }

    /// <summary>
    /// Only public methods declared by the object's own type count, not inherited ones, and Update
    /// is left out of the list.
    /// </summary>
    static IEnumerable<string> Methods(object o) { return o.GetType().GetMethods().Where(m => m.DeclaringType == o.GetType() && m.Name != "Update").Select(m => m.Name); }

    static string Read(Func<object> read)
    {
        // Floats print with at most two decimals (1.234 as 1.23, 0.5 as 0.5), bools as on or off,
        // null as empty text; a reader that throws shows (gone).
        try { object v = read(); return v is float f ? f.ToString("0.##", CultureInfo.InvariantCulture) : v is bool on ? (on ? "on" : "off") : "" + v; }
        catch { return "(gone)"; }
    }

    static Dictionary<string, string> Prefs()
    {
        if (!File.Exists(PlayerPrefs.path)) return new Dictionary<string, string>();
        // Each line is split on tabs and kept only with exactly three fields, the second as key
        // and the third as value; ToDictionary needs each key to appear once.
        return File.ReadAllLines(PlayerPrefs.path).Select(l => l.Split('\t')).Where(p => p.Length == 3).ToDictionary(p => p[1], p => p[2]);
    }

    static void Watch(string label, Func<object> read) { watched.Add((label, read)); }

    static GameObject Obj(string name, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        return go;
    }

    /// <summary>
    /// A camera resting point at height 1 and depth -5, set apart only by x; the menu uses 0, 5 and
    /// -5.
    /// </summary>
    static Transform View(string name, float x)
    {
        Transform view = Obj(name).transform;
        view.position = new Vector3(x, 1, -5);
        return view;
    }

    static AudioSource Sound(string name, float seconds, bool music = false)
    {
        var s = Obj(name).AddComponent<AudioSource>();
        // A silent stereo clip of the given length at 44100 Hz, so 0.2 seconds gives 8820 samples
        // per channel. Only music loops and plays on awake.
        s.clip = AudioClip.Create(name, (int)(seconds * 44100), 2, 44100, false);
        (s.loop, s.playOnAwake) = (music, music);
        return s;
    }

    /// <summary>Buttons whose onClick calls the method of their name on the target, as linked in the Inspector.</summary>
    static void Buttons(object target, GameObject canvas, params string[] methods)
    {
        foreach (string m in methods)
        {
            var button = Obj(m, canvas).AddComponent<Button>();
            // The method is found by name on the target's runtime type at click time and called
            // with no arguments, as a parameterless onClick would.
            button.onClick.AddListener(() => target.GetType().GetMethod(m).Invoke(target, null));
            controls[m] = button;
        }
    }

    /// <summary>The settings manager of the type given, its labels, toggles and sliders on the settings panel.</summary>
    static dynamic Settings(Type type, GameObject panel)
    {
        // Each public Toggle, Slider or Image field gets a new object named after the field on the
        // panel and is registered as a control; each Sprite[] field gets 10 named sprites when its
        // name starts with "resolution", otherwise 4. Other fields are left alone.
        Component sm = Obj("Settings Manager").AddComponent(type);
        foreach (var f in type.GetFields())
        {
            if (f.FieldType == typeof(Toggle) || f.FieldType == typeof(Slider) || f.FieldType == typeof(Image))
                f.SetValue(sm, controls[f.Name] = Obj(f.Name, panel).AddComponent(f.FieldType));
            else if (f.FieldType == typeof(Sprite[]))
                f.SetValue(sm, Enumerable.Range(0, f.Name.StartsWith("resolution") ? 10 : 4).Select(i => new Sprite { name = (f.Name.StartsWith("resolution") ? "resolution " : "texture detail ") + i }).ToArray());
        }
        return sm;
    }

    /// <summary>The main menu scene of either variant: camera and effects, fade panel, panels, sounds, the managers and their buttons.</summary>
    static void Menu(bool i2)
    {
        GameObject cam = Obj(i2 ? "Main Menu Camera" : "Main Camera");
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        GameObject fadePanel = Obj("Fade Panel");
        Image fade = fadePanel.AddComponent<Image>();
        fade.color = Color.black;
        GameObject canvas = Obj("Canvas");
        GameObject[] panels = new[] { "Main Menu Panel", "Settings Panel", "Confirmation Panel", "New Game Panel" }.Select(n => Obj(n, canvas)).ToArray();
        // Only the new game panel starts hidden; the other three are active until the manager
        // changes them.
        panels[3].SetActive(false);
        GameObject manager = Obj("Main Menu Manager");
        // Both manager types are handled through dynamic, so every field assigned below must exist
        // on the type in use or the runtime binder throws at that line.
        dynamic menu = i2 ? manager.AddComponent<I2MainMenuManager>() : (Component)manager.AddComponent<MainMenuManager>();
        (menu.mainMenuPanel, menu.settingsMenuPanel, menu.confirmationMenuPanel, menu.newGameConfirmationPanel) = (panels[0], panels[1], panels[2], panels[3]);
        menu.aaEffect = cam.AddComponent<Antialiasing>();
        cam.AddComponent<DepthOfField>();
        menu.glitch = cam.AddComponent<CameraFilterPack_FX_Glitch1>();
        (menu.music, menu.staticSound, menu.clickSound, menu.startSound) = (Sound("Menu Music", 120, true), Sound("Static Sound", 1), Sound("Click Sound", 0.2f), Sound("Start Sound", 2));
        menu.sm = Settings(i2 ? typeof(I2SettingsManager) : typeof(SettingsManager), panels[1]);
        Buttons(menu, canvas, "LoadGame", "ShowNewGameConfirmation", "NewGame", "ShowSettings", "ShowMainMenu", "SaveSettings", "showConfirmationMenu", "ExitGame");
        Buttons(menu.sm, canvas, "IncreaseResolution", "DecreaseResolution", "IncreaseTexureDetail", "DecreaseTexureDetail");
        // The manager's LoadButton is the same Button registered as LoadGame, so its interactable
        // state is what the Load button label reports.
        menu.LoadButton = (Button)controls["LoadGame"];
        if (i2)
        {
            menu.fader = fadePanel.AddComponent<I2FadeInOut>();
            (menu.mainCam, menu.versionCanvas, menu.sm.subtitleCanvas) = (cam, Obj("Version Canvas"), Obj("Subtitle Canvas"));
            ControlPadMenu cpm = menu.cpm = Obj("Control Pad Menu").AddComponent<ControlPadMenu>();
            (cpm.firstSelectedMain, cpm.firstSelectedSettings, cpm.firstSelectedLoad) = ((Button)controls["ShowNewGameConfirmation"], (Button)controls["IncreaseResolution"], (Button)controls["LoadGame"]);
            Watch("selected", () => EventSystem.current.currentSelectedGameObject?.name);
        }
        else
        {
            fadePanel.AddComponent<FadeInOut>();
            menu.vhs = cam.AddComponent<CameraFilterPack_Real_VHS>();
            menu.sm.mainCam = cam.GetComponent<Camera>();
            (menu.mainMenuCameraTransform, menu.settingsMenuCameraTransform, menu.confirmationMenuCameraTransform) = (View("Main Menu View", 0), View("Settings View", 5), View("Confirmation View", -5));
            Watch("camera at", () => cam.transform.position);
        }
        Watch("scene", () => SceneManager.GetActiveScene().name);
        Watch("panel shown", () => string.Join(", ", panels.Where(p => p.activeSelf).Select(p => p.name)));
        Watch("Load button", () => menu.LoadButton.interactable ? "enabled" : "disabled");
        Watch("glitch", () => menu.glitch.enabled);
        Watch("fade", () => fade.color.a >= 1f ? "black" : fade.color.a <= 0f ? "clear" : "fading");
        Watch("music volume", () => menu.music.volume);
        Watch("screen", () => $"{Screen.width}x{Screen.height} {(Screen.fullScreen ? "full screen" : "windowed")}");
        Watch("texture limit", () => QualitySettings.masterTextureLimit);
        Watch("vSync", () => QualitySettings.vSyncCount);
        Watch("anti-aliasing", () => cam.GetComponent<Antialiasing>().enabled);
        Watch("depth of field", () => cam.GetComponent<DepthOfField>().enabled);
        // Every non-button control is watched too: toggles as on or off, sliders by value, images
        // by sprite name.
        foreach (var (name, c) in controls.Where(p => !(p.Value is Button)))
            Watch(name, () => c is Toggle t ? t.isOn : c is Slider s ? s.value : (object)((Image)c).sprite?.name);
    }

    /// <summary>The second part's demo scene: the orbiting camera and particles, the music mixer and its sliders, a toggle group.</summary>
    static void Demo()
    {
        GameObject cam = Obj("Main Camera");
        cam.tag = "MainCamera";
        cam.transform.position = new Vector3(0, 3, -8);
        Camera camera = cam.AddComponent<Camera>();
        var orbit = cam.AddComponent<cameraRotateAroundTarget>();
        (orbit.target, orbit.cubes, orbit.lights, orbit.controller) = (Obj("Target").transform, Obj("Cubes"), Obj("Lights"), Obj("Particle Controller"));
        orbit.lights.AddComponent<Light>();
        var particles = orbit.controller.AddComponent<particleDemoControl>();
        particles.particles = new[] { "Fire", "Smoke", "Sparks" }.Select(n => { GameObject p = Obj(n); p.AddComponent<ParticleSystem>(); return p; }).ToArray();

        var mixer = new AudioMixer { name = "Music Mixer" };
        string[] tracks = { "Master", "Drums", "Bass", "Melody" };
        // Four exposed parameters start at 0; the Quiet snapshot sets Drums and Melody to -30 and
        // nothing for Master or Bass.
        foreach (string t in tracks) mixer.Expose(t, 0f);
        AudioMixerSnapshot quiet = mixer.AddSnapshot("Quiet");
        quiet.Set("Drums", -30f);
        quiet.Set("Melody", -30f);
        var control = Obj("Mixer Control").AddComponent<mixerControl>();
        (control.mixer, control.snapshots) = (mixer, new[] { mixer.AddSnapshot("Full"), quiet });
        targets.Add(control);
        GameObject canvas = Obj("Canvas");
        foreach (string t in tracks)
        {
            var slider = Obj(t, canvas).AddComponent<Slider>();
            (slider.minValue, slider.maxValue) = (-80f, 20f);
            // Slider range is -80 to 20, and every value change is passed to SetVolume.
            slider.onValueChanged.AddListener(control.SetVolume);
            slider.gameObject.AddComponent<musicLayerUpdateValue>().mixerController = control;
            controls[t] = slider;
        }
        Toggle[] group = new[] { "Option A", "Option B", "Option C" }.Select(n => (Toggle)(controls[n] = Obj(n, canvas).AddComponent<Toggle>())).ToArray();
        // Only Option A starts on, and each toggle's toggleIfOnThenOff lists the other two.
        foreach (Toggle t in group)
        {
            t.isOn = t == group[0];
            t.gameObject.AddComponent<toggleIfOnThenOff>().turnOff = group.Where(o => o != t).ToArray();
        }

        Watch("speed", () => orbit.speedDesgrees);
        Watch("height", () => cam.transform.position.y);
        Watch("field of view", () => camera.fieldOfView);
        Watch("lights", () => orbit.lights.activeSelf);
        Watch("cubes", () => orbit.cubes.activeSelf);
        Watch("particle", () => particles.currentParticleName);
        Watch("particle shown", () => string.Join(", ", particles.particles.Where(p => p.activeSelf).Select(p => p.name)));
        Watch("selected track", () => control.selectedTrack);
        Watch("snapshot", () => mixer.currentSnapshot?.name);
        foreach (string t in tracks) Watch("mixer " + t, () => mixer.GetFloat(t, out float v) ? v : float.NaN);
        foreach (var (name, c) in controls) Watch(name, () => c is Toggle t ? t.isOn : (object)((Slider)c).value);
    }
}
