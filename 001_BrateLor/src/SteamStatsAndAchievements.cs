/*
 * Unlocks Steam achievements from public flags that other objects set, then pushes them to Steam's
 * servers. OnEnable registers three Steamworks callbacks. Update requests the user's stats once,
 * and it scans the achievement table only after OnUserStatsReceived reports success for this app.
 * Each not-yet-achieved entry whose flag is true is marked locally and sent with SetAchievement,
 * which raises m_bStoreStats so the same Update calls StoreStats, retrying on later frames until
 * that call succeeds. The stored callbacks only log, except that a validation failure reloads the
 * states. Render draws the table and a reset button with immediate-mode GUI.
 */
using UnityEngine;
using Steamworks;

/// <summary>
/// This is our game statistics and achievements class, at the start of the game we request the user's stats from the Steam servers
/// When this is finished the m_bStatsValid boolean will be set to true and it will be ok to read and update stats and achievements
/// If we have stats to update, we set the m_bStoreStats to true and Steamworks will update the servers with our data in the next frame
/// </summary>
class SteamStatsAndAchievements : MonoBehaviour
{
    // Game ID
    private CGameID m_GameID;

    // Did we get the stats from Steam?
    private bool m_bRequestedStats;
    /// <summary>
    /// Becomes true only when a stats callback for this app arrives with an OK result. Until then
    /// Update reads no flag, so flags set early are acted on later rather than lost.
    /// </summary>
    private bool m_bStatsValid;

    // Should we store stats this frame?
    private bool m_bStoreStats;

    //Custom Stats And Achievements Example - Needed variables
    private float m_flGameFeetTraveled;
    /// <summary>
    /// Holds Time.time, in seconds, at the moment OnGameStateChange sees the game become active,
    /// and serves as the start point for the duration below.
    /// </summary>
    private float m_ulTickCountGameStart;
    /// <summary>
    /// Set when the game is won or lost, as Time.time minus the start time; for example a start of
    /// 12.5 and an end of 312.5 give 300 seconds.
    /// </summary>
    private double m_flGameDurationSeconds;

    /// <summary>
    /// Once a section flag is true, it unlocks the SECTION achievement with the same number on the
    /// next Update after stats are valid. Setting it back to false locks nothing again, because
    /// achieved entries are skipped.
    /// </summary>
    public bool section1 = false;

    public bool section2 = false;

    public bool section3 = false;

    public bool section4 = false;

    public bool section5 = false;

    public bool section6 = false;

    public bool section7 = false;

    public bool section8 = false;

    public bool section9 = false;

    public bool section10 = false;

    public bool section11 = false;

    public bool section12 = false;

    public bool section13 = false;

    public bool section14 = false;

    public bool section15 = false;

    public bool section16 = false;

    public bool section17 = false;

    public bool section18 = false;

    public bool section19 = false;

    public bool section20 = false;

    public bool section21 = false;

    public bool section22 = false;

    public bool section23 = false;

    public bool section24 = false;

    public bool section25 = false;

    public bool section26 = false;

    public bool section27 = false;

    public bool section28 = false;

    public bool section29 = false;

    public bool section30 = false;

    public bool section31 = false;

    public bool section32 = false;

    public bool section33 = false;

    public bool section34 = false;

    public bool section35 = false;

    public bool section36 = false;

    public bool section37 = false;

    public bool section38 = false;

    public bool section39 = false;

    public bool section40 = false;

    public bool section41 = false;

    public bool section42 = false;

    public bool section43 = false;

    public bool section44 = false;

    public bool section45 = false;


    /// <summary>
    /// Item and puzzle flags work like the section flags: each is checked in exactly one switch
    /// case against its own enum member.
    /// </summary>
    public bool flashlight = false;

    public bool halfNote = false;

    /// <summary>
    /// fullNote and halfNote are independent flags; unlocking FULL_NOTES neither sets nor needs
    /// halfNote.
    /// </summary>
    public bool fullNote = false;

    public bool picture = false;

    public bool letterLightPuzzle = false;

    public bool picturePuzzle = false;

    public bool leftAreaPuzzle = false;

    public bool rightAreaPuzzle = false;

    /// <summary>
    /// The chase flag feeds the SURVIVE_A_CHASE achievement, whose enum name differs from the field
    /// name.
    /// </summary>
    public bool chase = false;

    public bool deathLetters = false;

    /// <summary>
    /// heaven drives the HEAVEN achievement, the last entry in both the enum and the table.
    /// </summary>
    public bool heaven = false;

