/*
 * Keeps a numbered progression of 45 section groups in step with the player. At start it either
 * restores a saved game from PlayerPrefs or, with no usable save, activates the section window for
 * the sectionNumber set in the scene. A restore runs LoadNotes, LoadSection and LoadItems in that
 * order: it copies note flags into the note reader, moves the player to
 * startingPoints[sectionNumber], sets fog, activates that section with its neighbours and restores
 * the flashlight. Other scripts advance progress through SetSection, which saves at once, and
 * switch single groups with TurnOnSection and TurnOffSection. Every frame, Update routes the
 * Cancel and Fire2 buttons between note reading and the pause menu, and picks camera far clip and
 * skybox from sectionNumber, the one value all these methods share.
 */
using System;
using UnityEngine;
using UnityEngine.UI;      //Allows us to use UI.
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using UnityEngine.Audio;



/// <summary>
/// Unity calls Start once and Update every frame; the public methods are entry points for other
/// scripts. Nearly every method reaches inspector references directly, so an unassigned section,
/// camera, nr or pauseMenu makes the surrounding try block throw. The block then prints its message
/// and skips the rest of its lines, leaving later groups or settings in whatever state they already
/// had.
/// </summary>
public class Globals : MonoBehaviour { //The globals class will constantly be updated with information moving throughout the game

    //Cinematic
    public bool isCutscene;

    /// <summary>
    /// Blood overlay on one camera. TurnOffBloodOnCams sets its twelve Blood_ values to zero and
    /// then disables it; no other method in this class reads or changes it.
    /// </summary>
    public CameraFilterPack_AAA_Blood_Plus blood;
    /// <summary>
    /// Second blood overlay, cleared together with blood by TurnOffBloodOnCams: the same twelve
    /// values are set to zero and the component is disabled in the same way, so the two filters end
    /// in the same state.
    /// </summary>
    public CameraFilterPack_AAA_Blood_Plus blood2;

    /// <summary>
    /// Skybox that Update assigns whenever sectionNumber is below 44, for example at section 43. It
    /// is reapplied every frame, so a skybox set elsewhere for those sections is replaced on the
    /// next frame.
    /// </summary>
    public Material oldSkyBox;
    /// <summary>
    /// Skybox for sectionNumber 44 and above. From 44 to 100 it stays in place. For numbers above
    /// 100, Update assigns it and then replaces it with spaceSky in the same frame.
    /// </summary>
    public Material newSkyBox;
    /// <summary>
    /// Skybox that Update assigns only when sectionNumber is above 100, such as 101. The section
    /// switches in this class stop at 45, so reaching this sky needs SetSection or the inspector to
    /// supply a larger number.
    /// </summary>
    public Material spaceSky;

    /// <summary>
    /// When false, Start treats the saved-game flag as 0 even if a save exists. It then skips
    /// LoadNotes, LoadSection and LoadItems and uses the sectionNumber set on this component. The
    /// stored PlayerPrefs values are left untouched, so setting it back to true restores the save
    /// again.
    /// </summary>
    public bool useSectionNumber = true; // Use this to make sure you want to use the previous section number 

    /// <summary>
    /// Main gameplay camera. Update overwrites its farClipPlane every frame from sectionNumber: 60
    /// below 40, 300 from 40 to 44, and 1000 for 45 and above. A far clip set by any other script
    /// therefore lasts at most one frame.
    /// </summary>
    public Camera playerCamera;
    /// <summary>
    /// Gets the same per-frame farClipPlane as playerCamera. If it is unassigned, the exception
    /// skips the startCamera line and the skybox choice that follow it in Update's second try
    /// block, on every frame.
    /// </summary>
    public Camera endCamera;
    /// <summary>
    /// Third camera kept at the same far clip distance. The three assignments run in the order
    /// player, end, start, so a missing playerCamera also stops the other two, and the skybox, from
    /// being updated that frame.
    /// </summary>
    public Camera startCamera;

    public string[] subtitleTexts;
    public float[] subtitleTimes;

    public GameObject rainTrigger;

    //Items
    public GameObject player; //The global player object to move their "root" position
    /// <summary>
    /// Update reads nr.isReading to decide whether Cancel closes a note or opens the pause menu,
    /// and calls StopReading on it. LoadNotes writes each noteNCollected flag and notesCollected on
    /// it. If it is null, the controls block throws every frame and LoadNotes stops at its first
    /// note.
    /// </summary>
    public NoteReader nr;   //Note reader that disables break from cutscene                
    /// <summary>
    /// Update both reads and flips its isPaused flag before calling ShowPauseMenu or ResumeGame, so
    /// those methods see the new value. Update checks it every frame, so a null reference makes the
    /// whole controls block fail each frame.
    /// </summary>
    public I2PauseMenuManager pauseMenu;

    /// <summary>
    /// Indexed directly by the saved section number in LoadSection, so it needs an entry for every
    /// number that can be saved; for 0 to 45 that is 46 entries. A saved 12, for example, reads
    /// startingPoints[12]. A shorter array throws before that case switches any group, because the
    /// move comes first in every case.
    /// </summary>
    public GameObject[] startingPoints;

    public GameObject endCameraPreMove;





    //Section Control
    public int sectionNumber;
    /// <summary>
    /// Written by SaveSection as 1 or 0 and restored by LoadItems. LoadItems only ever sets it to
    /// true, so a stored 0 leaves whatever value the inspector gave it.
    /// </summary>
    public bool hasFlashlight;
    public bool hasKey;
    public bool hasLever;


    /// <summary>
    /// Switched off only by TurnOffAllSections. Neither section switch, nor TurnOnSection or
    /// TurnOffSection, touches it, so any other state it has comes from the scene.
    /// </summary>
    public GameObject sectionFlash;
    /// <summary>
    /// Switched off by TurnOffAllSections and TurnOffSection(0). The switches in Start and LoadSection
    /// handle section number 0 by setting section1 and the later groups, never this object.
    /// </summary>
    public GameObject section0;
    /// <summary>
    /// First group the switches control. A fresh Start keeps it active for sections 0, 1 and 2, and
    /// a restore for sections 1 and 2. From section 3 onward both switches turn it off.
    /// </summary>
    public GameObject section1;
    /// <summary>
    /// In both switches section2 is active for sections 1, 2 and 3, the one before it, itself and
    /// the one after it. TurnOnSection(2) and TurnOffSection(2) reach it singly.
    /// </summary>
    public GameObject section2;
    public GameObject section3;
    public GameObject section4;
    public GameObject section5;
    public GameObject section6;
    public GameObject section7;
    public GameObject section8;
    public GameObject section9;
    public GameObject section10;
    public GameObject section11;
    public GameObject section12;
    public GameObject section13;
    public GameObject section14;
    public GameObject section15;
    public GameObject section16;
    public GameObject section17;
    public GameObject section18;
    public GameObject section19;
    public GameObject section20;
    public GameObject section21;
    public GameObject section22;
    public GameObject section23;
    public GameObject section24;
    public GameObject section25;
    public GameObject section26;
    public GameObject section27;
    public GameObject section28;
    public GameObject section29;
    public GameObject section30;
    public GameObject section31;
    public GameObject section32;
    public GameObject section33;
    public GameObject section34;
    public GameObject section35;
    public GameObject section36;
    public GameObject section37;
    public GameObject section38;
    public GameObject section39;
    public GameObject section40;
    public GameObject section41;
    public GameObject section42;
    public GameObject section43;
    /// <summary>
    /// Active in both switches for sections 43, 44 and 45. Section 44 is also where Update moves to
    /// newSkyBox.
    /// </summary>
    public GameObject section44;
    /// <summary>
    /// Last group. There is no section46, so the section 45 window holds only 44 and 45, and
    /// section 44 is the last window with three groups.
    /// </summary>
    public GameObject section45;






