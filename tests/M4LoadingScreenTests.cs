// M4: the loading screens. A new game goes to the intro scene, a saved game to the game scene, both
// loaded asynchronously and activated once the load stands at 0.9; LoadCredits preloads the credits.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Drives the loading-screen controllers of both game variants through the simulated Engine and
/// checks which scene becomes active and what PlayerPrefs hold afterwards. Each test seeds
/// PlayerPrefs, builds a controller with Bar or I2Bar, which attach a fade panel and a 0–100
/// progress slider, then advances time. RunUntil is always wrapped in Assert.True, so its time
/// limit is itself a timing check on when the switch happens. A new game ends in the intro scene of
/// its variant, and a saved game ends in the game scene.
/// </summary>
public class M4LoadingScreenTests : MenuWorld
{
    /// <summary>
    /// The tests expect to start in this scene, and the first test asserts it is still active
    /// before the switch.
    /// </summary>
    public M4LoadingScreenTests() : base("Loading Screen") { }

    /// <summary>
    /// Read fresh on every call, so RunUntil predicates see a scene switch in the frame it happens.
    /// </summary>
    static string Active => SceneManager.GetActiveScene().name;

    /// <summary>
    /// The Image goes on before the fade component, so one is already on the object when T is
    /// added.
    /// </summary>
    static T Fade<T>() where T : Component
    {
        GameObject panel = Obj("Fade Panel");
        panel.AddComponent<Image>();
        return panel.AddComponent<T>();
    }

    static LoadingBarController Bar()
    {
        LoadingBarController bar = Add<LoadingBarController>("Loading Bar");
        bar.fio = Fade<FadeInOut>();
        bar.progressBar = Add<Slider>("Progress");
        // A maxValue of 100 is why a finished load is asserted as a value of 100f.
        bar.progressBar.maxValue = 100;
        // The label is found by name in the first test, which checks the wait message written into
        // it.
        Label("Information Text");
        return bar;
    }

    static I2LoadingBarController I2Bar(bool companyMusic = true)
    {
        // Music is started only when asked for, so one test can see it stopped and another runs
        // with no such object at all; the 60 s clip outlasts the test.
        if (companyMusic) Source(Obj("Company Text Music"), Clip("theme", 60)).Play();
        I2LoadingBarController bar = Add<I2LoadingBarController>("Loading Bar");
        bar.fio = Fade<I2FadeInOut>();
        bar.progressBar = Add<Slider>("Progress");
        bar.progressBar.maxValue = 100;
        return bar;
    }

    [Fact]
    public void M4_NewGameKeepsTheSettingsAndActivatesTheIntroCutsceneAfterTheWait()
    {
        // No hospital-cutscene flag is set, so this counts as a new game even though a saved game
        // is flagged; afterwards that flag is expected cleared to 0 and the cutscene flag set to
        // 1.
        PlayerPrefs.SetInt("INITIATE_RESOLUTION", 3);
        PlayerPrefs.SetInt("INITIATE_INVERT", 1);
        PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);
        LoadingBarController bar = Bar();
        Text info = GameObject.Find("Information Text").GetComponent<Text>();

        // Still in the loading screen at 3.9 s and switched within one more second, so activation
        // lands between 3.9 and 4.9 s.
        Engine.Run(3.9f);
        Assert.Equal("Loading Screen", Active);
        Assert.True(Engine.RunUntil(() => Active == "Intro Cutscene", 1f));

        Assert.Equal("Changing Level - Please Wait", info.text);
        Assert.Equal(100f, bar.progressBar.value);
        // A nonzero alpha shows the fade-out has started by the time of the switch.
        Assert.True(bar.fio.blackImage.color.a > 0f);
        Assert.Equal(3, PlayerPrefs.GetInt("INITIATE_RESOLUTION"));
        Assert.Equal(1, PlayerPrefs.GetInt("INITIATE_INVERT"));
        Assert.Equal(0, PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME"));
        Assert.Equal(1, PlayerPrefs.GetInt("INITAITE_HAS_PLAYED_HOSPITAL_CUTSCENE"));
        NoErrors();
    }