    //Callbacks
    protected Callback<UserStatsReceived_t> m_UserStatsReceived;
    /// <summary>
    /// The Callback objects are kept in fields so they stay referenced for as long as this
    /// component lives. Each one forwards a single Steam result type to a handler below.
    /// </summary>
    protected Callback<UserStatsStored_t> m_UserStatsStored;
    /// <summary>
    /// Fires for each achievement stored, including progress reports, and is handled by
    /// OnAchievementStored.
    /// </summary>
    protected Callback<UserAchievementStored_t> m_UserAchievementStored;

    /// <summary>
    /// There are listed here. 
    /// </summary>
    enum Achievement : int
    {
        /// <summary>
        /// Each member's ToString text is the API name passed to SetAchievement and GetAchievement,
        /// so renaming a member changes which Steam achievement it addresses. The members take
        /// values 0 to 54 in declaration order.
        /// </summary>
        SECTION_1,
        SECTION_2,
        SECTION_3,
        SECTION_4,
        SECTION_5,
        SECTION_6,
        SECTION_7,
        SECTION_8,
        SECTION_9,
        SECTION_10,
        SECTION_11,
        SECTION_12,
        SECTION_13,
        SECTION_14,
        SECTION_15,
        SECTION_16,
        SECTION_17,
        SECTION_18,
        SECTION_19,
        SECTION_20,
        SECTION_21,
        SECTION_22,
        SECTION_23,
        SECTION_24,
        SECTION_25,
        SECTION_26,
        SECTION_27,
        SECTION_28,
        SECTION_29,
        SECTION_30,
        SECTION_31,
        SECTION_32,
        SECTION_33,
        SECTION_34,
        SECTION_35,
        SECTION_36,
        SECTION_37,
        SECTION_38,
        SECTION_39,
        SECTION_40,
        SECTION_41,
        SECTION_42,
        SECTION_43,
        SECTION_44,
        SECTION_45,
        /// <summary>
        /// The non-section achievements follow; FLASHLIGHT has the value 45, right after the 45
        /// section members 0 to 44.
        /// </summary>
        FLASHLIGHT,
        HALF_NOTES,
        FULL_NOTES,
        PICTURE,
        LETTER_LIGHT_PUZZLE,
        PICTURE_PUZZLE,
        LEFT_AREA_PUZZLE,
        RIGHT_AREA_PUZZLE,
        SURVIVE_A_CHASE,
        HEAVEN
    };