    /// <summary>
    /// Writes progress to PlayerPrefs under three keys: the current sectionNumber, a flag set to 1
    /// so that Start knows a save exists, and the flashlight as 1 or 0. SetSection calls it after
    /// every section change, and other scripts can call it directly. Note flags are only read in
    /// this class, in LoadNotes.
    /// </summary>
    public void SaveSection() {
        try {
            // The key LoadSection reads back. The two strings must match exactly, or a restore
            // reads the default 0 and sends the player to startingPoints[0].
            PlayerPrefs.SetInt("DESCENT_SECTION_NUMBER", sectionNumber);
            // Start reads this flag to choose between a restore and a fresh start. Once it is set
            // to 1 nothing in this class clears it, so every later run restores unless
            // useSectionNumber is false.
            PlayerPrefs.SetInt("DESCENT_HAS_SAVED_GAME", 1);
            // Stored as an int because PlayerPrefs has no bool setter. LoadItems compares the
            // value with 1, so only 1 and 0 are ever written here.
            if (hasFlashlight) {
                PlayerPrefs.SetInt("DESCENT_HAS_FLASHLIGH", 1);
            } else {
                // Writing 0 explicitly keeps the key present. LoadItems treats a stored 0 and a
                // missing key the same way: neither changes hasFlashlight.
                PlayerPrefs.SetInt("DESCENT_HAS_FLASHLIGH", 0);
            }

        } catch {
            // The catch prints to the console and returns normally, so the caller is not told the
            // save failed. When called from SetSection, sectionNumber has already changed by then.
            print("Errors Saving game");
            Debug.Log("Errors Saving game");
        }

    }





