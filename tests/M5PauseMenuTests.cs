// M5: the pause menu. Cancel freezes the game and shows the panel (base: PauseMenuManager itself;
// I2: Globals.Update routes Cancel to I2PauseMenuManager), resume, settings, exit and load, and
// PauseMovementAtStart holding the menu back for the first second of a new game.
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Exercises the pause menus of both variants by building a small game scene, pressing Cancel
/// through the simulated Engine and stepping time. BaseScene wires PauseMenuManager to sway
/// scripts, sounds, camera filters and three panels. I2Scene links Globals, its NoteReader and
/// I2PauseMenuManager to each other, to the player's components and to a control pad. Tests then
/// check pause flags, enabled states and panel visibility after fixed waits, and for exit and load
/// which scene becomes active within a time limit. The last two tests cover the start-of-game hold
/// that keeps the menus disabled at first.
/// </summary>
public class M5PauseMenuTests : World
{
    static string Active => SceneManager.GetActiveScene().name;

    /// <summary>
    /// A panel is a bare named object, so its visibility is just activeSelf.
    /// </summary>
    static GameObject Panel(string name) { return Obj(name); }

    /// <summary>
    /// The Image is added before the fade component; FadeInOut serves the base variant, I2FadeInOut
    /// the I2 variant.
    /// </summary>
    static void FadePanel<T>() where T : Component
    {
        GameObject panel = Obj("Fade Panel");
        panel.AddComponent<Image>();
        panel.AddComponent<T>();
    }

    /// <summary>The game scene of the base variant. The managers the pause menu asks about are
    /// other jobs' subjects; they sit disabled here, so only their flags take part.</summary>
    static PauseMenuManager BaseScene()
    {
        // The tests read playerController, playerInput, playerCrossHair, gv, ic and pc from the
        // manager without assigning them here, so these come from the player and the objects
        // created below.
        Player(Vector3.zero);
        Obj("Pickup Canvas");
        Add<InventoryController>("InventoryController").enabled = false;
        Add<SaveMenuManager>("SaveMenuManager").enabled = false;
        Add<ExamineController>("ExamineController").enabled = false;
        Add<NoteController>("NoteController").enabled = false;
        Add<GlobalVariables>("GlobalVariables");
        FadePanel<FadeInOut>();
        PauseMenuManager pmm = Add<PauseMenuManager>("PauseMenuManager");
        pmm.flashlightSway = Add<WeaponSwayScript>("PlayerFlashLight");
        pmm.uvLightSway = Add<WeaponSwayScript>("UVLight");
        pmm.clickSound = Source(Obj("Click"), Clip("click", 0.2f));
        pmm.staticSound = Source(Obj("Static"), Clip("static", 0.5f));
        // Both filters sit on the main camera; glitch is expected on right after Cancel and off
        // again once the panel shows.
        pmm.glitch = Camera.main.gameObject.AddComponent<CameraFilterPack_FX_Glitch1>();
        pmm.vhs = Camera.main.gameObject.AddComponent<CameraFilterPack_Real_VHS>();
        pmm.pauseMenuPanel = Panel("Pause Menu");
        pmm.settingsMenuPanel = Panel("Settings Menu");
        pmm.confirmationMenuPanel = Panel("Confirmation Menu");
        return pmm;
    }

    /// <summary>The game scene of the I2 variant: Globals with its note reader and pause menu.</summary>
    static I2PauseMenuManager I2Scene()
    {
        GameObject player = Player(Vector3.zero);
        FadePanel<I2FadeInOut>();
        Globals globals = Add<Globals>("Globals");
        // One camera fills all three camera roles.
        globals.playerCamera = globals.endCamera = globals.startCamera = Camera.main;
        globals.nr = Add<NoteReader>("NoteReader");
        // An empty note list leaves the reader nothing to show.
        globals.nr.notes = new GameObject[0];
        globals.nr.backgroundImage = Obj("Note Background");
        I2PauseMenuManager pmm = Add<I2PauseMenuManager>("PauseMenuManager");
        // The link runs both ways: Globals passes Cancel to this manager, and the manager reads
        // back through globals.
        globals.pauseMenu = pmm;
        pmm.globals = globals;
        pmm.playerController = player.GetComponent<vp_FPController>();
        pmm.playerInput = player.GetComponent<vp_FPInput>();
        pmm.playerCrossHair = player.GetComponent<vp_SimpleCrosshair>();
        pmm.sm = Add<GameSettingsManager>("Settings Manager");
        pmm.clickSound = Source(Obj("Click"), Clip("click", 0.2f));
        pmm.pauseMenuPanel = Panel("Pause Menu");
        pmm.settingsMenuPanel = Panel("Settings Menu");
        pmm.confirmationMenuPanel = Panel("Confirmation Menu");
        pmm.cpm = Add<ControlPadMainGame>("Control Pad");
        // These are the buttons the control pad selects for the main, settings and load menus; the
        // I2 pause test expects Resume after vertical input.
        pmm.cpm.firstSelectedMain = Add<Button>("Resume Button");
        pmm.cpm.firstSelectedSettings = Add<Button>("Resolution Button");
        pmm.cpm.firstSelectedLoad = Add<Button>("Yes Button");
        return pmm;
    }

