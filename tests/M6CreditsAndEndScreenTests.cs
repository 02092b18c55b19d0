// M6: the credits (a panel every 3 s, then "Website" or "Menu"), StopGame leaving the last scenes,
// and the end screen (ShowGreenlight) reached from EndBarrel or DelayTimer, where Cancel quits.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class M6CreditsAndEndScreenTests : World
{
    public M6CreditsAndEndScreenTests() : base("End Credits") { }

    /// <summary>
    /// Order matters: Watch records panels in the order they appear and the tests compare that list
    /// to this array, and Credits wires index 0 to 9 onto the controller fields in the same order.
    /// </summary>
    static readonly string[] panelNames = { "Initiate", "Section 0", "Section 1", "Section 2", "Section 3", "Section 4", "Section 5", "Unity", "Company", "Thanks" };

    /// <summary>
    /// Read once per frame by Watch; a change in this name is what ends a credits run.
    /// </summary>
    static string Active => SceneManager.GetActiveScene().name;

    static FadeInOut FadePanel()
    {
        // The Image goes on before FadeInOut, so the image is already there when the fader
        // attaches; the Website test later reads the fader's blackImage alpha.
        GameObject panel = Obj("Fade Panel");
        panel.AddComponent<Image>();
        return panel.AddComponent<FadeInOut>();
    }

    /// <summary>The credits canvas: one panel a part, the fade panel and the music, set on either controller.</summary>
    static AudioSource Credits(dynamic controller)
    {
        // Built in panelNames order, so p[i] lines up with the field set from it below.
        GameObject[] p = panelNames.Select(n => Obj(n)).ToArray();
        // The controller is dynamic so one helper serves both CreditsController and
        // I2CreditsController, which use the same field names; a name missing on either would
        // throw only at run time.
        controller.initiate = p[0]; controller.section0 = p[1]; controller.section1 = p[2]; controller.section2 = p[3];
        controller.section3 = p[4]; controller.section4 = p[5]; controller.section5 = p[6];
        controller.sectionUnity = p[7]; controller.sectionCompany = p[8]; controller.sectionThanks = p[9];
        controller.fader = FadePanel();
        // The music is returned so a test can check that its volume has dropped below full by the
        // time the scene changes.
        AudioSource music = Source(Obj("Credits Music"), Clip("credits", 60));
        controller.music = music;
        return music;
    }

    /// <summary>Runs until the scene changes; answers the panels in the order shown, with the time the second one came.</summary>
    static (List<string> shown, float secondAt) Watch()
    {
        var shown = new List<string>();
        float secondAt = 0;
        string scene = Active;
        // The loop ends on the first scene change, or after 60 s of game time so a controller that
        // never leaves cannot hang the test.
        while (Active == scene && Time.time < 60)
        {
            Engine.Frame();
            // GameObject.Find returns only active objects, so this is the panel now showing; if
            // two were active, the one earlier in panelNames wins.
            GameObject on = panelNames.Select(n => GameObject.Find(n)).FirstOrDefault(g => g != null);
            // A panel stays on for many frames but is recorded once; only a change to a different
            // name adds an entry.
            if (on != null && (shown.Count == 0 || shown[shown.Count - 1] != on.name))
            {
                shown.Add(on.name);
                // Time of the first panel change, for example 3.4 if Initiate showed from the
                // start and Section 0 came 3.4 s in.
                if (shown.Count == 2) secondAt = Time.time;
            }
        }
        return (shown, secondAt);
    }

    [Fact]
    public void M6_EndCreditsShowEveryPanelInTurnThenTheWebsite()
    {
        CreditsController credits = Add<CreditsController>("Credits Controller");
        AudioSource music = Credits(credits);

        var (shown, secondAt) = Watch();

        // Sequence equality: all ten panels, in order, each once.
        Assert.Equal(panelNames, shown);
        // The first change must fall between 3.3 and 3.5 s of game time.
        Assert.InRange(secondAt, 3.3f, 3.5f);
        Assert.Equal("Website", Active);
        Assert.True(music.volume < 1f);
        NoErrors();
    }

    [Fact]
    public void M6_CreditsFromTheMenuSkipTheFourthSectionAndReturnToTheMenu()
    {
        // Started from the Credits scene, the same controller is expected to drop Section 4 and
        // end in Menu rather than Website.
        Enter("Credits");
        Credits(Add<CreditsController>("Credits Controller"));

        var (shown, _) = Watch();

        // Where keeps the order, so the expected list is the other nine names in their usual
        // order.
        Assert.Equal(panelNames.Where(n => n != "Section 4"), shown);
        Assert.Equal("Menu", Active);
        NoErrors();
    }

    [Fact]
    public void M6_I2CreditsShowEveryPanelInTurnThenTheWebsite()
    {
        // Also started from Credits, the I2 controller still shows all ten panels and goes to
        // Website, unlike the base controller in the test above.
        Enter("Credits");
        AudioSource music = Credits(Add<I2CreditsController>("Credits Controller"));

        var (shown, _) = Watch();

        Assert.Equal(panelNames, shown);
        Assert.Equal("Website", Active);
        Assert.True(music.volume < 1f);
        NoErrors();
    }

    [Fact]
    public void M6_StopGameOnCancelFadesTheWebsiteSoundsAndLoadsTheReview()
    {
        Enter("Website");
        AudioSource talk = Source(Obj("Talk"), Clip("talk", 60));
        AudioSource siren = Source(Obj("Siren"), Clip("siren", 60));
        FadeInOut fader = FadePanel();
        Add<StopGame>("Stop Game");
        // StopGame runs for a second before any input.
        Engine.Run(1f);

        Engine.Press("Cancel");
        Engine.Run(1f);
        // One second after Cancel, both looping sounds are below full volume and the fade panel
        // has started to darken.
        Assert.True(talk.volume < 1f && siren.volume < 1f);
        Assert.True(fader.blackImage.color.a > 0f);
        // The Review scene must load within a further 1.1 s.
        Assert.True(Engine.RunUntil(() => Active == "Review", 1.1f));
        NoErrors();
    }

    [Fact]
    public void M6_I2StopGameLeavesForTheMainMenuAfterItsTime()
    {
        FadePanel();
        Add<I2StopGame>("Stop Game");
        // The cursor is hidden first, so the later assertion shows that I2StopGame turns it back
        // on.
        Cursor.visible = false;

        // No input is given: after 36 s the scene is still End Credits, and the change to Main
        // Menu must follow within 1.1 s.
        Engine.Run(36f);
        Assert.Equal("End Credits", Active);
        Assert.True(Engine.RunUntil(() => Active == "Main Menu", 1.1f));
        Assert.True(Cursor.visible);
        NoErrors();
    }

    /// <summary>The end screen's camera, off until shown, with the pause menu and the player it removes.</summary>
    static T Greenlight<T>() where T : MonoBehaviour
    {
        // The player and PauseMenuManager are created so AssertShownAndCancelQuits can check that
        // showing the end screen removes them.
        Player(Vector3.zero);
        Obj("PauseMenuManager");
        GameObject cam = Obj("Camera Greenlight");
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioListener>();
        // The end theme sits on the camera object, so the later GetComponent<AudioSource> on the
        // camera finds it.
        Source(cam, Clip("end theme", 60));
        T show = cam.AddComponent<T>();
        ((dynamic)show).canvas = Obj("Greenlight Canvas");
        return show;
    }

    static void AssertShownAndCancelQuits(GameObject cam, GameObject canvas)
    {
        Assert.True(cam.GetComponent<Camera>().enabled);
        Assert.True(cam.GetComponent<AudioListener>().enabled);
        Assert.True(cam.GetComponent<AudioSource>().isPlaying);
        Assert.True(canvas.activeSelf);
        Assert.Null(GameObject.Find("Player"));
        Assert.Null(GameObject.Find("PauseMenuManager"));
        // Checked false first, so the quit request is shown to come from the Cancel press, one
        // frame later.
        Assert.False(Engine.quitRequested);
        Engine.Press("Cancel");
        Engine.Frame();
        Assert.True(Engine.quitRequested);
    }

    static void BarrelExplodesThenShowsTheEndScreen(dynamic barrel)
    {
        ShowGreenlight show = Greenlight<ShowGreenlight>();
        barrel.explosion = Obj("Explosion");
        // Deck and node have different x values (0 and 5), so sorting the clones by x below gives
        // a fixed order to compare.
        barrel.explosionDeck = Obj("Deck", new Vector3(0, 0, 10));
        barrel.explosionNode = Obj("Node", new Vector3(5, 0, 10));
        AudioSource boom = barrel.explosionSound = Source(Obj("Explosion Sound"), Clip("boom", 3));
        // After one frame the screen must still be hidden: camera disabled, canvas inactive.
        Engine.Frame();
        Assert.False(show.GetComponent<Camera>().enabled);
        Assert.False(show.canvas.activeSelf);

        Engine.Run(9.1f);
        Assert.True(boom.isPlaying);
        // Instantiate names copies "Explosion(Clone)", so these are the spawned explosions;
        // exactly two are expected, at the deck and the node.
        Vector3[] at = Object.FindObjectsOfType<Transform>().Where(t => t.name == "Explosion(Clone)").Select(t => t.position).ToArray();
        Assert.Equal(new[] { new Vector3(0, 0, 10), new Vector3(5, 0, 10) }, at.OrderBy(p => p.x));
        // At 9.1 s the boom has played but the end screen is not yet due; it must be showing after
        // another 1.1 s.
        Assert.False(show.shouldShow);

        Engine.Run(1.1f);
        AssertShownAndCancelQuits(show.gameObject, show.canvas);
        NoErrors();
    }

    [Fact]
    public void M6_EndBarrelExplodesThenShowsTheEndScreenWhereCancelQuits()
    {
        BarrelExplodesThenShowsTheEndScreen(Add<EndBarrel>("End Barrel"));
    }

    [Fact]
    public void M6_I2EndBarrelExplodesThenShowsTheEndScreenWhereCancelQuits()
    {
        BarrelExplodesThenShowsTheEndScreen(Add<I2EndBarrel>("End Barrel"));
    }

    static void DelayTimerStartsTheDemoFadeToTheEndScreen(dynamic timer)
    {
        ShowGreenlight show = Greenlight<ShowGreenlight>();
        FadeInOut fader = FadePanel();
        AudioSource siren = Source(Obj("Siren"), Clip("siren", 30));
        AudioSource boom = Source(Obj("Explosion Sound"), Clip("boom", 3));
        // Setting timerStarted starts the countdown; nothing else triggers it here.
        timer.timerStarted = true;

        Engine.Run(4.1f);
        Assert.True(fader.demoFade);
        // Exact float equality: fadeAmount must be set to 0.1f itself.
        Assert.Equal(0.1f, fader.fadeAmount);
        Assert.True(siren.isPlaying);
        // At 4.1 s the siren plays but the explosion has not yet come.
        Assert.False(boom.isPlaying);

        // shouldShow must turn true within a further 3.1 s, and the boom starts on the next frame.
        Assert.True(Engine.RunUntil(() => show.shouldShow, 3.1f));
        Engine.Frame();
        Assert.True(boom.isPlaying);
        Engine.Run(1f);
        Assert.Single(boom.played);     // started once, not again each step
        AssertShownAndCancelQuits(show.gameObject, show.canvas);
        NoErrors();
    }

    [Fact]
    public void M6_DelayTimerStartsTheDemoFadeToTheEndScreen()
    {
        DelayTimerStartsTheDemoFadeToTheEndScreen(Add<DelayTimer>("Delay Timer"));
    }

    [Fact]
    public void M6_I2DelayTimerStartsTheDemoFadeToTheEndScreen()
    {
        DelayTimerStartsTheDemoFadeToTheEndScreen(Add<I2DelayTimer>("Delay Timer"));
    }

    [Fact]
    public void M6_I2ShowGreenlightSetToShowInTheSceneShowsAtOnceAndCancelQuits()
    {
        I2ShowGreenlight show = Greenlight<I2ShowGreenlight>();
        // With shouldShow already true and no barrel or timer, the I2 screen must show within one
        // frame.
        show.shouldShow = true;
        Engine.Frame();

        AssertShownAndCancelQuits(show.gameObject, show.canvas);
        NoErrors();
    }
}