    /// <summary>
    /// Runs once, before the first Update. It locks the cursor, then either restores from
    /// PlayerPrefs or applies the section window for the inspector's sectionNumber. Only the saved
    /// path moves the player, sets fog and loads notes and the flashlight.
    /// </summary>
    void Start() {

        try {
            // Locked mode holds the cursor at the centre of the game view. It runs before anything
            // that can throw, so it still applies if the rest of Start fails.
            Cursor.lockState = CursorLockMode.Locked;
            Int32 HasSavedGame = 0;
            // PlayerPrefs.GetInt returns 0 when the key has never been written, so a first run
            // takes the fresh-start branch. Only the value 1 counts as a save; any other stored
            // number also gives a fresh start.
            HasSavedGame = PlayerPrefs.GetInt("DESCENT_HAS_SAVED_GAME");

            // Checked after the read, so it overrides a real save; the saved values themselves are
            // kept.
            if (useSectionNumber == false) {
                HasSavedGame = 0;
            }

            // Each Load method catches its own errors, so a failure while loading notes still lets
            // LoadSection and LoadItems run. LoadSection replaces the inspector sectionNumber with
            // the saved one, and Update uses that from its first frame.
            if (HasSavedGame == 1) {
                LoadNotes();
                LoadSection();
                LoadItems();
            } else {
                // Fresh start: the scene's sectionNumber picks which groups stay active, usually
                // the section itself and one on each side, and every other group is switched off.
                // The player is not moved and fog is not changed on this path. A number outside 0
                // to 45 matches no case and leaves every group as the scene has it.
                switch (this.sectionNumber) {
                    // A fresh start at section 0 switches section1 on and groups 2 to 45 off. This
                    // switch never touches section0 or sectionFlash, so those keep the state the
                    // scene gives them. Nothing moves the player on this path; they begin wherever
                    // the scene placed them. Update then applies a far clip of 60 and oldSkyBox,
                    // because 0 is below both 40 and 44.
                    case 0:
                        section1.SetActive(true);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 1 keeps section1 and section2 active and switches 3 to 45 off. No
                    // group before section1 is part of this switch, so this window is only two
                    // groups wide. Each case sets all 45 groups explicitly, so the result does not
                    // depend on which groups the scene had active when it loaded.
                    case 1:
                        section1.SetActive(true);
                        section2.SetActive(true);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 2 activates 1, 2 and 3, the first full three-group window: the group
                    // behind, the current one and the one ahead, worked out as 2-1, 2 and 2+1.
                    // Groups 4 to 45 are switched off. The matching restore is case 2 of
                    // LoadSection, which keeps its own copy of these calls.
                    case 2:
                        section1.SetActive(true);
                        section2.SetActive(true);
                        section3.SetActive(true);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 3 activates 2, 3 and 4. It is the first case that switches section1
                    // off, because the window has slid one step past it. The same case in
                    // LoadSection sets its groups separately, so a change to this window needs the
                    // same change there for fresh starts and restores to agree.
                    case 3:
                        section1.SetActive(false);
                        section2.SetActive(true);
                        section3.SetActive(true);
                        section4.SetActive(true);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 4 keeps 3, 4 and 5 active. Groups two or more steps away, such as 2
                    // and 6, are switched off, so only three groups are live. Update keeps the far
                    // clip at 60 and the old sky, as for every section below 40.
                    case 4:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(true);
                        section4.SetActive(true);
                        section5.SetActive(true);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 5: groups 4, 5 and 6 on, the other 42 off. This path reads no
                    // PlayerPrefs, so it is reached only through the sectionNumber set on this
                    // component, or when useSectionNumber is false.
                    case 5:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(true);
                        section5.SetActive(true);
                        section6.SetActive(true);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 6 activates 5, 6 and 7 and switches the other groups off. Update
                    // still uses a far clip of 60 and the old sky here, since 6 is below both 40
                    // and 44.
                    case 6:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(true);
                        section6.SetActive(true);
                        section7.SetActive(true);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 7 keeps 6, 7 and 8 active. Unlike a restore, a fresh start at 7 does
                    // not move the player to startingPoints[7]; the placement in the scene stands.
                    // The camera, sky and fog are the same as at any section below 26.
                    case 7:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(true);
                        section7.SetActive(true);
                        section8.SetActive(true);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    case 8:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(true);
                        section8.SetActive(true);
                        section9.SetActive(true);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 9 activates 8, 9 and 10 and leaves the other 42 groups off. The
                    // calls run in group order, so if a field such as section10 were unassigned,
                    // groups 11 to 45 would keep their scene state after the exception ends Start.
                    case 9:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(true);
                        section9.SetActive(true);
                        section10.SetActive(true);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 10 keeps 9, 10 and 11 active. Other scripts can later slide the
                    // window one group at a time. For a move to section 11, TurnOnSection(12) and
                    // TurnOffSection(9) give the same groups this switch sets for 11, and
                    // SetSection(11) stores the new number.
                    case 10:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(true);
                        section10.SetActive(true);
                        section11.SetActive(true);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 11 activates 10, 11 and 12. The case values pick separately named
                    // fields rather than array positions, so no number here can go out of range; a
                    // number with no case skips the switch entirely.
                    case 11:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(true);
                        section11.SetActive(true);
                        section12.SetActive(true);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 12 keeps 11, 12 and 13 active. Flashlight and notes are not loaded
                    // on this path, so hasFlashlight and the note reader keep their scene values
                    // whatever this section is.
                    case 12:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(true);
                        section12.SetActive(true);
                        section13.SetActive(true);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 13 activates 12, 13 and 14 and switches the other 42 groups off,
                    // whatever the scene had active. Update's far clip stays at 60.
                    case 13:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(true);
                        section13.SetActive(true);
                        section14.SetActive(true);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 14: groups 13, 14 and 15 on. Update draws all three cameras to 60
                    // units here, as for every section below 40, and keeps oldSkyBox.
                    case 14:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(true);
                        section14.SetActive(true);
                        section15.SetActive(true);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 15 activates 14, 15 and 16 and switches the other 42 groups off. The
                    // player stays at the scene position, since this switch has no movement call.
                    case 15:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(true);
                        section15.SetActive(true);
                        section16.SetActive(true);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 16 activates 15, 16 and 17. If any section field is unassigned, the
                    // first null one throws here, the catch at the end of Start prints its
                    // message, and every group after it keeps its scene state.
                    case 16:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(true);
                        section16.SetActive(true);
                        section17.SetActive(true);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 17 keeps 16, 17 and 18 active and turns the other groups off. No
                    // save is written by Start, so the saved-game flag keeps whatever value it
                    // already had until SetSection or SaveSection runs.
                    case 17:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(true);
                        section17.SetActive(true);
                        section18.SetActive(true);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 18: groups 17, 18 and 19 on, the other 42 off. The switch reads only
                    // this component's sectionNumber, so the inspector value must be in 0 to 45
                    // for any group to change.
                    case 18:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(true);
                        section18.SetActive(true);
                        section19.SetActive(true);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 19 activates 18, 19 and 20. This fresh-start switch never changes
                    // fog for any section; only LoadSection does.
                    case 19:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(true);
                        section19.SetActive(true);
                        section20.SetActive(true);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 20 keeps 19, 20 and 21 active. The cursor was locked above, so it is
                    // locked whichever case runs.
                    case 20:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(true);
                        section20.SetActive(true);
                        section21.SetActive(true);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 21 activates 20, 21 and 22. Moving on to 22 later through
                    // TurnOnSection(23) and TurnOffSection(20) leaves 21, 22 and 23, matching case
                    // 22 below.
                    case 21:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(true);
                        section21.SetActive(true);
                        section22.SetActive(true);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 22 keeps 21, 22 and 23 active and everything else off. Update gives
                    // it a far clip of 60 and oldSkyBox.
                    case 22:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(true);
                        section22.SetActive(true);
                        section23.SetActive(true);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 23: groups 22, 23 and 24 on, the rest off. As in every case, the
                    // true calls sit in group order among the false ones, so a reader can check
                    // one group by finding its line.
                    case 23:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(true);
                        section23.SetActive(true);
                        section24.SetActive(true);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 24 activates 23, 24 and 25 and switches the remaining 42 off. The
                    // player is not repositioned on this path.
                    case 24:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(true);
                        section24.SetActive(true);
                        section25.SetActive(true);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 25 keeps 24, 25 and 26 active. Fog stays as the scene sets it on
                    // this path; a restore at 25 leaves it unchanged too, since 25 is not among
                    // the fog sections in LoadSection.
                    case 25:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(true);
                        section25.SetActive(true);
                        section26.SetActive(true);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 26 activates 25, 26 and 27. A restored save at 26 also gets fog
                    // density 0.1 from LoadSection, but this fresh path leaves fog as the scene
                    // sets it.
                    case 26:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(true);
                        section26.SetActive(true);
                        section27.SetActive(true);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 27 keeps 26, 27 and 28 active. Neither path changes fog here,
                    // because 27 is not one of the fog numbers in LoadSection.
                    case 27:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(true);
                        section27.SetActive(true);
                        section28.SetActive(true);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 28: groups 27, 28 and 29 on, the other 42 off. Update keeps the far
                    // clip at 60.
                    case 28:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(true);
                        section28.SetActive(true);
                        section29.SetActive(true);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 29 activates 28, 29 and 30 and switches everything else off.
                    case 29:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(true);
                        section29.SetActive(true);
                        section30.SetActive(true);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 30 keeps 29, 30 and 31 active. Update's clip and sky stay the same
                    // as for section 0, since 30 is still below 40.
                    case 30:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(true);
                        section30.SetActive(true);
                        section31.SetActive(true);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 31 activates 30, 31 and 32. Groups 1 to 29 and 33 to 45 are all set
                    // inactive in this one case.
                    case 31:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(true);
                        section31.SetActive(true);
                        section32.SetActive(true);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 32: groups 31, 32 and 33 on, the rest off.
                    case 32:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(true);
                        section32.SetActive(true);
                        section33.SetActive(true);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 33 activates 32, 33 and 34. As with 26, only a restore through
                    // LoadSection sets fog density 0.1 at this section; a fresh start keeps the
                    // scene's fog.
                    case 33:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(true);
                        section33.SetActive(true);
                        section34.SetActive(true);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 34 keeps 33, 34 and 35 active. Fog density set by an earlier restore
                    // at 33 would still be in effect, since nothing here changes it.
                    case 34:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(true);
                        section34.SetActive(true);
                        section35.SetActive(true);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 35 activates 34, 35 and 36 and switches the other 42 off.
                    case 35:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(true);
                        section35.SetActive(true);
                        section36.SetActive(true);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 36: groups 35, 36 and 37 on. Update keeps the 60 far clip and
                    // oldSkyBox.
                    case 36:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(true);
                        section36.SetActive(true);
                        section37.SetActive(true);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 37 activates 36, 37 and 38. A restore at this number sets fog
                    // density 0.1; this path does not.
                    case 37:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(true);
                        section37.SetActive(true);
                        section38.SetActive(true);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 38 keeps 37, 38 and 39 active. Fog 0.1 applies here only when it
                    // arrives through LoadSection.
                    case 38:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(true);
                        section38.SetActive(true);
                        section39.SetActive(true);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 39 activates 38, 39 and 40. It is the highest section that Update
                    // still draws to a far clip of 60, because the 300 branch needs a number above
                    // 39.
                    case 39:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(true);
                        section39.SetActive(true);
                        section40.SetActive(true);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 40 keeps 39, 40 and 41 active. From here Update uses a far clip of
                    // 300 on all three cameras. A restore at 40 also sets fog density to 0.04,
                    // which this path does not.
                    case 40:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(true);
                        section40.SetActive(true);
                        section41.SetActive(true);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 41 activates 40, 41 and 42. Update gives it a far clip of 300 and
                    // the old sky, since 41 lies in 40 to 44 and is below 44.
                    case 41:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(true);
                        section41.SetActive(true);
                        section42.SetActive(true);
                        section43.SetActive(false);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 42: groups 41, 42 and 43 on, the other 42 off. Far clip 300, old
                    // sky.
                    case 42:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(true);
                        section42.SetActive(true);
                        section43.SetActive(true);
                        section44.SetActive(false);
                        section45.SetActive(false);
                        break;
                    // Section 43 activates 42, 43 and 44. It is the last section that keeps
                    // oldSkyBox, because Update moves to newSkyBox at 44.
                    case 43:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(true);
                        section43.SetActive(true);
                        section44.SetActive(true);
                        section45.SetActive(false);
                        break;
                    // Section 44 keeps 43, 44 and 45 active, the last full three-group window.
                    // Update gives it newSkyBox and still a far clip of 300, since 44 is below 45.
                    case 44:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(true);
                        section44.SetActive(true);
                        section45.SetActive(true);
                        break;
                    // Section 45, the highest case, activates only 44 and 45, because no group
                    // lies beyond it. Update raises the far clip to 1000 here and keeps newSkyBox.
                    case 45:
                        section1.SetActive(false);
                        section2.SetActive(false);
                        section3.SetActive(false);
                        section4.SetActive(false);
                        section5.SetActive(false);
                        section6.SetActive(false);
                        section7.SetActive(false);
                        section8.SetActive(false);
                        section9.SetActive(false);
                        section10.SetActive(false);
                        section11.SetActive(false);
                        section12.SetActive(false);
                        section13.SetActive(false);
                        section14.SetActive(false);
                        section15.SetActive(false);
                        section16.SetActive(false);
                        section17.SetActive(false);
                        section18.SetActive(false);
                        section19.SetActive(false);
                        section20.SetActive(false);
                        section21.SetActive(false);
                        section22.SetActive(false);
                        section23.SetActive(false);
                        section24.SetActive(false);
                        section25.SetActive(false);
                        section26.SetActive(false);
                        section27.SetActive(false);
                        section28.SetActive(false);
                        section29.SetActive(false);
                        section30.SetActive(false);
                        section31.SetActive(false);
                        section32.SetActive(false);
                        section33.SetActive(false);
                        section34.SetActive(false);
                        section35.SetActive(false);
                        section36.SetActive(false);
                        section37.SetActive(false);
                        section38.SetActive(false);
                        section39.SetActive(false);
                        section40.SetActive(false);
                        section41.SetActive(false);
                        section42.SetActive(false);
                        section43.SetActive(false);
                        section44.SetActive(true);
                        section45.SetActive(true);
                        break;

                }
            }


        } catch {
            // Any exception in Start, such as an unassigned section field, ends up here. Groups
            // after the failing line keep their scene state, and Update still runs on later
            // frames.
            print("error in start Globals");
            Debug.Log("error in start Globals");
        }
        


    }

