// M2 main menu and M3 settings: the menu scene built as it holds MainMenuManager / I2MainMenuManager,
// SettingsManager / I2SettingsManager and the fade panel, driven by the buttons' methods as their
// onClick calls them and by Fire2; the saved settings read back at the next start of the game scene
// (SettingsManager in "House", GameSettingsManager in "Main") and by LoadSettings, I2LoadSettings
// and LoadInitialSettings.
using System.Linq;
using BeautifyEffect;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

/// <summary>
/// This is the base for the two menu test classes; the scene name goes to World's constructor.
/// </summary>
public abstract class MenuWorld : World
{
    protected MenuWorld(string scene) : base(scene) { }

    /// <summary>A camera with the image effects the settings switch.</summary>
    protected static GameObject MenuCamera(string name)
    {
        GameObject cam = Obj(name);
        // The camera is tagged MainCamera so Camera.main returns it. The settings turn its
        // Antialiasing and DepthOfField on and off.
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<Antialiasing>();
        cam.AddComponent<DepthOfField>();
        return cam;
    }

    /// <summary>A settings manager with the labels, toggles and sliders of its panel linked as in the Inspector.</summary>
    protected static T Settings<T>(GameObject panel) where T : MonoBehaviour
    {
        T sm = Add<T>("Settings Manager");
        // Each public Toggle, Slider or Image field gets a new object under the panel with that
        // component. Each Sprite[] field gets named sprites: 10 when the field name starts with
        // "resolution", 4 otherwise. So resolutionImages holds resolutionImages0 to
        // resolutionImages9, and the arrows wrap at 9 for resolution and at 3 for texture detail.
        foreach (var f in typeof(T).GetFields())
        {
            if (f.FieldType == typeof(Toggle) || f.FieldType == typeof(Slider) || f.FieldType == typeof(Image))
                f.SetValue(sm, Obj(f.Name, default, panel).AddComponent(f.FieldType));
            else if (f.FieldType == typeof(Sprite[]))
                f.SetValue(sm, Enumerable.Range(0, f.Name.StartsWith("resolution") ? 10 : 4).Select(i => new Sprite { name = f.Name + i }).ToArray());
        }
        return sm;
    }

    /// <summary>Panels under one canvas; all but the first start hidden, as the scene holds them.</summary>
    protected static GameObject[] Panels(params string[] names)
    {
        GameObject canvas = Obj("Canvas");
        GameObject[] panels = names.Select(n => Obj(n, default, canvas)).ToArray();
        // Every panel after the first is hidden; the first stays active.
        foreach (GameObject p in panels.Skip(1)) p.SetActive(false);
        return panels;
    }

    protected static Image FadePanel()
    {
        Image image = Obj("Fade Panel").AddComponent<Image>();
        // The panel starts opaque black, the state the fades work from.
        image.color = Color.black;
        return image;
    }

    /// <summary>
    /// This returns the current resolution and full-screen flag as one tuple for a single
    /// assertion.
    /// </summary>
    protected static (int, int, bool) Display() { return (Screen.width, Screen.height, Screen.fullScreen); }

    /// <summary>The next start of the game: a fresh scene, the PlayerPrefs read back from their file.</summary>
    protected static void Restart(string scene)
    {
        // Reloading from the file means only values written to it come back. The I2LoadSettings
        // check calls PlayerPrefs.Save before this.
        Engine.Reset(scene);
        PlayerPrefs.Reload();
    }
}

public class M2M3MainMenuTests : MenuWorld
{
    MainMenuManager menu;
    SettingsManager sm;
    GameObject cam;
    Image fade;

    public M2M3MainMenuTests() : base("Main Menu") { }