    [Fact]
    public void M4_NewGameKeepsTheSavedSettingsIntoTheGameScene()
    {
        // Each key gets the INITIATE_ prefix, e.g. ("RESOLUTION", 5) becomes INITIATE_RESOLUTION =
        // 5.
        foreach (var (key, value) in new[] { ("HAS_SETTINGS", 1), ("RESOLUTION", 5), ("INVERT", 1) })
            PlayerPrefs.SetInt("INITIATE_" + key, value);
        PlayerPrefs.SetFloat("INITIATE_MOUSE_SENSITIVITY_DETAIL", 0.8f);
        Bar();
        Assert.True(Engine.RunUntil(() => Active == "Intro Cutscene", 5f));

        // Entering House with a player and a settings panel shows whether the seeded settings
        // reach the game scene.
        Enter("House");
        GameObject player = Player(Vector3.zero);
        GameObject fps = player.transform.Find("FPSCamera").gameObject;
        fps.AddComponent<UnityStandardAssets.ImageEffects.Antialiasing>();
        fps.AddComponent<UnityStandardAssets.ImageEffects.DepthOfField>();
        Settings<SettingsManager>(Obj("Pause Settings Panel")).player = player;
        Engine.Run(0.3f);

        vp_FPInput input = player.GetComponent<vp_FPInput>();
        Assert.True(input.MouseLookInvert);
        // The stored 0.8 is expected to arrive as 8 on the look input, compared to four decimals.
        Assert.Equal(8f, input.MouseLookSensitivity.x, 4);
        // Resolution index 5 is expected to give 1280 by 1024.
        Assert.Equal((1280, 1024), (Screen.width, Screen.height));
        NoErrors();
    }

    [Fact]
    public void M4_SavedGameLoadsTheHouseAndKeepsTheSave()
    {
        // With the cutscene already played, a saved game goes straight to House, and unlike the
        // new-game path the saved flag stays 1.
        PlayerPrefs.SetInt("INITAITE_HAS_PLAYED_HOSPITAL_CUTSCENE", 1);
        PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);
        Bar();

        Assert.True(Engine.RunUntil(() => Active == "House", 5f));
        Assert.Equal(1, PlayerPrefs.GetInt("INITIATE_HAS_SAVED_GAME"));
        NoErrors();
    }

    [Fact]
    public void M4_I2NewGameLoadsTheIntroStopsTheCompanyMusicAndMarksTheSave()
    {
        I2LoadingBarController bar = I2Bar();
        AudioSource music = GameObject.Find("Company Text Music").GetComponent<AudioSource>();

        Assert.True(Engine.RunUntil(() => Active == "Intro", 1f));
        // By the time Intro is active the company music must have stopped.
        Assert.False(music.isPlaying);
        Assert.Equal(100f, bar.progressBar.value);
        Assert.Equal(1, PlayerPrefs.GetInt("DESCENT_HAS_SAVED_GAME"));
        // A new game writes the saved flag and creates the section key; only the key's presence is
        // checked.
        Assert.True(PlayerPrefs.HasKey("DESCENT_SECTION_NUMBER"));
        NoErrors();
    }

    [Fact]
    public void M4_I2NewGameAfterTheCompanyMusicIsGoneStillActivatesTheIntro()
    {
        // Without the music object the controller must still reach Intro within a second.
        I2Bar(companyMusic: false);

        Assert.True(Engine.RunUntil(() => Active == "Intro", 1f));
        NoErrors();
    }

    [Fact]
    public void M4_I2SavedGameLoadsMain()
    {
        PlayerPrefs.SetInt("DESCENT_HAS_SAVED_GAME", 1);
        // Section 12 must survive the load into Main unchanged.
        PlayerPrefs.SetInt("DESCENT_SECTION_NUMBER", 12);
        PlayerPrefs.SetInt("INITIATE_PLAYED_INTRO_CUTSCENE", 1);
        I2Bar(companyMusic: false);

        Assert.True(Engine.RunUntil(() => Active == "Main", 1f));
        Assert.Equal(12, PlayerPrefs.GetInt("DESCENT_SECTION_NUMBER"));
        NoErrors();
    }

    [Fact]
    public void M4_LoadCreditsSwitchesOnlyOnceTheCreditsAreReady()
    {
        LoadCredits credits = Add<LoadCredits>("Load Credits");
        Engine.Frame();

        credits.Begin();
        // Called right after Begin, before the preload is done, so it only logs the message and
        // the scene stays.
        credits.ChangeScene();
        Engine.Frame();
        Assert.Contains("LOAD CREDITS NOT FINISHED", Engine.log);
        Assert.True(Engine.RunUntil(() => credits.isReady, 1f));
        // A further second after isReady the scene still has not changed on its own; only a second
        // ChangeScene switches it.
        Engine.Run(1f);
        Assert.Equal("Loading Screen", Active);

        credits.ChangeScene();
        // Once ready, the switch is expected within 0.1 s.
        Assert.True(Engine.RunUntil(() => Active == "Credits", 0.1f));
        NoErrors();
    }
}
