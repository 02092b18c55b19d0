// The host's part shared by the cutscene, chase and ending tests (S3, S4, S5): the player with its
// camera, and the small pieces of the game scene those jobs reach for.
using UnityEngine;
using UnityEngine.UI;

public abstract class CutsceneWorld : World
{
    protected readonly GameObject player;
    protected readonly Camera playerCam;

    protected CutsceneWorld()
    {
        player = Player(Vector3.zero);
        playerCam = player.transform.Find("FPSCamera").GetComponent<Camera>();
    }

    /// <summary>A controller of another job, present for the flags the cutscene reads; its own logic stays off.</summary>
    protected static T Idle<T>(string name) where T : Behaviour
    {
        T c = Add<T>(name);
        c.enabled = false;
        return c;
    }

    protected static I2FadeInOut Fader() { GameObject f = Obj("Fade Panel"); f.AddComponent<Image>(); return f.AddComponent<I2FadeInOut>(); }

    /// <summary>The "Unlocker" object: AchievementUnlocker passing on to SteamStatsAndAchievements.</summary>
    protected static AchievementUnlocker Unlocker()
    {
        GameObject u = Obj("Unlocker");
        u.AddComponent(typeof(AchievementUnlocker).Assembly.GetType("SteamStatsAndAchievements")); // an internal class of the game
        return u.AddComponent<AchievementUnlocker>();
    }

    protected static GameObject Point(string name, float x, float y, float z, float yaw = 0f)
    {
        GameObject p = Obj(name, new Vector3(x, y, z));
        p.transform.rotation = Quaternion.Euler(0, yaw, 0);
        return p;
    }

    /// <summary>The player walks into the trigger.</summary>
    protected void Enter(GameObject trigger)
    {
        player.transform.position = trigger.transform.position;
        Engine.Frame(2);
    }

    protected bool PlayerInControl() => playerCam.enabled && player.GetComponent<vp_FPController>().enabled && player.GetComponent<vp_FPInput>().enabled;
}