    /// <summary>
    /// Copies collected-note flags from PlayerPrefs into the note reader. Each key from
    /// DECENT_NOTE_0 to DECENT_NOTE_29 maps to noteNCollected with the same number. A stored 1 sets
    /// the flag true, and anything else, including a missing key, sets it false. The total is
    /// copied last from DECENT_NOTE_COUNT. Start calls this only when a save exists, before
    /// LoadSection.
    /// </summary>
    public void LoadNotes() {

        try {
            // Reused for every key and reassigned before each test, so one note's value never
            // carries into the next.
            Int32 HasNote = 0;

            // These note keys are only read in this class. The strings must match whatever writes
            // them character for character, or every flag reads as false.
            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_0");
            // The test is equality with 1, not nonzero, so a stored 2 or -1 also counts as not
            // collected.
            if (HasNote == 1) {
                nr.note0Collected = true;
            } else {
                // Setting false explicitly also clears a flag that was true in the scene, so after
                // a restore the reader holds exactly what the save says.
                nr.note0Collected = false;
            }

            // Same pattern for note 1. If nr is null, the assignment for note 0 has already
            // thrown, and none of these later keys are read.
            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_1");
            if (HasNote == 1) {
                nr.note1Collected = true;
            } else {
                nr.note1Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_2");
            if (HasNote == 1) {
                nr.note2Collected = true;
            } else {
                nr.note2Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_3");
            if (HasNote == 1) {
                nr.note3Collected = true;
            } else {
                nr.note3Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_4");
            if (HasNote == 1) {
                nr.note4Collected = true;
            } else {
                nr.note4Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_5");
            if (HasNote == 1) {
                nr.note5Collected = true;
            } else {
                nr.note5Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_6");
            if (HasNote == 1) {
                nr.note6Collected = true;
            } else {
                nr.note6Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_7");
            if (HasNote == 1) {
                nr.note7Collected = true;
            } else {
                nr.note7Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_8");
            if (HasNote == 1) {
                nr.note8Collected = true;
            } else {
                nr.note8Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_9");
            if (HasNote == 1) {
                nr.note9Collected = true;
            } else {
                nr.note9Collected = false;
            }

            // Note 10: the key suffix is the plain decimal number, so the key read here is
            // DECENT_NOTE_10.
            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_10");
            if (HasNote == 1) {
                nr.note10Collected = true;
            } else {
                nr.note10Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_11");
            if (HasNote == 1) {
                nr.note11Collected = true;
            } else {
                nr.note11Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_12");
            if (HasNote == 1) {
                nr.note12Collected = true;
            } else {
                nr.note12Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_13");
            if (HasNote == 1) {
                nr.note13Collected = true;
            } else {
                nr.note13Collected = false;
            }


            // Note 14 continues the same mapping. Adding a note means adding a key read and a
            // matching noteNCollected field on the reader, because each one is written out by
            // hand.
            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_14");
            if (HasNote == 1) {
                nr.note14Collected = true;
            } else {
                nr.note14Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_15");
            if (HasNote == 1) {
                nr.note15Collected = true;
            } else {
                nr.note15Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_16");
            if (HasNote == 1) {
                nr.note16Collected = true;
            } else {
                nr.note16Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_17");
            if (HasNote == 1) {
                nr.note17Collected = true;
            } else {
                nr.note17Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_18");
            if (HasNote == 1) {
                nr.note18Collected = true;
            } else {
                nr.note18Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_19");
            if (HasNote == 1) {
                nr.note19Collected = true;
            } else {
                nr.note19Collected = false;
            }


            // Notes 20 onward follow the same one-to-one mapping. The flags are independent, so a
            // gap such as note 20 collected and note 19 not is restored exactly as stored.
            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_20");
            if (HasNote == 1) {
                nr.note20Collected = true;
            } else {
                nr.note20Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_21");
            if (HasNote == 1) {
                nr.note21Collected = true;
            } else {
                nr.note21Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_22");
            if (HasNote == 1) {
                nr.note22Collected = true;
            } else {
                nr.note22Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_23");
            if (HasNote == 1) {
                nr.note23Collected = true;
            } else {
                nr.note23Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_24");
            if (HasNote == 1) {
                nr.note24Collected = true;
            } else {
                nr.note24Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_25");
            if (HasNote == 1) {
                nr.note25Collected = true;
            } else {
                nr.note25Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_26");
            if (HasNote == 1) {
                nr.note26Collected = true;
            } else {
                nr.note26Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_27");
            if (HasNote == 1) {
                nr.note27Collected = true;
            } else {
                nr.note27Collected = false;
            }

            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_28");
            if (HasNote == 1) {
                nr.note28Collected = true;
            } else {
                nr.note28Collected = false;
            }

            // Note 29 is the last flag read here. A note numbered 30 or more on the reader keeps
            // its scene value after a restore.
            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_29");
            if (HasNote == 1) {
                nr.note29Collected = true;
            } else {
                nr.note29Collected = false;
            }

            // The count comes from its own key rather than from counting the thirty flags, so it
            // is whatever number was stored; a missing key gives 0.
            HasNote = PlayerPrefs.GetInt("DECENT_NOTE_COUNT");
            nr.notesCollected = HasNote;

        } catch {
            // An exception here, for example from a null nr, stops the remaining notes. Start
            // still goes on to LoadSection, because the error is caught inside this method.
            print("Error Loading Notes");
            Debug.Log("Error Loading Notes");
        }
        

    }


    /// <summary>
    /// Entry point for other scripts when the player reaches a new section: it sets sectionNumber
    /// and saves at once. It switches no group on or off; that is left to TurnOnSection and
    /// TurnOffSection. The new number changes Update's far clip and skybox from the next Update;
    /// SetSection(40), for example, raises the clip from 60 to 300.
    /// </summary>
    public void SetSection(Int32 value) {

        try {
            // Assigned before saving so that SaveSection writes the new value rather than the old
            // one.
            this.sectionNumber = value;
            // Also rewrites the flashlight key and sets the saved-game flag, so the first
            // SetSection call in a fresh game is what creates a save.
            SaveSection();
        } catch {
            // SaveSection catches its own errors, so this catch is reached only if something else
            // in the block throws.
            print("Error in Set Section");
            Debug.Log("Error in Set Section");
        }
        

    }

    /// <summary>
    /// Deactivates one group by number, for sliding the active window as the player moves on. A
    /// value from 0 to 45 switches off the group of the same number, and a value outside 0 to 45
    /// matches no case and does nothing. It changes neither sectionNumber nor the save.
    /// </summary>
    public void TurnOffSection(Int32 value) {
        try {
            // Uses the same 1 to 45 group numbering as the switches in Start and LoadSection, so a
            // window set up there can be trimmed here one group at a time.
            switch (value) {
                case 0:
                    section0.SetActive(false);
                    break;
                case 1:
                    section1.SetActive(false);
                    break;
                // Example: on moving from section 3 to 4, group 2 falls outside the new window of
                // 3, 4 and 5, and TurnOffSection(2) lands here.
                case 2:
                    section2.SetActive(false);
                    break;
                case 3:
                    section3.SetActive(false);
                    break;
                case 4:
                    section4.SetActive(false);
                    break;
                case 5:
                    section5.SetActive(false);
                    break;
                case 6:
                    section6.SetActive(false);
                    break;
                case 7:
                    section7.SetActive(false);
                    break;
                case 8:
                    section8.SetActive(false);
                    break;
                case 9:
                    section9.SetActive(false);
                    break;
                // Turning off a group that is already inactive has no further effect, so callers
                // need not check its state first.
                case 10:
                    section10.SetActive(false);
                    break;
                case 11:
                    section11.SetActive(false);
                    break;
                case 12:
                    section12.SetActive(false);
                    break;
                case 13:
                    section13.SetActive(false);
                    break;
                case 14:
                    section14.SetActive(false);
                    break;
                case 15:
                    section15.SetActive(false);
                    break;
                case 16:
                    section16.SetActive(false);
                    break;
                case 17:
                    section17.SetActive(false);
                    break;
                case 18:
                    section18.SetActive(false);
                    break;
                case 19:
                    section19.SetActive(false);
                    break;
                case 20:
                    section20.SetActive(false);
                    break;
                case 21:
                    section21.SetActive(false);
                    break;
                case 22:
                    section22.SetActive(false);
                    break;
                case 23:
                    section23.SetActive(false);
                    break;
                case 24:
                    section24.SetActive(false);
                    break;
                case 25:
                    section25.SetActive(false);
                    break;
                case 26:
                    section26.SetActive(false);
                    break;
                case 27:
                    section27.SetActive(false);
                    break;
                case 28:
                    section28.SetActive(false);
                    break;
                case 29:
                    section29.SetActive(false);
                    break;
                // Group 30, like every case, is a single SetActive call. If the field is
                // unassigned, the exception is caught below and only printed.
                case 30:
                    section30.SetActive(false);
                    break;
                case 31:
                    section31.SetActive(false);
                    break;
                case 32:
                    section32.SetActive(false);
                    break;
                case 33:
                    section33.SetActive(false);
                    break;
                case 34:
                    section34.SetActive(false);
                    break;
                case 35:
                    section35.SetActive(false);
                    break;
                case 36:
                    section36.SetActive(false);
                    break;
                case 37:
                    section37.SetActive(false);
                    break;
                case 38:
                    section38.SetActive(false);
                    break;
                case 39:
                    section39.SetActive(false);
                    break;
                case 40:
                    section40.SetActive(false);
                    break;
                case 41:
                    section41.SetActive(false);
                    break;
                case 42:
                    section42.SetActive(false);
                    break;
                case 43:
                    section43.SetActive(false);
                    break;
                case 44:
                    section44.SetActive(false);
                    break;
                // Group 45 is the highest number handled; TurnOffSection(46) matches nothing.
                case 45:
                    section45.SetActive(false);
                    break;
            }
        } catch {
            // Prints and returns normally. A caller that turns one group on and another off gets
            // no signal that this half failed, and both groups may stay active.
            print("Error in section off");
            Debug.Log("Error in section off");
        }
        


    }

    /// <summary>
    /// Activates one group by number, the counterpart of TurnOffSection. Values 1 to 45 switch on
    /// the matching group. 0 and anything above 45 match no case, so section0 and sectionFlash
    /// cannot be reached through this method.
    /// </summary>
    public void TurnOnSection(Int32 value) {

        try {
            // There is no default branch, so an unmatched value falls through silently with no log
            // message.
            switch (value) {
                // Group 1 is the lowest number this method accepts.
                case 1:
                    section1.SetActive(true);
                    break;
                case 2:
                    section2.SetActive(true);
                    break;
                case 3:
                    section3.SetActive(true);
                    break;
                case 4:
                    section4.SetActive(true);
                    break;
                case 5:
                    section5.SetActive(true);
                    break;
                case 6:
                    section6.SetActive(true);
                    break;
                case 7:
                    section7.SetActive(true);
                    break;
                case 8:
                    section8.SetActive(true);
                    break;
                case 9:
                    section9.SetActive(true);
                    break;
                case 10:
                    section10.SetActive(true);
                    break;
                case 11:
                    section11.SetActive(true);
                    break;
                case 12:
                    section12.SetActive(true);
                    break;
                case 13:
                    section13.SetActive(true);
                    break;
                case 14:
                    section14.SetActive(true);
                    break;
                case 15:
                    section15.SetActive(true);
                    break;
                case 16:
                    section16.SetActive(true);
                    break;
                case 17:
                    section17.SetActive(true);
                    break;
                case 18:
                    section18.SetActive(true);
                    break;
                case 19:
                    section19.SetActive(true);
                    break;
                case 20:
                    section20.SetActive(true);
                    break;
                // Example: going from section 20 to 21 brings group 22 into the window, so
                // TurnOnSection(22) activates it here; TurnOffSection(19) then drops the group
                // left behind.
                case 21:
                    section21.SetActive(true);
                    break;
                case 22:
                    section22.SetActive(true);
                    break;
                case 23:
                    section23.SetActive(true);
                    break;
                case 24:
                    section24.SetActive(true);
                    break;
                case 25:
                    section25.SetActive(true);
                    break;
                case 26:
                    section26.SetActive(true);
                    break;
                case 27:
                    section27.SetActive(true);
                    break;
                case 28:
                    section28.SetActive(true);
                    break;
                case 29:
                    section29.SetActive(true);
                    break;
                case 30:
                    section30.SetActive(true);
                    break;
                case 31:
                    section31.SetActive(true);
                    break;
                case 32:
                    section32.SetActive(true);
                    break;
                case 33:
                    section33.SetActive(true);
                    break;
                case 34:
                    section34.SetActive(true);
                    break;
                case 35:
                    section35.SetActive(true);
                    break;
                case 36:
                    section36.SetActive(true);
                    break;
                case 37:
                    section37.SetActive(true);
                    break;
                case 38:
                    section38.SetActive(true);
                    break;
                case 39:
                    section39.SetActive(true);
                    break;
                case 40:
                    section40.SetActive(true);
                    break;
                case 41:
                    section41.SetActive(true);
                    break;
                case 42:
                    section42.SetActive(true);
                    break;
                case 43:
                    section43.SetActive(true);
                    break;
                case 44:
                    section44.SetActive(true);
                    break;
                // Group 45, the last one. Turning it on does not change Update's far clip, which
                // follows sectionNumber only.
                case 45:
                    section45.SetActive(true);
                    break;

            }
        } catch {
            // Only an unassigned field can throw here; the message is printed and nothing else
            // changes.
            print("Error in section on");
            Debug.Log("Error in section on");
        }
        
          

    }


    //Controls
    void Update() {
               
        // Controls block. It has its own try so that a failure here does not stop the camera and
        // sky block below from running each frame.
        try {
            // First branch: a note is open, the game is not paused and no cutscene is running. It
            // is tested first, so Cancel while reading closes the note rather than opening the
            // pause menu. The three branches exclude one another, and while isCutscene is true
            // none of them runs, so Cancel and Fire2 do nothing then.
            if (nr.isReading == true && pauseMenu.isPaused == false && isCutscene == false) {
                // GetButtonDown is true only on the frame the button goes down, so holding it does
                // not repeat. Either Cancel or Fire2 closes the note.
                if (Input.GetButtonDown("Cancel") || Input.GetButtonDown("Fire2")) {
                    // If StopReading leaves isReading true, the next Cancel press comes back to
                    // this branch rather than reaching the pause menu.
                    nr.StopReading();
                }
            }


            else if (pauseMenu.isPaused == false && nr.isReading == false && isCutscene == false) {
                // Only Cancel opens the menu; Fire2 is ignored while the player is neither reading
                // nor paused.
                if (Input.GetButtonDown("Cancel")) {
                    // The flag is flipped before ShowPauseMenu runs, so the menu already sees
                    // isPaused as true. With isPaused false on entry, this always sets it to true.
                    pauseMenu.isPaused = !pauseMenu.isPaused;
                    pauseMenu.ShowPauseMenu();
                }

            } else if (pauseMenu.isPaused == true && nr.isReading == false && isCutscene == false) {
                // Paused and not reading: Cancel now resumes. Because this is an else-if, the
                // press that paused the game cannot also reach this branch in the same frame;
                // resuming needs a later press.
                if (Input.GetButtonDown("Cancel")) {
                    // Flips isPaused back to false before ResumeGame is called, the reverse of the
                    // pause step.
                    pauseMenu.isPaused = !pauseMenu.isPaused;
                    pauseMenu.ResumeGame();
                }
            }
        } catch {
            // Runs every frame for as long as the error lasts, so a missing nr or pauseMenu fills
            // the console with this message.
            print("Error in Controls");
            Debug.Log("Error in Controls");
        }
        // Second block: picks view distance and sky from sectionNumber every frame, so changes
        // made by SetSection or LoadSection take effect without any other call.
        try {

            // Sections 40 to 44. Both bounds are strict, so 39 falls to the default of 60 and 45
            // to the 1000 branch. Example: section 42 gives 300 on all three cameras.
            if(sectionNumber > 39 && sectionNumber < 45) {
                playerCamera.farClipPlane = 300;
                endCamera.farClipPlane = 300;
                startCamera.farClipPlane = 300;
            } else if(sectionNumber >= 45) {
                // Section 45 and anything higher, including numbers above 100 that select
                // spaceSky, get a far clip of 1000.
                playerCamera.farClipPlane = 1000;
                endCamera.farClipPlane = 1000;
                startCamera.farClipPlane = 1000;
            } else {
                // Default for everything below 40, including 0 and negative numbers: a far clip of
                // 60.
                playerCamera.farClipPlane = 60;
                endCamera.farClipPlane = 60;
                startCamera.farClipPlane = 60;
            }


            // 44 and above take newSkyBox first; the test below may replace it in the same frame.
            if(sectionNumber >= 44) {
                RenderSettings.skybox = newSkyBox;
            }

            // Checked after the 44 test, so spaceSky takes precedence for numbers above 100: for
            // 101, newSkyBox is assigned and then replaced at once.
            if(sectionNumber > 100) {
                RenderSettings.skybox = spaceSky;
            } else if(sectionNumber < 44) {
                // Below 44 the old skybox is set. Numbers from 44 to 100 match neither branch of
                // this if, so they keep the newSkyBox assigned just above.
                RenderSettings.skybox = oldSkyBox;
            }

        } catch {
            // Catches a missing camera or material reference; the lines after the failing
            // assignment are skipped for that frame and tried again on the next.
            print("Error in fog and sky box");
            Debug.Log("Error in fog and sky box");
        }
    }

    //Loading save data
    public void LoadSection() {

        // Local variable with the same name as the field. Every later use in this method,
        // including the startingPoints index, reads this local, and the field is set from it once.
        Int32 sectionNumber;

        try {
            // Reads the number SaveSection stored. With no such key it returns 0, which selects
            // case 0 below.
            sectionNumber = PlayerPrefs.GetInt("DESCENT_SECTION_NUMBER");
            // Copied to the field at once, so Update's far clip and sky follow the restored
            // section even if something later in this method throws.
            this.sectionNumber = sectionNumber;
                        
            // Fog density 0.1 for these five saved sections only. It is applied before the switch,
            // so it holds even if the switch throws. Any other section leaves density at whatever
            // the scene or earlier code set.
            if(sectionNumber == 26 || sectionNumber == 33 || sectionNumber == 37 || sectionNumber == 38 || sectionNumber == 39) {
                RenderSettings.fogDensity = .1f;
            }

            // Section 40 gets a lighter density of 0.04. Sections 41 and above pass both tests, so
            // they keep the current fog density.
            if(sectionNumber == 40) {
                RenderSettings.fogDensity = .04f;
            }

            // Each case first moves the player to the start point with the same index, then sets
            // all 45 groups so that the saved section and its neighbours are active. The move
            // comes first, so a missing startingPoints entry throws before any group changes. A
            // number above 45 matches no case: sectionNumber is updated but the player stays put
            // and no group changes.
            switch (sectionNumber) {
                // A saved 0 moves the player to startingPoints[0] and switches every group from 1
                // to 45 off. section0 and sectionFlash keep their state, because this switch never
                // touches them.
                case 0:
                    // A time of 0 asks iTween for no travel duration; the target is the start
                    // point's world position, taken from its transform.
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    // The rotation target is the start point's rotation as Euler angles, so the
                    // player also ends up facing the way the marker faces.
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);

                    break;

                // Restore at section 1: the player goes to startingPoints[1], groups 1 and 2
                // become active and 3 to 45 are switched off. No group before section1 is part of
                // this switch, so the window is two groups wide.
                case 1:
                    // Same zero-time move as every case, indexed by the saved number, here 1. The
                    // marker needs only a transform; its position and rotation are read, nothing
                    // else.
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(true);
                    section2.SetActive(true);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 2: start point index 2, groups 1, 2 and 3 on, the rest off. This
                // matches what Start sets for a fresh start at 2, apart from the player move.
                case 2:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(true);
                    section2.SetActive(true);
                    section3.SetActive(true);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 3: the player goes to startingPoints[3], groups 2, 3 and 4 become
                // active, and section1 is switched off for the first time as the window slides
                // forward.
                case 3:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(true);
                    section3.SetActive(true);
                    section4.SetActive(true);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 4: startingPoints[4], groups 3, 4 and 5 on. Fog is unchanged, since
                // only 26, 33, 37, 38, 39 and 40 set it.
                case 4:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(true);
                    section4.SetActive(true);
                    section5.SetActive(true);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 5: startingPoints[5], groups 4, 5 and 6 on and the other 42 off.
                // Update keeps the 60 far clip and oldSkyBox.
                case 5:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(true);
                    section5.SetActive(true);
                    section6.SetActive(true);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 6: startingPoints[6], groups 5, 6 and 7 active. The move runs before
                // the group changes, so if index 6 is missing from the array none of these groups
                // are touched.
                case 6:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(true);
                    section6.SetActive(true);
                    section7.SetActive(true);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 7: startingPoints[7], groups 6, 7 and 8 on. LoadItems runs after this
                // method returns, so the flashlight is restored with this window already in place.
                case 7:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(true);
                    section7.SetActive(true);
                    section8.SetActive(true);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 8: the player goes to startingPoints[8], and groups 7, 8 and 9 become
                // active while the rest are switched off.
                case 8:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(true);
                    section8.SetActive(true);
                    section9.SetActive(true);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 9: startingPoints[9], groups 8, 9 and 10 on. The same window can
                // later slide forward through TurnOnSection(11) and TurnOffSection(8) when the
                // player reaches 10.
                case 9:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(true);
                    section9.SetActive(true);
                    section10.SetActive(true);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 10: startingPoints[10], groups 9, 10 and 11 active, the other 42 off.
                case 10:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(true);
                    section10.SetActive(true);
                    section11.SetActive(true);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 11: startingPoints[11], groups 10, 11 and 12 on. Each case sets all
                // 45 groups, so the result does not depend on what Start or the scene had active
                // beforehand.
                case 11:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(true);
                    section11.SetActive(true);
                    section12.SetActive(true);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 12: startingPoints[12], groups 11, 12 and 13 active. Example of the
                // index rule: a saved 12 needs an array of at least 13 entries.
                case 12:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(true);
                    section12.SetActive(true);
                    section13.SetActive(true);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 13: startingPoints[13], groups 12, 13 and 14 on, everything else off.
                case 13:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(true);
                    section13.SetActive(true);
                    section14.SetActive(true);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 14: startingPoints[14], groups 13, 14 and 15 active. Update still
                // draws to 60 units here.
                case 14:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(true);
                    section14.SetActive(true);
                    section15.SetActive(true);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                case 15:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(true);
                    section15.SetActive(true);
                    section16.SetActive(true);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 16: startingPoints[16], groups 15, 16 and 17 on and the remaining 42
                // off.
                case 16:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(true);
                    section16.SetActive(true);
                    section17.SetActive(true);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 17: startingPoints[17], groups 16, 17 and 18 active. If an unassigned
                // section field throws partway through, the catch at the end of this method prints
                // a message, and later groups keep their earlier state.
                case 17:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(true);
                    section17.SetActive(true);
                    section18.SetActive(true);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 18: startingPoints[18], groups 17, 18 and 19 on.
                case 18:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(true);
                    section18.SetActive(true);
                    section19.SetActive(true);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 19: startingPoints[19], groups 18, 19 and 20 active, the rest off.
                case 19:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(true);
                    section19.SetActive(true);
                    section20.SetActive(true);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 20: startingPoints[20], groups 19, 20 and 21 on. The far clip stays
                // at 60 and the sky at oldSkyBox.
                case 20:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(true);
                    section20.SetActive(true);
                    section21.SetActive(true);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 21: startingPoints[21], groups 20, 21 and 22 active.
                case 21:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(true);
                    section21.SetActive(true);
                    section22.SetActive(true);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 22: startingPoints[22], groups 21, 22 and 23 on, the other 42 off.
                case 22:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(true);
                    section22.SetActive(true);
                    section23.SetActive(true);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 23: startingPoints[23], groups 22, 23 and 24 active.
                case 23:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(true);
                    section23.SetActive(true);
                    section24.SetActive(true);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 24: startingPoints[24], groups 23, 24 and 25 on. No fog change, since
                // 24 is not among the fog sections above.
                case 24:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(true);
                    section24.SetActive(true);
                    section25.SetActive(true);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 25: startingPoints[25], groups 24, 25 and 26 active. Fog is left as
                // it was; only the next section, 26, sets it.
                case 25:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(true);
                    section25.SetActive(true);
                    section26.SetActive(true);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 26: startingPoints[26], groups 25, 26 and 27 on. The fog density of
                // 0.1 was already set above, before this switch ran.
                case 26:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(true);
                    section26.SetActive(true);
                    section27.SetActive(true);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 27: startingPoints[27], groups 26, 27 and 28 active. Fog is not reset
                // here, so within one run a density set earlier by other code stays in effect.
                case 27:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(true);
                    section27.SetActive(true);
                    section28.SetActive(true);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 28: startingPoints[28], groups 27, 28 and 29 on.
                case 28:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(true);
                    section28.SetActive(true);
                    section29.SetActive(true);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 29: startingPoints[29], groups 28, 29 and 30 active, the rest off.
                case 29:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(true);
                    section29.SetActive(true);
                    section30.SetActive(true);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 30: startingPoints[30], groups 29, 30 and 31 on. The far clip is
                // still 60, since 30 is below 40.
                case 30:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(true);
                    section30.SetActive(true);
                    section31.SetActive(true);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 31: startingPoints[31], groups 30, 31 and 32 active.
                case 31:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(true);
                    section31.SetActive(true);
                    section32.SetActive(true);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 32: startingPoints[32], groups 31, 32 and 33 on, the other 42 off.
                case 32:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(true);
                    section32.SetActive(true);
                    section33.SetActive(true);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 33: startingPoints[33], groups 32, 33 and 34 active, with fog density
                // 0.1 already applied above.
                case 33:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(true);
                    section33.SetActive(true);
                    section34.SetActive(true);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 34: startingPoints[34], groups 33, 34 and 35 on. No fog change for
                // 34.
                case 34:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(true);
                    section34.SetActive(true);
                    section35.SetActive(true);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 35: startingPoints[35], groups 34, 35 and 36 active.
                case 35:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(true);
                    section35.SetActive(true);
                    section36.SetActive(true);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 36: startingPoints[36], groups 35, 36 and 37 on, everything else off.
                case 36:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(true);
                    section36.SetActive(true);
                    section37.SetActive(true);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 37: startingPoints[37], groups 36, 37 and 38 active; fog 0.1 from the
                // test above.
                case 37:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(true);
                    section37.SetActive(true);
                    section38.SetActive(true);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 38: startingPoints[38], groups 37, 38 and 39 on; fog 0.1 as for 37.
                case 38:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(true);
                    section38.SetActive(true);
                    section39.SetActive(true);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 39: startingPoints[39], groups 38, 39 and 40 active, fog 0.1. It is
                // the last restored section with a far clip of 60.
                case 39:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(true);
                    section39.SetActive(true);
                    section40.SetActive(true);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 40: startingPoints[40], groups 39, 40 and 41 on. Fog density is 0.04,
                // and Update raises the far clip to 300 from here.
                case 40:
                    // The same zero-time move, here to the marker at index 40; the array must hold
                    // at least 41 entries for this line to succeed.
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(true);
                    section40.SetActive(true);
                    section41.SetActive(true);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 41: startingPoints[41], groups 40, 41 and 42 active. Fog is not set,
                // so it keeps whatever density was current; Update uses a far clip of 300 and the
                // old sky.
                case 41:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(true);
                    section41.SetActive(true);
                    section42.SetActive(true);
                    section43.SetActive(false);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 42: startingPoints[42], groups 41, 42 and 43 on, far clip 300.
                case 42:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(true);
                    section42.SetActive(true);
                    section43.SetActive(true);
                    section44.SetActive(false);
                    section45.SetActive(false);
                    break;
                // Restore at 43: startingPoints[43], groups 42, 43 and 44 active. This is the last
                // restored section with oldSkyBox.
                case 43:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(true);
                    section43.SetActive(true);
                    section44.SetActive(true);
                    section45.SetActive(false);
                    break;
                // Restore at 44: startingPoints[44], groups 43, 44 and 45 on, the last three-group
                // window. Update switches to newSkyBox and keeps the far clip at 300.
                case 44:
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(true);
                    section44.SetActive(true);
                    section45.SetActive(true);
                    break;
                // Restore at 45: startingPoints[45], which needs an array of 46 entries, and only
                // groups 44 and 45 active, since no group lies beyond 45. Update raises the far
                // clip to 1000.
                case 45:
                    // Last use of the marker array in this class; index 45 is the highest any case
                    // reads.
                    iTween.MoveTo(player, iTween.Hash("position", startingPoints[sectionNumber].transform.position, "time", 0f, "easetype", iTween.EaseType.linear));
                    iTween.RotateTo(player, iTween.Hash("rotation", startingPoints[sectionNumber].transform.rotation.eulerAngles, "time", 0f, "easetype", iTween.EaseType.linear));

                    section1.SetActive(false);
                    section2.SetActive(false);
                    section3.SetActive(false);
                    section4.SetActive(false);
                    section5.SetActive(false);
                    section6.SetActive(false);
                    section7.SetActive(false);
                    section8.SetActive(false);
                    section9.SetActive(false);
                    section10.SetActive(false);
                    section11.SetActive(false);
                    section12.SetActive(false);
                    section13.SetActive(false);
                    section14.SetActive(false);
                    section15.SetActive(false);
                    section16.SetActive(false);
                    section17.SetActive(false);
                    section18.SetActive(false);
                    section19.SetActive(false);
                    section20.SetActive(false);
                    section21.SetActive(false);
                    section22.SetActive(false);
                    section23.SetActive(false);
                    section24.SetActive(false);
                    section25.SetActive(false);
                    section26.SetActive(false);
                    section27.SetActive(false);
                    section28.SetActive(false);
                    section29.SetActive(false);
                    section30.SetActive(false);
                    section31.SetActive(false);
                    section32.SetActive(false);
                    section33.SetActive(false);
                    section34.SetActive(false);
                    section35.SetActive(false);
                    section36.SetActive(false);
                    section37.SetActive(false);
                    section38.SetActive(false);
                    section39.SetActive(false);
                    section40.SetActive(false);
                    section41.SetActive(false);
                    section42.SetActive(false);
                    section43.SetActive(false);
                    section44.SetActive(true);
                    section45.SetActive(true);
                    break;

            }
        } catch {
            // Reached when a start point or section field is missing. sectionNumber and any fog
            // change made above this point stay in effect.
            print("Error Loading section");
            Debug.Log("Error Loading section");
        }
        


    }

    /// <summary>
    /// Restores the flashlight from PlayerPrefs; Start calls it last, after LoadSection. Only a
    /// stored 1 has an effect: it sets hasFlashlight and switches on the light's animator. A stored
    /// 0 or a missing key changes nothing, so hasFlashlight keeps its inspector value.
    /// </summary>
    public void LoadItems() {

        try {
            Int32 HasFlashLight = 0;
            // The same key SaveSection writes; it must match character for character, or the
            // default 0 is read.
            HasFlashLight = PlayerPrefs.GetInt("DESCENT_HAS_FLASHLIGH");
            if (HasFlashLight == 1) {
                // Set before the Find call, so the flag is true even if the light object cannot be
                // found.
                this.hasFlashlight = true;
                // GameObject.Find searches by name and returns only active objects, so the light
                // must be active and named exactly PlayerFlashLight when Start runs. Otherwise
                // GetComponent is called on null and the catch below reports it. The animator's On
                // bool is set to true.
                GameObject.Find("PlayerFlashLight").GetComponent<Animator>().SetBool("On", true);
            }
        } catch {
            // Reached when the light object or its Animator is missing; hasFlashlight stays true
            // in that case.
            print("Error loading items");
            Debug.Log("Error loading items");
        }
        

    }

    /// <summary>
    /// Clears the blood effect on both camera filters: each of the twelve Blood_ values is set to
    /// 0, then both components are disabled. There is no try block, so a null blood or blood2
    /// throws to the caller. If blood is null nothing changes; if only blood2 is null, blood has
    /// been zeroed but stays enabled.
    /// </summary>
    public void TurnOffBloodOnCams() {

            // Values are zeroed before the components are disabled, so if either filter is enabled
            // again later it starts with all twelve values at 0.
            blood.Blood_1 = 0;
            blood.Blood_2 = 0;
            blood.Blood_3 = 0;
            blood.Blood_4 = 0;
            blood.Blood_5 = 0;
            blood.Blood_6 = 0;
            blood.Blood_7 = 0;
            blood.Blood_8 = 0;
            blood.Blood_9 = 0;
            blood.Blood_10 = 0;
            blood.Blood_11 = 0;
            blood.Blood_12 = 0;

            // The same twelve fields on the second filter, in the same order.
            blood2.Blood_1 = 0;
            blood2.Blood_2 = 0;
            blood2.Blood_3 = 0;
            blood2.Blood_4 = 0;
            blood2.Blood_5 = 0;
            blood2.Blood_6 = 0;
            blood2.Blood_7 = 0;
            blood2.Blood_8 = 0;
            blood2.Blood_9 = 0;
            blood2.Blood_10 = 0;
            blood2.Blood_11 = 0;
            blood2.Blood_12 = 0;

            // Disabling both comes last; Unity does not run image effects on disabled components,
            // so neither filter renders after this.
            blood.enabled = false;
            blood2.enabled = false;

    }

    public void TurnOnHeaven() {
       
    }

    /// <summary>
    /// Deactivates every section object this class holds, including sectionFlash and section0,
    /// the first of which no other method here reaches. It changes neither sectionNumber nor the save, and
    /// Update keeps choosing clip and sky from the current number. Nothing here is caught, so an
    /// unassigned field throws to the caller and leaves every field after it untouched.
    /// </summary>
    public void TurnOffAllSections() {
        // Switched off first, so it is cleared even if a later section field is missing.
        sectionFlash.SetActive(false);
        // TurnOffSection(0) deactivates section0 as well.
        section0.SetActive(false);
        // From here down come the same 1 to 45 groups the switches control; TurnOnSection can
        // bring single groups back afterwards.
        section1.SetActive(false);
        section2.SetActive(false);
        section3.SetActive(false);
        section4.SetActive(false);
        section5.SetActive(false);
        section6.SetActive(false);
        section7.SetActive(false);
        section8.SetActive(false);
        section9.SetActive(false);
        section10.SetActive(false);
        section11.SetActive(false);
        section12.SetActive(false);
        section13.SetActive(false);
        section14.SetActive(false);
        section15.SetActive(false);
        section16.SetActive(false);
        section17.SetActive(false);
        section18.SetActive(false);
        section19.SetActive(false);
        section20.SetActive(false);
        section21.SetActive(false);
        section22.SetActive(false);
        section23.SetActive(false);
        section24.SetActive(false);
        section25.SetActive(false);
        section26.SetActive(false);
        section27.SetActive(false);
        section28.SetActive(false);
        section29.SetActive(false);
        section30.SetActive(false);
        section31.SetActive(false);
        section32.SetActive(false);
        section33.SetActive(false);
        section34.SetActive(false);
        section35.SetActive(false);
        section36.SetActive(false);
        section37.SetActive(false);
        section38.SetActive(false);
        section39.SetActive(false);
        section40.SetActive(false);
        section41.SetActive(false);
        section42.SetActive(false);
        section43.SetActive(false);
        section44.SetActive(false);
        section45.SetActive(false);
    }

}
