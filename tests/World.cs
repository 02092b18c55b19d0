// The host's part in the tests: a fresh scene and fresh PlayerPrefs for each test, and the objects
// a scene of the game holds, built as the scene would hold them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class World : IDisposable
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".prefs");

    protected World() : this("Game") { }

    protected World(string scene)
    {
        Engine.Reset(scene);
        PlayerPrefs.path = prefsFile;
        PlayerPrefs.DeleteAll();
        PlayerPrefs.Save();
        SceneManagerHook();
        EventSystemObject();
    }

    public void Dispose() { if (File.Exists(prefsFile)) File.Delete(prefsFile); }

    void SceneManagerHook()
    {
        UnityEngine.SceneManagement.SceneManager.sceneLoaded += (s, m) => EventSystemObject();
    }

    static void EventSystemObject() { new GameObject("EventSystem").AddComponent<EventSystem>(); }

    protected static GameObject Obj(string name, Vector3 position = default, GameObject parent = null)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.SetParent(parent.transform, false);
        go.transform.position = position;
        return go;
    }

    protected static T Add<T>(string name, Vector3 position = default, GameObject parent = null) where T : Component
    {
        return Obj(name, position, parent).AddComponent<T>();
    }

    protected static GameObject Solid(string name, Vector3 position, bool trigger = false)
    {
        GameObject go = Obj(name, position);
        go.AddComponent<BoxCollider>().isTrigger = trigger;
        return go;
    }

    protected static AudioClip Clip(string name, float seconds = 1f) { return AudioClip.Create(name, (int)(seconds * 44100), 2, 44100, false); }

    protected static AudioSource Source(GameObject on, AudioClip clip = null)
    {
        var s = on.AddComponent<AudioSource>();
        s.playOnAwake = false;
        s.clip = clip;
        return s;
    }

    protected static Text Label(string name, GameObject parent = null) { return Add<Text>(name, default, parent); }

    /// <summary>Loads the scene and runs one frame, so the load is carried out.</summary>
    protected static void Enter(string scene) { UnityEngine.SceneManagement.SceneManager.LoadScene(scene); Engine.Frame(); }

    /// <summary>The "Pickup Canvas" with the texts and backgrounds that PickupUIContoller finds by name.</summary>
    protected static PickupUIContoller PickupCanvas()
    {
        GameObject canvas = Obj("Pickup Canvas");
        foreach (string part in new[] { "Pickup Item", "Pickup Inventory", "Information Pickup Inventory" })
        {
            Add<Text>(part + " Text", default, canvas);
            Add<UnityEngine.UI.Image>(part + " BG", default, canvas);
        }
        return canvas.AddComponent<PickupUIContoller>();
    }

    /// <summary>The UFPS player, tagged Player, with its camera "FPSCamera" tagged MainCamera at eye height.</summary>
    protected static GameObject Player(Vector3 position)
    {
        GameObject player = Obj("Player", position);
        player.tag = "Player";
        player.AddComponent<CapsuleCollider>();
        player.AddComponent<Rigidbody>().isKinematic = true;
        player.AddComponent<vp_FPController>();
        player.AddComponent<vp_FPInput>();
        player.AddComponent<vp_SimpleCrosshair>();
        player.AddComponent<vp_FPInventory>();
        GameObject cam = Obj("FPSCamera", position + new Vector3(0, 0.8f, 0), player);
        cam.tag = "MainCamera";
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioListener>();
        cam.AddComponent<vp_FPCamera>();
        return player;
    }

    /// <summary>Turns the player's camera to the object, so the pointer ray meets its collider.</summary>
    protected static void Look(GameObject target) { Camera.main.transform.LookAt(target.transform.position); }

    /// <summary>Look + Fire1: the pointer on the object for a frame, then Fire1 pressed.</summary>
    protected static void Click(GameObject target)
    {
        Look(target);
        Engine.Frame();
        Engine.Press("Fire1");
        Engine.Frame();
    }

    protected static void NoErrors()
    {
        Assert.True(Engine.errors.Count == 0, string.Join(" | ", Engine.errors.Take(3).Select(e => e.GetType().Name + " " + e.StackTrace.Split('\n')[0])));
    }
}
