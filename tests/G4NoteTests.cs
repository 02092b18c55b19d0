// G4: notes: read from the world (ReadNote, I2ReadNote with NoteController and NoteCounter), from
// the inventory's notes panel (NoteButton, I2NoteButton), kept over save and continue
// (NoteController, I2NoteController), and the section notes (PickupNote, NoteReader, Globals).
using System.Linq;
using Steamworks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Checks notes picked from the world and read in the note view, and notes opened from the
/// inventory's notes panel. It also checks notes restored after save and continue, and the section
/// notes that NoteReader brings up close and counts toward achievements. Note builds a reachable
/// note whose number selects its paper and text in the note view. Reader wires NoteReader to
/// Globals and the pause menu. Helpers run the same checks for the base and I2 scripts.
/// </summary>
public class G4NoteTests : G1G4ItemsScene
{
    /// <summary>Note n lying in reach; the note view shows "Note Paper n" and "Note Text n".</summary>
    T Note<T>(string name, int n, float x = 0f) where T : MonoBehaviour
    {
        // n is 1-based: note n shows noteList[n - 1] and noteTextList[n - 1].
        dynamic note = Thing(name, x).AddComponent<T>();
        note.player = player;
        note.itemValue = n;
        note.itemName = "Note Paper " + n;
        note.itemTextName = "Note Text " + n;
        note.GUIName = "Note";
        return note;
    }

    void ReadsAndCloses(GameObject note, int n)
    {
        Engine.Frame();
        Click(note);
        // A picked note is destroyed. Unity's == reports a destroyed object as null even though
        // the reference itself is not null.
        Assert.True(note == null);
        Assert.True(nc.isReading && Frozen());
        Assert.True(nc.noteList[n - 1].activeSelf && nc.noteTextList[n - 1].activeSelf && nc.backImage.activeSelf);
        // While reading, the pickup canvas is hidden, the note camera sits at depth 2 and the main
        // camera renders into the note texture. The counter shows this first note as 1.
        Assert.False(pc.gameObject.activeSelf);
        Assert.Equal(2, noteCam.depth);
        Assert.Same(nc.rt, Camera.main.targetTexture);
        Assert.Same(ps.noteSound, ps.source.clip);
        Assert.Equal(1, counter.GetNoteCount());

        Press("Fire2");
        Assert.False(nc.isReading || nc.noteList[n - 1].activeSelf || nc.backImage.activeSelf);
        Assert.True(pc.gameObject.activeSelf && Restored());
        Assert.Null(Camera.main.targetTexture);
        NoErrors();
    }

    [Fact]
    public void G4_ReadingANoteShowsItKeepsItCountsItAndFire2ClosesIt()
    {
        ReadsAndCloses(Note<ReadNote>("Note End", 29).gameObject, 29);
        Assert.True(nc.hasNote29);
    }

    [Fact]
    public void G4_I2ReadingANoteShowsItKeepsItCountsItAndFire2ClosesIt()
    {
        ReadsAndCloses(Note<I2ReadNote>("Note 3 Susan 3", 3).gameObject, 3);
        Assert.True(nc.hasNote3);
    }

    // Note 29, the last one, goes through the save like the others.
    [Fact]
    public void G4_Note29IsSavedAndRestoredLikeTheOthers()
    {
        Note<ReadNote>("Note Symbol Help", 28, -0.6f);
        GameObject last = Note<ReadNote>("Note End", 29, 0.6f).gameObject;
        Engine.Frame();
        Click(last);
        Press("Fire2");
        // SaveNotes stores the held notes, and INITIATE_HAS_SAVED_GAME marks a save so that the
        // restart loads them.
        nc.SaveNotes();
        PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);

        Restart();
        Note<ReadNote>("Note Symbol Help", 28, -0.6f);
        Note<ReadNote>("Note End", 29, 0.6f);
        // Two frames let the restore run. Note 29 comes back held and its world copy is removed,
        // while note 28 stays unread and in place.
        Engine.Frame(2);