    void Scene(bool savedGame)
    {
        // The saved-game key is set before the manager's first frame, which decides whether the
        // Load button is interactable.
        if (savedGame) PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);
        cam = MenuCamera("Main Camera");
        fade = FadePanel();
        fade.gameObject.AddComponent<FadeInOut>();
        menu = Add<MainMenuManager>("Main Menu Manager");
        menu.aaEffect = cam.GetComponent<Antialiasing>();
        menu.glitch = cam.AddComponent<CameraFilterPack_FX_Glitch1>();
        menu.vhs = cam.AddComponent<CameraFilterPack_Real_VHS>();
        menu.music = Source(menu.gameObject, Clip("menu music", 120));
        menu.staticSound = Source(Obj("Static Sound"), Clip("static"));
        menu.clickSound = Source(Obj("Click Sound"), Clip("click", 0.2f));
        menu.startSound = Source(Obj("Start Sound"), Clip("start"));
        menu.mainMenuCameraTransform = Obj("Main Menu View", new Vector3(0, 1, -5)).transform;
        menu.settingsMenuCameraTransform = Obj("Settings View", new Vector3(5, 1, -5)).transform;
        menu.confirmationMenuCameraTransform = Obj("Confirmation View", new Vector3(-5, 1, -5)).transform;
        GameObject[] p = Panels("Main Menu Panel", "Settings Panel", "Confirmation Panel", "New Game Panel");
        (menu.mainMenuPanel, menu.settingsMenuPanel, menu.confirmationMenuPanel, menu.newGameConfirmationPanel) = (p[0], p[1], p[2], p[3]);
        menu.LoadButton = Add<Button>("Load Game", default, p[0]);
        menu.sm = sm = Settings<SettingsManager>(p[1]);
        sm.mainCam = cam.GetComponent<Camera>();
        // One frame lets the scene's components start before any test code calls them.
        Engine.Frame();
    }

    [Fact]
    public void M2_ButtonsSwitchPanelsAfterTheGlitchAndLoadGameFadesIntoTheLoadingScreen()
    {
        Scene(savedGame: true);
        Assert.True(menu.LoadButton.interactable);

        // The glitch and VHS effects start at once while the main panel still shows. After 0.3 s
        // the settings panel replaces it, the effects are off and the camera is at the settings
        // view.
        menu.ShowSettings();
        Assert.True(menu.glitch.enabled && menu.vhs.enabled && menu.mainMenuPanel.activeSelf);
        Engine.Run(0.3f);
        Assert.True(menu.settingsMenuPanel.activeSelf);
        Assert.False(menu.mainMenuPanel.activeSelf || menu.glitch.enabled || menu.vhs.enabled);
        Assert.Equal(menu.settingsMenuCameraTransform.position, cam.transform.position);

        // With a saved game the confirmation panel opens. The test without one expects the main
        // panel to stay.
        menu.showConfirmationMenu();
        Engine.Run(0.3f);
        Assert.True(menu.confirmationMenuPanel.activeSelf);
        Assert.False(menu.settingsMenuPanel.activeSelf);
        menu.ShowMainMenu();
        Engine.Run(0.3f);
        Assert.True(menu.mainMenuPanel.activeSelf);
        Assert.False(menu.confirmationMenuPanel.activeSelf);

        // LoadGame plays the start sound. At 1.9 s the scene is unchanged, the fade is opaque and
        // the music silent. Within 0.5 s more the Loading Screen is active and the saved game is
        // kept.
        menu.LoadGame();
        Assert.True(menu.startSound.isPlaying);
        Engine.Run(1.9f);
        Assert.Equal("Main Menu", SceneManager.GetActiveScene().name);
        Assert.True(fade.color.a >= 1f && menu.music.volume <= 0f);
        Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().name == "Loading Screen", 0.5f));
        Assert.Equal(1, PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME"));
        NoErrors();
    }

    [Fact]
    public void M2_NewGameAfterTheConfirmationClearsTheSavedGameAndLoadsTheLoadingScreen()
    {
        Scene(savedGame: true);
        // NewGame is expected to remove this key as well as the saved-game key.
        PlayerPrefs.SetInt("INITAITE_HAS_PLAYED_HOSPITAL_CUTSCENE", 1);

        menu.ShowNewGameConfirmation();
        Assert.True(menu.newGameConfirmationPanel.activeSelf);
        Engine.Run(0.3f);
        Assert.False(menu.mainMenuPanel.activeSelf);
        menu.NewGame();

        Assert.False(PlayerPrefs.HasKey("INITIATE_HAS_SAVED_GAME") || PlayerPrefs.HasKey("INITAITE_HAS_PLAYED_HOSPITAL_CUTSCENE"));
        Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().name == "Loading Screen", 2.5f));
        NoErrors();
    }

    [Fact]
    public void M2_WithoutASavedGameLoadIsOffTheConfirmationStaysAwayAndExitQuits()
    {
        Scene(savedGame: false);
        Assert.False(menu.LoadButton.interactable);

        menu.showConfirmationMenu();
        Engine.Run(0.3f);
        Assert.True(menu.mainMenuPanel.activeSelf);
        Assert.False(menu.confirmationMenuPanel.activeSelf || menu.glitch.enabled);

        // The main panel hides at once, but quitting is requested only between 1.9 and 2.4 s, and
        // the scene stays the same.
        menu.ExitGame();
        Assert.False(menu.mainMenuPanel.activeSelf);
        Engine.Run(1.9f);
        Assert.False(Engine.quitRequested);
        Assert.True(Engine.RunUntil(() => Engine.quitRequested, 0.5f));
        Assert.Equal("Main Menu", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void M2_TheFadeToWhiteEndsWhenWhite()
    {
        Image image = FadePanel();
        FadeInOut fader = image.gameObject.AddComponent<FadeInOut>();
        Engine.Run(0.3f);

        // After 1.2 s the image must be opaque and the fadeToWhite flag cleared, so the fade stops
        // itself.
        fader.FadeToWhite();
        Engine.Run(1.2f);

        Assert.True(image.color.a >= 1f);
        Assert.False(fader.fadeToWhite);
    }

    [Fact]
    public void M3_TheFirstRunSetsTheDefaultsAndSavesThem()
    {
        Scene(savedGame: false);
        // A non-default display is set before the first run. The check that it becomes 1920 x 1080
        // full screen then shows the defaults were applied.
        Screen.SetResolution(800, 600, false);

        Engine.Run(0.3f);

        Assert.Equal(1, PlayerPrefs.GetInt("INITIATE_HAS_SETTINGS"));
        Assert.Equal((1920, 1080, true), Display());
        Assert.Equal((0, 0), (QualitySettings.masterTextureLimit, QualitySettings.vSyncCount));
        Assert.True(cam.GetComponent<Antialiasing>().enabled && cam.GetComponent<DepthOfField>().enabled);
        // Default texture detail 3 is shown by sprite index 3 and goes with masterTextureLimit 0.
        Assert.Equal(3, PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL"));
        Assert.Same(sm.textureDetailImages[3], sm.texutreDetailText.sprite);
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("INITIATE_MOUSE_SENSITIVITY_DETAIL"));
        NoErrors();
    }

    [Fact]
    public void M3_ChangedSettingsAreAppliedSavedAndReadBackInTheGameScene()
    {
        Scene(savedGame: false);
        Engine.Run(0.3f);
        menu.ShowSettings();
        Engine.Run(0.3f);

        // Two steps up from resolution 0 give index 2, expected as 1680 x 1050. One step down from
        // texture detail 3 goes with masterTextureLimit 1.
        sm.IncreaseResolution();
        sm.IncreaseResolution();
        sm.DecreaseTexureDetail();
        sm.fullScreenToggle.isOn = false;
        sm.vsyncToggle.isOn = true;
        sm.aaToggle.isOn = false;
        sm.invertToggle.isOn = true;
        // A sensitivity of 0.7 is read back in the game as a mouse look sensitivity of 7, ten
        // times the slider value.
        sm.sliderToggle.value = 0.7f;
        Assert.Same(sm.resolutionImages[2], sm.resolutionText.sprite);
        menu.SaveSettings();
        Engine.Run(0.3f);

        Assert.True(menu.mainMenuPanel.activeSelf);
        Assert.Equal((1680, 1050, false), Display());
        Assert.Equal((1, 1), (QualitySettings.masterTextureLimit, QualitySettings.vSyncCount));
        Assert.False(cam.GetComponent<Antialiasing>().enabled);

        // This is a new start in House. The player's camera gets DepthOfField disabled, and its
        // SettingsManager must turn it on and turn antialiasing off from the saved prefs.
        Restart("House");
        GameObject player = Player(Vector3.zero);
        GameObject fps = player.transform.Find("FPSCamera").gameObject;
        fps.AddComponent<Antialiasing>();
        fps.AddComponent<DepthOfField>().enabled = false;
        SettingsManager game = Settings<SettingsManager>(Obj("Pause Settings Panel"));
        game.player = player;
        Engine.Run(0.3f);

        vp_FPInput input = player.GetComponent<vp_FPInput>();
        Assert.Equal(7f, input.MouseLookSensitivity.x, 4);
        Assert.True(input.MouseLookInvert);
        Assert.Equal((1680, 1050, false), Display());
        Assert.Equal((1, 1), (QualitySettings.masterTextureLimit, QualitySettings.vSyncCount));
        Assert.False(fps.GetComponent<Antialiasing>().enabled);
        Assert.True(fps.GetComponent<DepthOfField>().enabled);
        Assert.False(game.fullScreenToggle.isOn);
        Assert.Same(game.resolutionImages[2], game.resolutionText.sprite);
        NoErrors();
    }

    [Fact]
    public void M3_TheArrowsWrapAtBothEnds()
    {
        Scene(savedGame: false);
        Engine.Run(0.3f);

        // Down from resolution 0 wraps to 9, and up from 9 goes back to 0. Up from texture detail
        // 3 wraps to 0, and down from 0 goes back to 3.
        sm.DecreaseResolution();
        Assert.Equal(9, PlayerPrefs.GetInt("INITIATE_RESOLUTION"));
        Assert.Same(sm.resolutionImages[9], sm.resolutionText.sprite);
        sm.IncreaseResolution();
        Assert.Equal(0, PlayerPrefs.GetInt("INITIATE_RESOLUTION"));
        sm.IncreaseTexureDetail();
        Assert.Equal(0, PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL"));
        sm.DecreaseTexureDetail();
        Assert.Equal(3, PlayerPrefs.GetInt("INITIATE_TEXTURE_DETAIL"));
        Assert.Same(sm.textureDetailImages[3], sm.texutreDetailText.sprite);
    }

    [Fact]
    public void M3_LoadSettingsAppliesTheDefaultsOnTheFirstRunAndI2LoadSettingsTheSavedOnes()
    {
        // With no settings saved, LoadSettings applies the defaults, including antiAliasing 2, and
        // hides the cursor. It does not write INITIATE_HAS_SETTINGS.
        Screen.SetResolution(800, 600, false);
        Add<LoadSettings>("Load Settings");
        Engine.Frame();
        Assert.Equal((1920, 1080, true), Display());
        Assert.Equal((0, 2, 0), (QualitySettings.masterTextureLimit, QualitySettings.antiAliasing, QualitySettings.vSyncCount));
        Assert.False(PlayerPrefs.HasKey("INITIATE_HAS_SETTINGS") || Cursor.visible);

        // I2LoadSettings is expected to read these INITIATE keys. Resolution 4 gives 1360 x 768,
        // full screen 0 gives a window, texture detail 0 gives masterTextureLimit 1, AA 0 gives
        // antiAliasing 0 and vsync 1 gives vSyncCount 1.
        foreach (var (key, value) in new[] { ("HAS_SETTINGS", 1), ("FULLSCREEN_DETAIL", 0), ("RESOLUTION", 4), ("TEXTURE_DETAIL", 0), ("AA", 0), ("VSYNC", 1) })
            PlayerPrefs.SetInt("INITIATE_" + key, value);
        PlayerPrefs.Save();
        Restart("House");
        Add<I2LoadSettings>("Load Settings");
        Engine.Frame();
        Assert.Equal((1360, 768, false), Display());
        Assert.Equal((1, 0, 1), (QualitySettings.masterTextureLimit, QualitySettings.antiAliasing, QualitySettings.vSyncCount));
        NoErrors();
    }
}

public class M2M3I2MainMenuTests : MenuWorld
{
    I2MainMenuManager menu;
    I2SettingsManager sm;
    GameObject cam;
    Image fade;

    public M2M3I2MainMenuTests() : base("Menu") { }

    void Scene(bool savedGame)
    {
        if (savedGame) PlayerPrefs.SetInt("DESCENT_HAS_SAVED_GAME", 1);
        cam = MenuCamera("Main Menu Camera");
        fade = FadePanel();
        menu = Add<I2MainMenuManager>("Main Menu Manager");
        menu.fader = fade.gameObject.AddComponent<I2FadeInOut>();
        menu.mainCam = cam;
        menu.aaEffect = cam.GetComponent<Antialiasing>();
        menu.glitch = cam.AddComponent<CameraFilterPack_FX_Glitch1>();
        menu.music = Source(menu.gameObject, Clip("menu music", 120));
        menu.staticSound = Source(Obj("Static Sound"), Clip("static"));
        menu.clickSound = Source(Obj("Click Sound"), Clip("click", 0.2f));
        menu.versionCanvas = Obj("Version Canvas");
        GameObject[] p = Panels("Main Menu Panel", "Settings Panel", "Confirmation Panel", "New Game Panel");
        (menu.mainMenuPanel, menu.settingsMenuPanel, menu.confirmationMenuPanel, menu.newGameConfirmationPanel) = (p[0], p[1], p[2], p[3]);
        menu.LoadButton = Add<Button>("Load Game", default, p[0]);
        // The control pad menu gets the button it selects first in each of the main, settings and
        // load panels.
        menu.cpm = Add<ControlPadMenu>("Control Pad Menu");
        menu.cpm.firstSelectedMain = Add<Button>("New Game", default, p[0]);
        menu.cpm.firstSelectedSettings = Add<Button>("Back", default, p[1]);
        menu.cpm.firstSelectedLoad = Add<Button>("Yes", default, p[2]);
        menu.sm = sm = Settings<I2SettingsManager>(p[1]);
        sm.subtitleCanvas = Obj("Subtitle Canvas");
        Engine.Frame();
    }

    [Fact]
    public void M2_I2ButtonsSwitchPanelsFire2GoesBackAndExitQuits()
    {
        Scene(savedGame: true);
        Assert.True(menu.LoadButton.interactable);
        // One frame of downward Vertical input is expected to select the main panel's first button
        // in the EventSystem.
        Engine.SetAxis("Vertical", -1);
        Engine.Frame();
        Engine.SetAxis("Vertical", 0);
        Assert.Same(menu.cpm.firstSelectedMain.gameObject, EventSystem.current.currentSelectedGameObject);

        menu.ShowSettings();
        Engine.Run(0.3f);
        Assert.True(menu.settingsMenuPanel.activeSelf && menu.cpm.inSettings);
        Assert.False(menu.mainMenuPanel.activeSelf || menu.glitch.enabled);
        // Fire2 goes back from settings and from the confirmation panel, and the control pad flags
        // follow the panel shown.
        Engine.Press("Fire2");
        Engine.Run(0.3f);
        Assert.True(menu.mainMenuPanel.activeSelf && menu.cpm.inMainMenu);
        Assert.False(menu.settingsMenuPanel.activeSelf || menu.cpm.inSettings);

        menu.showConfirmationMenu();
        Engine.Run(0.3f);
        Assert.True(menu.confirmationMenuPanel.activeSelf && menu.cpm.inLoad);
        Engine.Press("Fire2");
        Engine.Run(0.3f);
        Assert.True(menu.mainMenuPanel.activeSelf);
        Assert.False(menu.confirmationMenuPanel.activeSelf);

        menu.ExitGame();
        // Unlike the first menu, this test only checks that the quit comes within 2.5 s.
        Assert.True(Engine.RunUntil(() => Engine.quitRequested, 2.5f));
        NoErrors();
    }

    [Fact]
    public void M2_I2NewGameWithoutASaveStartsAtOnceKeepsOnlyTheSettingsAndLoadsTheLoadingScene()
    {
        Scene(savedGame: false);
        Engine.Run(0.3f);
        // IncreaseResolution from 0 writes DESCENT_RESOLUTION 1 at once, checked before any save.
        sm.IncreaseResolution();
        PlayerPrefs.SetInt("DESCENT_SECTION_NUMBER", 4);
        Assert.False(menu.LoadButton.interactable);

        // Without a saved game no confirmation opens and both panels hide at once. The section
        // number is deleted while the resolution and HAS_SETTINGS keys remain, and the fade and
        // the Loading scene follow within 2.4 s.
        menu.ShowNewGameConfirmation();

        Assert.False(menu.newGameConfirmationPanel.activeSelf || menu.mainMenuPanel.activeSelf);
        Assert.False(PlayerPrefs.HasKey("DESCENT_SECTION_NUMBER"));
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("DESCENT_RESOLUTION"), PlayerPrefs.GetInt("DESCENT_HAS_SETTINGS")));
        Engine.Run(1.9f);
        Assert.True(fade.color.a >= 1f);
        Assert.True(Engine.RunUntil(() => SceneManager.GetActiveScene().name == "Loading", 0.5f));
        NoErrors();
    }

    [Fact]
    public void M2_I2TheFadeToWhiteEndsWhenWhite()
    {
        Image image = FadePanel();
        I2FadeInOut fader = image.gameObject.AddComponent<I2FadeInOut>();
        Engine.Run(0.3f);

        fader.FadeToWhite();
        Engine.Run(1.2f);

        Assert.True(image.color.a >= 1f);
        Assert.False(fader.fadeToWhite);
    }

    /// <summary>The game scene "Main": the player, the subtitles, the pause menu and its GameSettingsManager.</summary>
    static (GameSettingsManager, GameObject player, GameObject fps) GameScene()
    {
        GameObject player = Player(Vector3.zero);
        GameObject fps = player.transform.Find("FPSCamera").gameObject;
        fps.AddComponent<Antialiasing>();
        fps.AddComponent<DepthOfField>();
        GameObject subtitles = Obj("Subtitle Canvas");
        Add<Subtitles>("Subtitles", default, subtitles).text = Label("Subtitle Text", subtitles);
        // The pause menu answers SaveSettings' call; its own Update waits on the game's Globals (M5).
        var pause = Add<I2PauseMenuManager>("Pause Menu Manager");
        // The pause menu is disabled but linked to the player's controller, input and crosshair.
        // The first-run test expects it to be moving with the input enabled.
        pause.enabled = false;
        pause.playerController = player.GetComponent<vp_FPController>();
        pause.playerInput = player.GetComponent<vp_FPInput>();
        pause.playerCrossHair = player.GetComponent<vp_SimpleCrosshair>();
        pause.clickSound = Source(pause.gameObject, Clip("click", 0.2f));
        GameSettingsManager gsm = Settings<GameSettingsManager>(Obj("Settings Panel"));
        // A Slider clamps its value to its range. Raising maxValue to 2 lets the game panel take
        // gamma values above the default maximum of 1.
        gsm.gammaToggle.maxValue = 2f;
        (gsm.player, gsm.mainCam, gsm.be, gsm.subtitleCanvas, gsm.pauseManager) = (player, fps.GetComponent<Camera>(), fps.AddComponent<Beautify>(), subtitles, pause);
        Add<LoadInitialSettings>("Load Settings");
        return (gsm, player, fps);
    }

    [Fact]
    public void M3_I2SettingsChangedInTheMenuReachThePlayerInTheGameScene()
    {
        Scene(savedGame: false);
        Engine.Run(0.3f);
        // The first run in the menu writes DESCENT_HAS_SETTINGS and leaves depth of field on.
        Assert.Equal(1, PlayerPrefs.GetInt("DESCENT_HAS_SETTINGS"));
        Assert.True(cam.GetComponent<DepthOfField>().enabled);
        menu.ShowSettings();
        Engine.Run(0.3f);

        // Down from the default wraps to the last I2 resolution, expected as 2560 x 1440 full
        // screen.
        sm.DecreaseResolution();
        // In the game scene the slider's 0.5 becomes a vertical mouse sensitivity of 5, and the
        // gamma 0.8 becomes Beautify's brightness. The invert and depth-of-field choices carry
        // over, and the subtitles stay off.
        sm.sliderToggle.value = 0.5f;
        sm.gammaToggle.value = 0.8f;
        sm.invertToggle.isOn = true;
        sm.dofToggle.isOn = false;
        menu.SaveSettings();
        Engine.Run(0.3f);
        Assert.Equal((2560, 1440, true), Display());
        Assert.False(cam.GetComponent<DepthOfField>().enabled);

        Restart("Main");
        var (gsm, player, fps) = GameScene();
        Engine.Run(0.3f);

        vp_FPInput input = player.GetComponent<vp_FPInput>();
        Assert.Equal(5f, input.MouseLookSensitivity.y, 4);
        Assert.True(input.MouseLookInvert);
        Assert.False(gsm.subtitleCanvas.activeSelf);
        Assert.Equal(0.8f, gsm.be.brightness, 4);
        Assert.Equal((2560, 1440, true), Display());
        Assert.False(fps.GetComponent<DepthOfField>().enabled);
        Assert.True(gsm.invertToggle.isOn);
        NoErrors();
    }

    [Fact]
    public void M3_I2TheGameSceneOnTheFirstRunSetsTheDefaultsAndResumes()
    {
        Restart("Main");
        // Main is started without the menu and with a non-default display. The expected 1920 x
        // 1080 full screen and sensitivity of 3 then come from the defaults the game scene writes,
        // with DESCENT_SUBTITLE 0.
        Screen.SetResolution(800, 600, false);
        var (gsm, player, fps) = GameScene();
        Engine.Run(0.3f);

        Assert.Equal((1920, 1080, true), Display());
        Assert.Equal((0, 2, 0), (QualitySettings.masterTextureLimit, QualitySettings.antiAliasing, QualitySettings.vSyncCount));
        Assert.Equal(3f, player.GetComponent<vp_FPInput>().MouseLookSensitivity.x);
        Assert.False(gsm.subtitleCanvas.activeSelf);
        Assert.True(fps.GetComponent<Antialiasing>().enabled);
        Assert.Equal((1, 0), (PlayerPrefs.GetInt("DESCENT_HAS_SETTINGS"), PlayerPrefs.GetInt("DESCENT_SUBTITLE")));
        Assert.True(gsm.pauseManager.moving && player.GetComponent<vp_FPInput>().enabled);
        NoErrors();
    }
}
