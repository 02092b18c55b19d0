/*
 * Sits on the "Unlocker" object and passes achievement requests on to SteamStatsAndAchievements.
 * UnlockAchivementValue raises the public flag that matches the number: 1 to 45 are the sections,
 * 51 to 61 the item and puzzle achievements. SteamStatsAndAchievements.Update then does the unlock
 * itself once it has the user's stats, so a flag raised early is acted on later. Numbers without
 * a flag are ignored.
 */
using UnityEngine;

public class AchievementUnlocker : MonoBehaviour
{
    /// <summary>
    /// Null until FindStats finds a SteamStatsAndAchievements; both overloads of
    /// UnlockAchivementValue write their flags into it.
    /// </summary>
    private SteamStatsAndAchievements stats;

    // Use this for initialization
    void Start()
    {
        // A first lookup; the int overload repeats it later if this one found nothing.
        FindStats();
    }

    /// <summary>
    /// Prefers the component on this same GameObject and only then takes whichever one
    /// FindObjectOfType returns from the scene. If neither exists, stats stays null and callers
    /// must check it.
    /// </summary>
    void FindStats()
    {
        // Any exception thrown during the lookup is caught and printed, leaving stats as it was
        // before the call.
        try
        {
            // GetComponent gives null rather than throwing when the component is missing, so the
            // null check below is what decides whether the scene-wide search runs.
            stats = this.gameObject.GetComponent<SteamStatsAndAchievements>();
            if (stats == null)
            {
                stats = FindObjectOfType<SteamStatsAndAchievements>();
            }
        }
        catch
        {
            print("cant find steam stats and achievements");
        }
    }

    /// <summary>
    /// Maps each named kind to its number and goes through the int overload, so both entry points
    /// share the lookup retry and the flag switch; for example SECRETS_2 becomes 53 and sets
    /// fullNote.
    /// </summary>
    public void UnlockAchivementValue(AchievementType.AchievementList _achievement)
    {
        switch (_achievement)
        {
            case AchievementType.AchievementList.SECRETS_1:
                // 52 is the case that sets halfNote in the int overload.
                UnlockAchivementValue(52);          //half of all notes
                break;
            case AchievementType.AchievementList.SECRETS_2:
                UnlockAchivementValue(53);          //all notes
                break;
        }
    }

    /// <summary>
    /// Makes sure stats exists, then sets the one flag that the number names. It only ever raises
    /// flags and never lowers them, so asking twice for the same number just sets the same flag to
    /// true again.
    /// </summary>
    public void UnlockAchivementValue(int _value)
    {
        // Callers may ask before Start has run, so look again if nothing was found yet.
        if (stats == null)
        {
            FindStats();
        }
        // If the retry also failed, the request is dropped after the message; it is not stored
        // anywhere, so a later call has to ask again.
        if (stats == null)
        {
            print("cant find steam stats and achievements");
            return;
        }

        // Each case sets exactly one field. Numbers with no case, such as 0, negatives, 46 to 50
        // or anything above 61, fall through the switch and change nothing.
        switch (_value)
        {
            // Cases 1 to 45 follow one pattern: number n sets the field section followed by n, so
            // 7 sets section7.
            case 1:
                stats.section1 = true;
                break;
            case 2:
                stats.section2 = true;
                break;
            case 3:
                stats.section3 = true;
                break;
            case 4:
                stats.section4 = true;
                break;
            case 5:
                stats.section5 = true;
                break;
            case 6:
                stats.section6 = true;
                break;
            case 7:
                stats.section7 = true;
                break;
            case 8:
                stats.section8 = true;
                break;
            case 9:
                stats.section9 = true;
                break;
            case 10:
                stats.section10 = true;
                break;
            case 11:
                stats.section11 = true;
                break;
            case 12:
                stats.section12 = true;
                break;
            case 13:
                stats.section13 = true;
                break;
            case 14:
                stats.section14 = true;
                break;
            case 15:
                stats.section15 = true;
                break;
            case 16:
                stats.section16 = true;
                break;
            case 17:
                stats.section17 = true;
                break;
            case 18:
                stats.section18 = true;
                break;
            case 19:
                stats.section19 = true;
                break;
            case 20:
                stats.section20 = true;
                break;
            case 21:
                stats.section21 = true;
                break;
            case 22:
                stats.section22 = true;
                break;
            case 23:
                stats.section23 = true;
                break;
            case 24:
                stats.section24 = true;
                break;
            case 25:
                stats.section25 = true;
                break;
            case 26:
                stats.section26 = true;
                break;
            case 27:
                stats.section27 = true;
                break;
            case 28:
                stats.section28 = true;
                break;
            case 29:
                stats.section29 = true;
                break;
            case 30:
                stats.section30 = true;
                break;
            case 31:
                stats.section31 = true;
                break;
            case 32:
                stats.section32 = true;
                break;
            case 33:
                stats.section33 = true;
                break;
            case 34:
                stats.section34 = true;
                break;
            case 35:
                stats.section35 = true;
                break;
            case 36:
                stats.section36 = true;
                break;
            case 37:
                stats.section37 = true;
                break;
            case 38:
                stats.section38 = true;
                break;
            case 39:
                stats.section39 = true;
                break;
            case 40:
                stats.section40 = true;
                break;
            case 41:
                stats.section41 = true;
                break;
            case 42:
                stats.section42 = true;
                break;
            case 43:
                stats.section43 = true;
                break;
            case 44:
                stats.section44 = true;
                break;
            // 45 is the last section; the numbering jumps from here to 51.
            case 45:
                stats.section45 = true;
                break;
            // From 51 on, each number names one item, note, puzzle or event flag rather than a
            // section.
            case 51:
                stats.flashlight = true;
                break;
            case 52:
                stats.halfNote = true;
                break;
            case 53:
                stats.fullNote = true;
                break;
            case 54:
                stats.picture = true;
                break;
            case 55:
                stats.letterLightPuzzle = true;
                break;
            case 56:
                stats.picturePuzzle = true;
                break;
            case 57:
                stats.leftAreaPuzzle = true;
                break;
            case 58:
                stats.rightAreaPuzzle = true;
                break;
            case 59:
                stats.chase = true;
                break;
            case 60:
                stats.deathLetters = true;
                break;
            // 61 is the highest number handled.
            case 61:
                stats.heaven = true;
                break;
        }
    }
}