    /// <summary>
    /// Pressing and then running one frame lets the press be handled before any assertion.
    /// </summary>
    static void Cancel() { Engine.Press("Cancel"); Engine.Frame(); }

    [Fact]
    public void M5_CancelFreezesThePlayerAndShowsThePauseMenuThenCancelResumes()
    {
        PauseMenuManager pmm = BaseScene();
        // The 1.1 s wait clears the start-of-game hold, and the panel is still hidden.
        Engine.Run(1.1f);
        Assert.False(pmm.pauseMenuPanel.activeSelf);

        Cancel();
        Assert.True(pmm.gv.isPaused);
        Assert.True(pmm.playerController.IsState("Freeze"));
        Assert.False(pmm.playerInput.enabled);
        Assert.True(pmm.playerCrossHair.Hide);
        Assert.False(pmm.flashlightSway.enabled);
        Assert.False(pmm.pc.activeSelf);
        Assert.True(pmm.glitch.enabled);
        // The panel shows only after the 0.3 s delay, by which time the glitch has switched off
        // again.
        Engine.Run(0.3f);
        Assert.True(pmm.pauseMenuPanel.activeSelf);
        Assert.False(pmm.glitch.enabled);

        // Resuming comes a second later and must undo each freeze step, including the pickup
        // canvas.
        Engine.Run(1f);
        Cancel();
        Engine.Run(0.3f);
        Assert.False(pmm.gv.isPaused);
        Assert.False(pmm.playerController.IsState("Freeze"));
        Assert.True(pmm.playerInput.enabled);
        Assert.True(pmm.pc.activeSelf);
        Assert.False(pmm.pauseMenuPanel.activeSelf);
        NoErrors();
    }

    [Fact]
    public void M5_CancelDoesNotPauseWhileTheInventoryIsOpen()
    {
        PauseMenuManager pmm = BaseScene();
        Engine.Run(1.1f);
        // The flag is set directly on the disabled inventory controller; with it open, Cancel must
        // change nothing.
        pmm.ic.isOpen = true;

        Cancel();
        Engine.Run(0.3f);

        Assert.False(pmm.gv.isPaused);
        Assert.False(pmm.pauseMenuPanel.activeSelf);
        Assert.True(pmm.playerInput.enabled);
    }

    [Fact]
    public void M5_ExitGameFadesOutTheSoundAndLoadsTheMainMenu()
    {
        PauseMenuManager pmm = BaseScene();
        AudioSource music = Source(Obj("Music"), Clip("music", 60));
        Engine.Run(1.1f);
        Cancel();
        Engine.Run(0.3f);

        pmm.ExitGame();
        Engine.Run(0.1f);
        Assert.False(pmm.pauseMenuPanel.activeSelf);
        Assert.True(GameObject.Find("Fade Panel").GetComponent<Image>().color.a > 0f);
        // Within 0.1 s of ExitGame the 60 s music has dropped below half volume, and the main menu
        // follows within 1.6 s.
        Assert.True(music.volume < 0.5f);
        Assert.True(Engine.RunUntil(() => Active == "Main Menu", 1.6f));
        NoErrors();
    }

    [Fact]
    public void M5_LoadGameGoesToTheLoadingScreen()
    {
        PauseMenuManager pmm = BaseScene();
        Engine.Run(1.1f);
        Cancel();

        // LoadGame is called right after Cancel, without waiting for the panel to appear.
        pmm.LoadGame();
        Assert.True(Engine.RunUntil(() => Active == "Loading Screen", 1.7f));
        NoErrors();
    }