    //Achievement array which will hold data about the achievements and their state
    private Achievement_t[] m_Achievements = new Achievement_t[] { new Achievement_t(Achievement.SECTION_1, "Complete Section 1", ""),
                                                                           new Achievement_t(Achievement.SECTION_2, "Complete Section 2", ""),
                                                                           new Achievement_t(Achievement.SECTION_3, "Complete Section 3", ""),
                                                                           new Achievement_t(Achievement.SECTION_4, "Complete Section 4", ""),
                                                                           new Achievement_t(Achievement.SECTION_5, "Complete Section 5", ""),
                                                                           new Achievement_t(Achievement.SECTION_6, "Complete Section 6", ""),
                                                                           new Achievement_t(Achievement.SECTION_7, "Complete Section 7", ""),
                                                                           new Achievement_t(Achievement.SECTION_8, "Complete Section 8", ""),
                                                                           new Achievement_t(Achievement.SECTION_9, "Complete Section 9", ""),
                                                                           new Achievement_t(Achievement.SECTION_10, "Complete Section 10", ""),
                                                                           new Achievement_t(Achievement.SECTION_11, "Complete Section 11", ""),
                                                                           new Achievement_t(Achievement.SECTION_12, "Complete Section 12", ""),
                                                                           new Achievement_t(Achievement.SECTION_13, "Complete Section 13", ""),
                                                                           new Achievement_t(Achievement.SECTION_14, "Complete Section 14", ""),
                                                                           new Achievement_t(Achievement.SECTION_15, "Complete Section 15", ""),
                                                                           new Achievement_t(Achievement.SECTION_16, "Complete Section 16", ""),
                                                                           new Achievement_t(Achievement.SECTION_17, "Complete Section 17", ""),
                                                                           new Achievement_t(Achievement.SECTION_18, "Complete Section 18", ""),
                                                                           new Achievement_t(Achievement.SECTION_19, "Complete Section 19", ""),
                                                                           new Achievement_t(Achievement.SECTION_20, "Complete Section 20", ""),
                                                                           new Achievement_t(Achievement.SECTION_21, "Complete Section 21", ""),
                                                                           new Achievement_t(Achievement.SECTION_22, "Complete Section 22", ""),
                                                                           new Achievement_t(Achievement.SECTION_23, "Complete Section 23", ""),
                                                                           new Achievement_t(Achievement.SECTION_24, "Complete Section 24", ""),
                                                                           new Achievement_t(Achievement.SECTION_25, "Complete Section 25", ""),
                                                                           new Achievement_t(Achievement.SECTION_26, "Complete Section 26", ""),
                                                                           new Achievement_t(Achievement.SECTION_27, "Complete Section 27", ""),
                                                                           new Achievement_t(Achievement.SECTION_28, "Complete Section 28", ""),
                                                                           new Achievement_t(Achievement.SECTION_29, "Complete Section 29", ""),
                                                                           new Achievement_t(Achievement.SECTION_30, "Complete Section 30", ""),
                                                                           new Achievement_t(Achievement.SECTION_31, "Complete Section 31", ""),
                                                                           new Achievement_t(Achievement.SECTION_32, "Complete Section 32", ""),
                                                                           new Achievement_t(Achievement.SECTION_33, "Complete Section 33", ""),
                                                                           new Achievement_t(Achievement.SECTION_34, "Complete Section 34", ""),
                                                                           new Achievement_t(Achievement.SECTION_35, "Complete Section 35", ""),
                                                                           new Achievement_t(Achievement.SECTION_36, "Complete Section 36", ""),
                                                                           new Achievement_t(Achievement.SECTION_37, "Complete Section 37", ""),
                                                                           new Achievement_t(Achievement.SECTION_38, "Complete Section 38", ""),
                                                                           new Achievement_t(Achievement.SECTION_39, "Complete Section 39", ""),
                                                                           new Achievement_t(Achievement.SECTION_40, "Complete Section 40", ""),
                                                                           new Achievement_t(Achievement.SECTION_41, "Complete Section 41", ""),
                                                                           new Achievement_t(Achievement.SECTION_42, "Complete Section 42", ""),
                                                                           new Achievement_t(Achievement.SECTION_43, "Complete Section 43", ""),
                                                                           new Achievement_t(Achievement.SECTION_44, "Complete Section 44", ""),
                                                                           new Achievement_t(Achievement.SECTION_45, "Complete Section 45", ""),
                                                                            new Achievement_t(Achievement.FLASHLIGHT, "Find a Flaslight", ""),
                                                                            new Achievement_t(Achievement.HALF_NOTES, "Find half of all notes", ""),
                                                                            new Achievement_t(Achievement.FULL_NOTES, "Find all notes", ""),
                                                                            new Achievement_t(Achievement.PICTURE, "Complete the picture", ""),
                                                                            new Achievement_t(Achievement.LETTER_LIGHT_PUZZLE, "Light up the correct letters", ""),
                                                                            new Achievement_t(Achievement.PICTURE_PUZZLE, "Light the correct picture images", ""),
                                                                            new Achievement_t(Achievement.LEFT_AREA_PUZZLE, "Complete left area puzzle", ""),
                                                                            new Achievement_t(Achievement.RIGHT_AREA_PUZZLE, "Complete right area puzzle", ""),
                                                                            new Achievement_t(Achievement.SURVIVE_A_CHASE, "Survive a chase encounter", ""),
                                                                            new Achievement_t(Achievement.HEAVEN, "Find a way into Heaven", "")
                                                                    };

    /// <summary>
    /// Runs before the first Update and again whenever the component is re-enabled. If Steamworks
    /// is not initialized it returns before registering callbacks, and nothing else here registers
    /// them, so no stats callback can set m_bStatsValid for this enable.
    /// </summary>
    void OnEnable()
    {
        if (!SteamManager.Initialized)
            return;

        // Cache the GameID for use in the Callbacks
        m_GameID = new CGameID(SteamUtils.GetAppID());

        // The handlers compare incoming game IDs against m_GameID, which is why it is cached
        // before they are registered.
        m_UserStatsReceived = Callback<UserStatsReceived_t>.Create(OnUserStatsReceived);
        m_UserStatsStored = Callback<UserStatsStored_t>.Create(OnUserStatsStored);
        m_UserAchievementStored = Callback<UserAchievementStored_t>.Create(OnAchievementStored);

        // These need to be reset to get the stats upon an Assembly reload in the editor.
        m_bRequestedStats = false;
        // Clearing m_bStatsValid also stops Update from unlocking anything until fresh data has
        // arrived.
        m_bStatsValid = false;
    }

