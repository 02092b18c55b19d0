// M1: the boot scenes: the opening cutscene, the company logo with its music, the intro skip, the
// level changers, the prefs clearing and the loading dots.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class M1BootTests : World
{
    /// <summary>
    /// This is the name of the active scene, polled by RunUntil to see when a load has happened.
    /// </summary>
    static string Active => SceneManager.GetActiveScene().name;

    /// <summary>Loads the scene as the previous one would; the objects made next belong to it.</summary>

    /// <summary>Builds a scene's objects when it is loaded, as the scene file would hold them.</summary>
    static void OnLoad(string scene, Action build) { SceneManager.sceneLoaded += (s, m) => { if (s.name == scene) build(); }; }

    static T FadePanel<T>() where T : Component
    {
        // The Image is added first so it already exists when T is added. It starts as fully
        // transparent black.
        GameObject panel = Obj("Fade Panel");
        panel.AddComponent<Image>().color = new Color(0, 0, 0, 0);
        return panel.AddComponent<T>();
    }

    [Fact]
    public void M1_PlayCutscenePlaysTheMovieAndLoadsTheMainMenuAfterTheFade()
    {
        FadeInOut fader = FadePanel<FadeInOut>();
        var movie = new MovieTexture();
        var cutscene = Add<MeshRenderer>("Movie Screen").gameObject.AddComponent<PlayCutscene>();
        cutscene.fader = fader;
        cutscene.movTexture = movie;
        // After one frame the movie is expected on the renderer's material and playing.
        Engine.Frame();
        Assert.Same(movie, cutscene.GetComponent<Renderer>().material.mainTexture);
        Assert.True(movie.isPlaying);

        // changeScene must turn true within 7.2 s, with the fade at 0.6 at that moment. The Main
        // Menu must then load within 1.7 s more, yet not before 8.4 s of game time.
        Assert.True(Engine.RunUntil(() => cutscene.changeScene, 7.2f));
        Assert.Equal(0.6f, fader.fadeAmount);
        Assert.True(Engine.RunUntil(() => Active == "Main Menu", 1.7f));
        Assert.True(Time.time > 8.4f);
        NoErrors();
    }

    [Fact]
    public void M1_PlayCutsceneInDevelopmentGoesToTheCompanyScene()
    {
        // In the Development scene the same cutscene, with no renderer or movie set, leads to
        // Company instead.
        Enter("Development");
        PlayCutscene cutscene = Add<PlayCutscene>("Movie Screen");
        cutscene.fader = FadePanel<FadeInOut>();

        Assert.True(Engine.RunUntil(() => Active == "Company", 9f));
        NoErrors();
    }

    [Fact]
    public void M1_I2BootGoesThroughTheCompanySceneToTheMenuAndTheMusicFadesOutInMain()
    {
        I2PlayCutscene cutscene = Add<I2PlayCutscene>("Movie Screen");
        cutscene.fader = FadePanel<FadeInOut>();
        // earlyAccess is set, so the route checked here is Company and then Menu.
        cutscene.earlyAccess = true;
        I2FadeInOut logoFade = null;
        AudioSource music = null;
        float alphaAtMenu = -1;
        // The Company scene's objects are made when it loads: the logo fade, a timer that loads
        // Menu, and its playing music.
        OnLoad("Company", () =>
        {
            logoFade = FadePanel<I2FadeInOut>();
            FadeInOutTimer timer = Add<FadeInOutTimer>("Fade Timer");
            timer.fio = logoFade;
            timer.levelToLoadName = "Menu";
            music = Source(Obj("Company Text Music"), Clip("theme", 60));
            music.gameObject.AddComponent<CompanyTextMusic>();
            music.Play();
        });
        // The logo's alpha is read the moment Menu loads. It must already be at least 1, so the
        // fade completes before the load.
        OnLoad("Menu", () => alphaAtMenu = logoFade.blackImage.color.a);

        Assert.True(Engine.RunUntil(() => Active == "Company", 9f));
        Assert.False(Cursor.visible);
        Assert.True(Engine.RunUntil(() => Active == "Menu", 4.5f));
        Assert.True(alphaAtMenu >= 1f);
        // The music object must outlive the Company scene and still play in Menu.
        Assert.True(music != null && music.isPlaying);

        // Only on entering Main does the music fade. After 2 s its volume is part way down, and
        // within 4 s more its object is destroyed.
        Enter("Main");
        Engine.Run(2f);
        Assert.InRange(music.volume, 0.4f, 0.9f);
        Assert.True(Engine.RunUntil(() => music == null, 4f));
        NoErrors();
    }

    [Fact]
    public void M1_SkipIntroMenuButtonHidesTheLogoFadesTheSoundAndLoadsLoading()
    {
        Enter("Intro");
        AudioSource voice = Source(Obj("Voice"), Clip("voice", 30));
        voice.Play();
        SkipIntro skip = Add<SkipIntro>("Skip Intro");
        skip.fader = FadePanel<I2FadeInOut>();
        skip.logo = Obj("Logo");
        float volumeAtLoad = -1;
        OnLoad("Loading", () => volumeAtLoad = voice.volume);
        Engine.Frame();

        // One press of Menu is expected to hide the logo and start the fade out within a frame.
        Engine.Press("Menu");
        Engine.Frame();
        Assert.False(skip.logo.activeSelf);
        Assert.True(skip.fader.fadeOut);

        Assert.True(Engine.RunUntil(() => Active == "Loading", 1.6f));
        // The voice volume is read as Loading is loaded. A value below 0.2 shows the sound faded
        // along with the picture.
        Assert.True(volumeAtLoad < 0.2f);
        NoErrors();
    }

    [Fact]
    public void M1_ChangeLevelLoadsTheLoadingScreenAndClearPreffsEmptiesThePrefs()
    {
        PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);
        Add<ClearPreffs>("Clear Prefs");
        Add<ChangeLevel>("Change Level");
        // One frame is enough to delete the saved-game key. The Loading Screen then becomes active
        // within another 0.1 s.
        Engine.Frame();

        Assert.False(PlayerPrefs.HasKey("INITIATE_HAS_SAVED_GAME"));
        Assert.True(Engine.RunUntil(() => Active == "Loading Screen", 0.1f));
        NoErrors();
    }

    [Fact]
    public void M1_I2ChangeLevelLoadsTheLoadingScreenAndI2ClearPreffsEmptiesThePrefs()
    {
        PlayerPrefs.SetInt("DESCENT_HAS_SAVED_GAME", 1);
        Add<I2ClearPreffs>("Clear Prefs");
        Add<I2ChangeLevel>("Change Level");
        Engine.Frame();

        Assert.False(PlayerPrefs.HasKey("DESCENT_HAS_SAVED_GAME"));
        Assert.True(Engine.RunUntil(() => Active == "Loading Screen", 0.1f));
        NoErrors();
    }

    [Fact]
    public void M1_DotTimerLightsOneTwoThreeDotsThenNone()
    {
        DotTimer dots = Add<DotTimer>("Dots");
        // With 0.1 s per step, the 40 frames cover more than one full cycle.
        dots.startTimer = 0.1f;
        dots.dot1 = Add<Image>("Dot 1"); dots.dot2 = Add<Image>("Dot 2"); dots.dot3 = Add<Image>("Dot 3");
        var seen = new List<string>();
        for (int i = 0; i < 40; i++)
        {
            Engine.Frame();
            // The lit dots are encoded as three characters, for example "110" for dots 1 and 2.
            string lit = (dots.dot1.enabled ? "1" : "0") + (dots.dot2.enabled ? "1" : "0") + (dots.dot3.enabled ? "1" : "0");
            // Only changes are recorded, so each run of equal states appears once in the list.
            if (seen.Count == 0 || seen[seen.Count - 1] != lit) seen.Add(lit);
        }

        // The cycle of one, two, three and then no dots must repeat, as its first six recorded
        // states show.
        Assert.Equal(new[] { "000", "100", "110", "111", "000", "100" }, seen.GetRange(0, 6));
    }
}