    [Fact]
    public void M5_I2CancelThroughGlobalsPausesSettingsAndFire2GoBackAndCancelResumes()
    {
        I2PauseMenuManager pmm = I2Scene();
        // The I2 variant needs no 1.1 s wait; one frame is enough before Cancel.
        Engine.Frame();

        Cancel();
        Assert.True(pmm.isPaused);
        Assert.False(pmm.playerInput.enabled);
        Assert.True(pmm.playerCrossHair.Hide);
        // Pausing also unlocks the cursor.
        Assert.False(vp_Utility.LockCursor);
        Engine.Run(0.3f);
        Assert.True(pmm.pauseMenuPanel.activeSelf);
        Assert.True(pmm.cpm.inMainMenu);
        // The vertical axis is held for one frame only, after which the selection must be the
        // Resume button.
        Engine.SetAxis("Vertical", 1);
        Engine.Frame();
        Engine.SetAxis("Vertical", 0);
        Assert.Same(pmm.cpm.firstSelectedMain.gameObject, pmm.cpm.eventSystem.currentSelectedGameObject);

        pmm.ShowSettings();
        Engine.Run(0.3f);
        Assert.True(pmm.settingsMenuPanel.activeSelf);
        Assert.False(pmm.pauseMenuPanel.activeSelf);
        // Fire2 on the settings panel goes back to the pause panel.
        Engine.Press("Fire2");
        Engine.Run(0.3f);
        Assert.True(pmm.pauseMenuPanel.activeSelf);
        Assert.False(pmm.settingsMenuPanel.activeSelf);

        Cancel();
        Engine.Run(0.3f);
        Assert.False(pmm.isPaused);
        Assert.True(pmm.playerInput.enabled);
        Assert.False(pmm.playerCrossHair.Hide);
        Assert.False(pmm.pauseMenuPanel.activeSelf);
        NoErrors();
    }

    [Fact]
    public void M5_I2ExitGameLoadsTheMenu()
    {
        I2PauseMenuManager pmm = I2Scene();
        Engine.Frame();
        Cancel();

        pmm.ExitGame();
        // ExitGame sets the fade's fadeOut at once, before any time passes.
        Assert.True(GameObject.Find("Fade Panel").GetComponent<I2FadeInOut>().fadeOut);
        Assert.True(Engine.RunUntil(() => Active == "Menu", 1.6f));
        NoErrors();
    }

    [Fact]
    public void M5_I2LoadGameGoesToTheLoadingScene()
    {
        I2PauseMenuManager pmm = I2Scene();
        Engine.Frame();
        Cancel();

        pmm.LoadGame();
        Assert.True(Engine.RunUntil(() => Active == "Loading", 1.7f));
        NoErrors();
    }

    [Fact]
    public void M5_PauseMovementAtStartHoldsTheMenusBackForASecondOfANewGame()
    {
        PauseMenuManager pmm = BaseScene();
        PauseMovementAtStart hold = Add<PauseMovementAtStart>("Pause Movement");
        // At 0.5 s both the manager and the inventory controller are still disabled.
        Engine.Run(0.5f);
        Assert.False(pmm.enabled);
        Assert.False(pmm.ic.enabled);

        Engine.Run(0.6f);
        Assert.True(pmm.enabled);
        Assert.True(pmm.ic.enabled);
        // By 1.1 s both are enabled again, and the hold has removed itself; Unity's == null is
        // true for a destroyed component.
        Assert.True(hold == null);
    }

    [Fact]
    public void M5_I2PauseMovementAtStartLeavesTheMenusAloneOnceTheIntroIsPlayed()
    {
        // With the intro already played, the I2 hold must leave the pause menu enabled.
        PlayerPrefs.SetInt("INITIATE_PLAYED_INTRO_CUTSCENE", 1);
        I2PauseMenuManager pmm = I2Scene();
        I2InventoryController ic = Add<I2InventoryController>("InventoryController");
        ic.enabled = false;
        I2PauseMovementAtStart hold = Add<I2PauseMovementAtStart>("Pause Movement");
        Engine.Frame();

        Assert.True(hold == null);
        Assert.True(pmm.enabled);
        // The destroyed hold's C# fields are still readable, and ic shows it had found the
        // inventory controller.
        Assert.Same(ic, hold.ic);
    }
}