    /// <summary>
    /// Drives the whole cycle each frame: request stats until a request is accepted, wait for valid
    /// stats, unlock any flagged achievements, then store. Unlocks made during this call are stored
    /// at its end, not a frame later.
    /// </summary>
    private void Update()
    {
        // This gate runs every frame, so without Steamworks the component stays idle instead of
        // calling into it.
        if (!SteamManager.Initialized)
            return;

        // Get info from Steam
        if (!m_bRequestedStats)
        {
            // Is Steam Loaded? if no, can't get stats, done
            if (!SteamManager.Initialized)
            {
                m_bRequestedStats = true;
                return;
            }

            // If yes, request our stats
            bool bSuccess = SteamUserStats.RequestCurrentStats();

            // This function should only return false if we weren't logged in, and we already checked that.
            // But handle it being false again anyway, just ask again later.
            m_bRequestedStats = bSuccess;
        }

        // Returns here until OnUserStatsReceived has loaded the achieved states. Scanning earlier
        // would compare against the table's initial false values and send achievements again that
        // the user already has.
        if (!m_bStatsValid)
            return;

        // Achievement_t is a class, so ach refers to the table entry itself and
        // UnlockAchievement's change to m_bAchieved persists. With a struct, the method would
        // change a copy.
        foreach (Achievement_t ach in m_Achievements)
        {
            // Skipping achieved entries means each achievement is sent at most once per loaded
            // state. For instance, a SECTION_3 already unlocked on the server is read as achieved
            // and never sent again, even while section3 is true.
            if (!ach.m_bAchieved)
            {
                // Cases are matched by enum value, so their order need not follow the enum, and
                // each case reads only its own flag.
                switch (ach.m_eAchievementID)
                {
                    // SECTION_1 to SECTION_45 map one to one onto section1 to section45. The
                    // switch has no default, so an enum member without a case can never unlock.
                    case Achievement.SECTION_1:
                        if (section1 == true)
                        {
                            // UnlockAchievement marks the entry and queues a store; nothing
                            // reaches Steam's servers until StoreStats runs below.
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_2:
                        if (section2 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_3:
                        if (section3 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_4:
                        if (section4 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_5:
                        if (section5 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_6:
                        if (section6 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_7:
                        if (section7 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_8:
                        if (section8 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_9:
                        if (section9 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_10:
                        if (section10 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_11:
                        if (section11 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_12:
                        if (section12 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_13:
                        if (section13 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_14:
                        if (section14 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break; case Achievement.SECTION_15:
                        if (section15 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_16:
                        if (section16 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_17:
                        if (section17 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_18:
                        if (section18 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_19:
                        if (section19 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_20:
                        if (section20 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_21:
                        if (section21 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_22:
                        if (section22 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_23:
                        if (section23 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_24:
                        if (section24 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_25:
                        if (section25 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_26:
                        if (section26 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_27:
                        if (section27 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_28:
                        if (section28 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break; case Achievement.SECTION_29:
                        if (section29 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_30:
                        if (section30 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_31:
                        if (section31 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_32:
                        if (section32 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_33:
                        if (section33 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_34:
                        if (section34 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_35:
                        if (section35 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_36:
                        if (section36 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_37:
                        if (section37 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_38:
                        if (section38 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_39:
                        if (section39 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_40:
                        if (section40 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_41:
                        if (section41 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_42:
                        if (section42 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_43:
                        if (section43 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_44:
                        if (section44 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                    case Achievement.SECTION_45:
                        if (section45 == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;


                    // From here on the cases cover items and puzzles, each tied to one flag field.
                    case Achievement.FLASHLIGHT:
                        if (flashlight == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    case Achievement.PICTURE:
                        if (picture == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    // HALF_NOTES is checked separately from FULL_NOTES, so both can unlock in the
                    // same frame if both flags are true.
                    case Achievement.HALF_NOTES:
                        if (halfNote == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    case Achievement.FULL_NOTES:
                        if (fullNote == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    case Achievement.LETTER_LIGHT_PUZZLE:
                        if (letterLightPuzzle == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    case Achievement.PICTURE_PUZZLE:
                        if (picturePuzzle == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    case Achievement.LEFT_AREA_PUZZLE:
                        if (leftAreaPuzzle == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    case Achievement.RIGHT_AREA_PUZZLE:
                        if (rightAreaPuzzle == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    // SURVIVE_A_CHASE reads the field named chase.
                    case Achievement.SURVIVE_A_CHASE:
                        if (chase == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;

                    case Achievement.HEAVEN:
                        if (heaven == true)
                        {
                            UnlockAchievement(ach);
                        }

                        break;
                }
            }
        }

        // Store stats in the Steam database if necessary
        if (m_bStoreStats)
        {
            // already set any achievements in UnlockAchievement

            // pass the stats to Steam
            bool bSuccess = SteamUserStats.StoreStats();
            // If StoreStats returns false, the flag stays set and the next frame tries again. A
            // true result only means the request was sent; the outcome arrives in
            // OnUserStatsStored.
            m_bStoreStats = !bSuccess; // loop while we failed
        }
    }

    //Accrue the distance traveled over the course of the game
    public void AddDistanceTraveled(float flDistance)
    {
        // Adds without any sign or range check; the total goes back to zero when OnGameStateChange
        // reports an active game.
        m_flGameFeetTraveled += flDistance;
    }

    /// <summary>
    /// Ignored until stats are valid, so state changes during loading neither reset the counters
    /// nor trigger a store.
    /// </summary>
    public void OnGameStateChange(EClientGameState eNewState)
    {
        if (!m_bStatsValid)
            return;

        // Entering the active state restarts both the distance total and the start time.
        if (eNewState == EClientGameState.k_EClientGameActive)
        {
            //reset some of the game values we keep to track
            m_flGameFeetTraveled = 0.0f;
            // Time.time is seconds since startup, so the start point is a float second count.
            m_ulTickCountGameStart = UnityEngine.Time.time;
        }
        else if (eNewState == EClientGameState.k_EClientGameWinner ||
                eNewState == EClientGameState.k_EClientGameLoser)
        {
            // Game Won or lost!
            //We can check who won the game with the eNewState, but we dont need to - we don't have any achievements to check

            //Duration of game in seconds - used for our stats
            m_flGameDurationSeconds = UnityEngine.Time.time - m_ulTickCountGameStart;

            // We want to update our stats when the game is over
            m_bStoreStats = true;
        }
    }

    //-----------------------------------------------------------------------------
    // Purpose: Unlock an achievement
    //-----------------------------------------------------------------------------
    private void UnlockAchievement(Achievement_t achievement)
    {
        // Marking the entry locally is what stops Update from calling SetAchievement for it again
        // on later frames.
        achievement.m_bAchieved = true;

        //Call Steam functions to unlock the achievement for the user
        //Unlock the Achievement
        SteamUserStats.SetAchievement(achievement.m_eAchievementID.ToString());

        //Store Stats
        m_bStoreStats = true;
    }

    //-----------------------------------------------------------------------------
    // Purpose: We have stats data from Steam. It is authoritative, so update
    //			our data with those results now.
    //-----------------------------------------------------------------------------
    private void OnUserStatsReceived(UserStatsReceived_t pCallback)
    {
        // Without Steamworks initialized none of the calls below can be made, so the callback is
        // dropped.
        if (!SteamManager.Initialized)
            return;

        // we may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            // A failed result leaves m_bStatsValid false. Because m_bRequestedStats is already
            // true, Update does not request again, so achievements stay unchecked until the
            // component is re-enabled and OnEnable clears that flag.
            if (EResult.k_EResultOK == pCallback.m_eResult)
            {
                Debug.Log("Received stats and achievements from Steam\n");

                // Update reads this flag on its next run and starts the unlock scan.
                m_bStatsValid = true;

                // load achievements
                foreach (Achievement_t ach in m_Achievements)
                {
                    // The out argument writes straight into the table entry, which works because
                    // Achievement_t is a class. The returned bool tells whether Steam knows this
                    // API name.
                    bool ret = SteamUserStats.GetAchievement(ach.m_eAchievementID.ToString(), out ach.m_bAchieved);
                    if (ret)
                    {
                        // On success the table's built-in text is replaced by the display name and
                        // description from Steam; on failure the built-in text stays.
                        ach.m_strName = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "name");
                        ach.m_strDescription = SteamUserStats.GetAchievementDisplayAttribute(ach.m_eAchievementID.ToString(), "desc");
                    }
                    else
                    {
                        Debug.LogWarning("SteamUserStats.GetAchievement failed for Achievement " + ach.m_eAchievementID +
                                          "\nIs it registered in the Steam Partner site?");
                    }
                }

            }
            else
            {
                Debug.Log("RequestStats - failed, " + pCallback.m_eResult);
            }
        }
    }

    //-----------------------------------------------------------------------------
    // Purpose: Stats have been stored
    //-----------------------------------------------------------------------------
    private void OnUserStatsStored(UserStatsStored_t pCallback)
    {
        // we may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            // OK means the store reached the server, and nothing changes locally.
            if (EResult.k_EResultOK == pCallback.m_eResult)
            {
                Debug.Log("StoreStats - success");
            }
            else if (EResult.k_EResultInvalidParam == pCallback.m_eResult)
            {
                // One or more stats we set broke a constraint. They've been reverted,
                // and we should re-iterate the values now to keep in sync.
                Debug.Log("StoreStats - some failed to validate");
                // Fake up a callback here so that we re-load the values.
                UserStatsReceived_t callback = new UserStatsReceived_t();
                callback.m_eResult = EResult.k_EResultOK;
                // Setting the game ID from m_GameID lets the built callback pass the ID check in
                // OnUserStatsReceived. That method then reads every achievement state and display
                // text again.
                callback.m_nGameID = (ulong)m_GameID;
                OnUserStatsReceived(callback);
            }
            else
            {
                Debug.Log("StoreStats - failed, " + pCallback.m_eResult);
            }
        }
    }

    //-----------------------------------------------------------------------------
    // Purpose: An achievement was stored
    //-----------------------------------------------------------------------------
    private void OnAchievementStored(UserAchievementStored_t pCallback)
    {
        // we may get callbacks for other games' stats arriving, ignore them
        if ((ulong)m_GameID == pCallback.m_nGameID)
        {
            // A max progress of zero marks a full unlock. Any other value is a progress report, so
            // 3 of 10 is logged as (3,10).
            if (0 == pCallback.m_nMaxProgress)
            {
                Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' unlocked!");
            }
            else
            {
                Debug.Log("Achievement '" + pCallback.m_rgchAchievementName + "' progress callback, (" + pCallback.m_nCurProgress + "," + pCallback.m_nMaxProgress + ")");
            }
        }
    }

    //-----------------------------------------------------------------------------
    // Purpose: Display the user's stats and achievements
    //-----------------------------------------------------------------------------
    public void Render()
    {
        // GUILayout calls only work inside OnGUI, so this must be called from an OnGUI method.
        // Without Steamworks it shows a single label and stops.
        if (!SteamManager.Initialized)
        {
            GUILayout.Label("Steamworks not Initialized");
            return;
        }

        // The area is 300 pixels wide against the right edge, so on a 1920-wide screen it starts
        // at x 1620. It is 800 pixels tall.
        GUILayout.BeginArea(new Rect(Screen.width - 300, 0, 300, 800));
        // Each entry gets its API name, its name and description, and its local achieved flag,
        // followed by 20 pixels of space.
        foreach (Achievement_t ach in m_Achievements)
        {
            GUILayout.Label(ach.m_eAchievementID.ToString());
            GUILayout.Label(ach.m_strName + " - " + ach.m_strDescription);
            GUILayout.Label("Achieved: " + ach.m_bAchieved);
            GUILayout.Space(20);
        }

        if (GUILayout.Button("RESET STATS AND ACHIEVEMENTS"))
        {
            // Passing true resets achievements as well as stats on Steam's side. The local table
            // keeps its old achieved flags until the requested stats arrive and reload them.
            SteamUserStats.ResetAllStats(true);
            SteamUserStats.RequestCurrentStats();
            // Runs the active-state reset of distance and start time. The section and item flags
            // are left as they are, so any still true unlock again once the reloaded states come
            // in.
            OnGameStateChange(EClientGameState.k_EClientGameActive);
        }
        GUILayout.EndArea();
    }

    //-----------------------------------------------------------------------------
    // Purpose: Achievement information
    //-----------------------------------------------------------------------------
    private class Achievement_t
    {
        /// <summary>
        /// Also serves as the Steam API name, through ToString.
        /// </summary>
        public Achievement m_eAchievementID;
        public string m_strName;
        public string m_strDescription;
        /// <summary>
        /// Starts false, is overwritten with the server state in OnUserStatsReceived, and is then
        /// set true by UnlockAchievement.
        /// </summary>
        public bool m_bAchieved;

        /// <summary>
        /// name and desc are what Render shows until Steam's display text replaces them.
        /// </summary>
        public Achievement_t(Achievement achievementID, string name, string desc)
        {
            m_eAchievementID = achievementID;
            m_strName = name;
            m_strDescription = desc;
            m_bAchieved = false;
        }
    }

}