        Assert.True(nc.hasNote29);
        Assert.False(nc.hasNote28);
        Assert.Null(GameObject.Find("Note End"));
        Assert.NotNull(GameObject.Find("Note Symbol Help"));
        NoErrors();
    }

    [Fact]
    public void G4_I2Note29IsSavedAndRestoredLikeTheOthers()
    {
        I2NoteController i2 = Twins().nc;
        Engine.Frame();
        // The twin picks note 29 directly, without a world object.
        i2.PickupNote(29);
        i2.SaveNotes();
        PlayerPrefs.SetInt("INITIATE_HAS_SAVED_GAME", 1);

        Restart();
        i2 = Twins().nc;
        Engine.Frame();

        Assert.True(i2.hasNote29);
        Assert.False(i2.hasNote28);
        NoErrors();
    }

    void NotesPanelOpensTheNote<TButton>() where TButton : MonoBehaviour
    {
        nc.hasNote1 = true;
        ic.canUseInventory = true;
        // NoteSusan1 is the first note button and stands for note 1, the only note held.
        GameObject button = GameObject.Find("NoteSusan1");
        button.AddComponent<TButton>();
        Engine.Frame();
        Press("Inventory");

        // The notes panel replaces the item buttons. The last button, note 29's, stays hidden
        // because that note is not held.
        ic.TurnOnNotesPanel();
        Assert.True(button.activeSelf && nc.noteCanvas.activeSelf);
        Assert.False(ic.invButtons.activeSelf || nc.noteButtons[28].activeSelf);
        Assert.Same(nc.noteImages[0], button.GetComponent<Image>().overrideSprite);
        Engine.PointAtUI(button);
        Assert.True(nc.infoText.activeSelf);
        Assert.Equal("About note 1", nc.infoText.GetComponent<Text>().text);

        // Opening the note from the panel closes the inventory. Closing the note with Fire2 brings
        // the inventory buttons back and returns control to the player.
        nc.ClickInventoryNote(1);
        Assert.False(ic.isOpen);
        Assert.True(nc.isReading && nc.noteList[0].activeSelf && nc.noteTextList[0].activeSelf && Frozen());
        Engine.PointAtUI(null);
        Assert.False(nc.infoText.activeSelf);
        Press("Fire2");
        Assert.False(nc.isReading || nc.noteList[0].activeSelf);
        Assert.True(ic.invButtons.activeSelf && Restored());
        NoErrors();
    }

    [Fact]
    public void G4_TheInventoryNoteButtonShowsItsDescriptionAndOpensTheNote()
    {
        NotesPanelOpensTheNote<NoteButton>();
    }

    [Fact]
    public void G4_I2TheInventoryNoteButtonShowsItsDescriptionAndOpensTheNote()
    {
        NotesPanelOpensTheNote<I2NoteButton>();
    }

    /// <summary>The section notes' reader, with Globals routing Cancel and Fire2 to it.</summary>
    NoteReader Reader()
    {
        var nr = Add<NoteReader>("Note Reader");
        // Thirty note panels indexed by note number, so note 4 shows notes[4].
        nr.notes = Enumerable.Range(0, 30).Select(i => Obj("Note UI " + i)).ToArray();
        nr.backgroundImage = Obj("Note Background");
        nr.playerController = player.GetComponent<vp_FPController>();
        nr.playerInput = player.GetComponent<vp_FPInput>();
        nr.playerCamera = player.GetComponentInChildren<vp_FPCamera>();
        nr.au = GameObject.Find("Unlocker").GetComponent<AchievementUnlocker>();
        nr.noteSound = Source(nr.gameObject, Clip("paper"));
        // This is where a section note moves while it is read: 0.6 ahead at eye height, tilted
        // back 60 degrees.
        Obj("Note Point 1", new Vector3(0, 0.8f, 0.6f)).transform.eulerAngles = new Vector3(-60, 0, 0);
        var globals = Add<Globals>("Globals");
        var pause = Add<I2PauseMenuManager>("Pause Menu");
        pause.pauseMenuPanel = Obj("Pause Panel");
        pause.settingsMenuPanel = Obj("Settings Panel");
        pause.confirmationMenuPanel = Obj("Confirmation Panel");
        pause.globals = globals;
        globals.nr = nr;
        globals.pauseMenu = pause;
        return nr;
    }

    [Fact]
    public void G4_ASectionNoteComesUpCloseIsRecordedAndCancelPutsItBack()
    {
        NoteReader nr = Reader();
        GameObject model = Thing("Section 5 Model");
        var pickup = model.AddComponent<PickupNote>();
        pickup.noteNumber = 4;
        pickup.nr = nr;
        pickup.player = player;
        Engine.Frame();

        Click(model);
        Assert.True(nr.isReading && nr.note4Collected);
        Assert.Equal(1, PlayerPrefs.GetInt("DECENT_NOTE_4"));
        Assert.Equal(1, PlayerPrefs.GetInt("DECENT_NOTE_COUNT"));
        Assert.False(nr.playerController.enabled || nr.playerInput.enabled || nr.playerCamera.enabled || pickup.enabled);
        Assert.True(nr.noteSound.isPlaying);
        // After 0.9 s the model is expected within 1 cm of the note point, with its panel and
        // background shown.
        Engine.Run(0.9f);
        Assert.True(Vector3.Distance(new Vector3(0, 0.8f, 0.6f), model.transform.position) < 0.01f);
        Assert.True(nr.backgroundImage.activeSelf && nr.notes[4].activeSelf);

        // Cancel hides the panel at once, but reading lasts until the model is back at its spot
        // 1.5 ahead. Then the controls, the pickup and the cursor lock all return.
        Cursor.lockState = CursorLockMode.None;
        Press("Cancel");
        Assert.False(nr.backgroundImage.activeSelf || nr.notes[4].activeSelf);
        Assert.True(nr.isReading);
        Engine.Run(0.9f);
        Assert.True(Vector3.Distance(new Vector3(0, 0.8f, 1.5f), model.transform.position) < 0.01f);
        Assert.False(nr.isReading);
        Assert.True(nr.playerController.enabled && nr.playerInput.enabled && nr.playerCamera.enabled && pickup.enabled);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);

        Click(model);                                      // read again: counted once
        Assert.True(nr.isReading);
        Assert.Equal(1, PlayerPrefs.GetInt("DECENT_NOTE_COUNT"));
        NoErrors();
    }

    [Fact]
    public void G4_NoteCountsUnlockTheirAchievements()
    {
        // The starting counts put each threshold a read or two away; the counter goes from 26 to
        // 27 on this read.
        NoteReader nr = Reader();
        nr.notesCollected = 13;
        counter.noteCount = 26;
        GameObject note = Note<ReadNote>("Note Card Help", 27).gameObject;
        Engine.Frame();

        Click(note);
        Engine.Frame(3);
        Assert.Equal(27, counter.GetNoteCount());
        Assert.Single(SteamClient.StoredAchievements);      // the one AchievementUnlocker files under 3

        // From 13, note 5 brings the section count to 14 with no HALF_NOTES. Note 6 brings it to
        // 15, half of 30, and HALF_NOTES is stored.
        nr.SetNoteRead(5);
        Engine.Frame(3);
        Assert.DoesNotContain("HALF_NOTES", SteamClient.StoredAchievements);
        nr.SetNoteRead(6);
        Engine.Frame(3);
        Assert.Contains("HALF_NOTES", SteamClient.StoredAchievements);

        // From 29, note 7 makes 30, so FULL_NOTES is stored and DECENT_NOTE_COUNT is saved as 30.
        // Three frames run after each read before the check.
        nr.notesCollected = 29;
        nr.SetNoteRead(7);
        Engine.Frame(3);
        Assert.Contains("FULL_NOTES", SteamClient.StoredAchievements);
        Assert.Equal(30, PlayerPrefs.GetInt("DECENT_NOTE_COUNT"));
        NoErrors();
    }
}
