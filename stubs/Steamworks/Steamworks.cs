// Stand-in for Steamworks.NET and the Steam client: an in-memory achievement service. Stats are
// requested, achievements set and stored as on Steam; the answers come back through the
// registered callbacks (UserStatsReceived_t, UserStatsStored_t, UserAchievementStored_t), which
// are run once per frame of the player loop, as SteamAPI.RunCallbacks runs them in the game.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Steamworks
{
    public enum EResult { k_EResultOK = 1, k_EResultInvalidParam = 8 }

    public enum EClientGameState { k_EClientGameActive, k_EClientGameWinner, k_EClientGameLoser }

    public struct AppId_t
    {
        public uint m_AppId;
        public AppId_t(uint value) { m_AppId = value; }
    }

    public struct CGameID
    {
        public ulong m_GameID;
        public CGameID(AppId_t appId) { m_GameID = appId.m_AppId; }
        public static explicit operator ulong(CGameID id) { return id.m_GameID; }
    }

    public struct UserStatsReceived_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserStatsStored_t
    {
        public ulong m_nGameID;
        public EResult m_eResult;
    }

    public struct UserAchievementStored_t
    {
        public ulong m_nGameID;
        public string m_rgchAchievementName;
        public uint m_nCurProgress;
        public uint m_nMaxProgress;
    }

    public class Callback<T>
    {
        public delegate void DispatchDelegate(T param);
        readonly DispatchDelegate handler;
        Callback(DispatchDelegate handler) { this.handler = handler; }

        public static Callback<T> Create(DispatchDelegate func)
        {
            var cb = new Callback<T>(func);
            // Handlers stay registered until Reset, because this stub has no Unregister or
            // Dispose; Steamworks.NET callbacks can be unregistered.
            SteamClient.Register(typeof(T), o => cb.handler((T)o));
            return cb;
        }
    }

    // The Steam client of this machine: the app's id, the achievements it knows, the calls
    // waiting for the next RunCallbacks.
    public static class SteamClient
    {
        /// <summary>
        /// Here the app id is whatever this field holds, while Steamworks reports the id of the app
        /// that is running.
        /// </summary>
        public static uint appId = 480;
        /// <summary>Display names and descriptions of the app's achievements, where the host gives them.</summary>
        public static readonly Dictionary<string, (string name, string desc)> achievements = new Dictionary<string, (string, string)>();
        internal static readonly HashSet<string> set = new HashSet<string>(), stored = new HashSet<string>();
        internal static bool statsReceived;
        static readonly List<(Type type, Action<object> call)> handlers = new List<(Type, Action<object>)>();
        static readonly Queue<object> pending = new Queue<object>();

        static SteamClient() { Engine.frameCallbacks += RunCallbacks; Engine.resetCallbacks += Reset; }

        /// <summary>The achievements stored on the Steam servers.</summary>
        public static IReadOnlyCollection<string> StoredAchievements { get { return stored; } }

        public static void Reset()
        {
            set.Clear(); stored.Clear(); handlers.Clear(); pending.Clear(); statsReceived = false;
        }

        internal static void Register(Type type, Action<object> call) { handlers.Add((type, call)); }
        internal static void Post(object result) { pending.Enqueue(result); }

        public static void RunCallbacks()
        {
            int count = pending.Count;
            for (int i = 0; i < count; i++)
            {
                object result = pending.Dequeue();
                foreach (var h in handlers.Where(h => h.type == result.GetType()).ToArray()) Engine.Guard(() => h.call(result));
            }
        }
    }

    public static class SteamUtils
    {
        public static AppId_t GetAppID() { return new AppId_t(SteamClient.appId); }
    }

    public static class SteamUserStats
    {
        static ulong Game { get { return SteamClient.appId; } }

        public static bool RequestCurrentStats()
        {
            // Stats count as received as soon as they are requested, so Set and Get work before
            // the UserStatsReceived_t callback has run; in Steamworks they fail until that
            // callback has come.
            SteamClient.statsReceived = true;
            SteamClient.set.Clear();
            SteamClient.set.UnionWith(SteamClient.stored);
            SteamClient.Post(new UserStatsReceived_t { m_nGameID = Game, m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool SetAchievement(string name)
        {
            // Any name is accepted here, while Steamworks returns false for a name that is not one
            // of the app's achievements.
            if (!SteamClient.statsReceived) return false;
            SteamClient.set.Add(name);
            return true;
        }

        public static bool GetAchievement(string name, out bool achieved)
        {
            achieved = SteamClient.set.Contains(name);
            return SteamClient.statsReceived;
        }

        public static string GetAchievementDisplayAttribute(string name, string key)
        {
            if (!SteamClient.achievements.TryGetValue(name, out var a)) return "";
            // Only "name" and "desc" give a value; other keys such as "hidden", which Steamworks
            // answers, give an empty string.
            return key == "name" ? a.name : key == "desc" ? a.desc : "";
        }

        public static bool StoreStats()
        {
            if (!SteamClient.statsReceived) return false;
            foreach (string name in SteamClient.set.Except(SteamClient.stored).ToArray())
            {
                SteamClient.stored.Add(name);
                SteamClient.Post(new UserAchievementStored_t { m_nGameID = Game, m_rgchAchievementName = name });
            }
            SteamClient.stored.IntersectWith(SteamClient.set);
            SteamClient.Post(new UserStatsStored_t { m_nGameID = Game, m_eResult = EResult.k_EResultOK });
            return true;
        }

        public static bool ResetAllStats(bool achievementsToo)
        {
            if (achievementsToo) { SteamClient.set.Clear(); SteamClient.stored.Clear(); }
            return true;
        }
    }
}

// The Steamworks.NET helper that starts the Steam API; here the client is always there.
public class SteamManager : MonoBehaviour
{
    /// <summary>
    /// Always true here; in Steamworks.NET it is false when the Steam API failed to start.
    /// </summary>
    public static bool Initialized { get { return true; } }
}
