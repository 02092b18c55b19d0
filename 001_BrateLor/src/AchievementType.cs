/*
 * Names the achievements that are asked for by kind rather than by number. NoteReader requests
 * SECRETS_1 when half of the notes are collected (15) and SECRETS_2 when all of them are (30);
 * AchievementUnlocker turns them into the half notes and full notes achievements.
 */

public class AchievementType
{
    public enum AchievementList
    {
        SECRETS_1,
        SECRETS_2
    }
}
