// Stand-in for the Unity engine: the player loop. Unity loads a scene and calls the scripts; here
// the host (the example, the tests) creates the objects a scene would hold, then calls Frame or
// Run. Objects created before the first frame of a scene are awoken at that frame, as a loaded
// scene is; objects and components added while the game runs are awoken at once, as in Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static partial class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Behaviour> behaviours = new List<Behaviour>();
        static readonly List<(Object target, float time)> destroyQueue = new List<(Object, float)>();
        static int order;
        static bool sceneLoading = true;
        static double fixedClock;
        internal static string activeScene = "Main Menu";
        internal static string pendingScene;
        internal static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

        /// <summary>Length of one frame in seconds before Time.timeScale.</summary>
        public static float frameTime = 0.02f;
        /// <summary>Set by Application.Quit; Run stops there.</summary>
        public static bool quitRequested { get; internal set; }
        /// <summary>Exceptions thrown by scripts during the loop; Unity logs them and goes on.</summary>
        public static readonly List<Exception> errors = new List<Exception>();
        /// <summary>Everything written through Debug.Log, newest last.</summary>
        public static readonly List<string> log = new List<string>();
        /// <summary>When true, Debug.Log lines also go to the console.</summary>
        public static bool echoLog;
        /// <summary>Called once per frame after the engine's own work; the Steam stand-in pumps its callbacks here.</summary>
        public static event Action frameCallbacks;
        /// <summary>Called by Reset, so the other stand-ins can forget their state.</summary>
        public static event Action resetCallbacks;

        /// <summary>A fresh, empty scene of the given name, time at zero, no input.</summary>
        public static void Reset(string sceneName = "Main Menu")
        {
            foreach (GameObject go in objects.ToArray()) go.isDestroyed = true;
            objects.Clear(); behaviours.Clear(); destroyQueue.Clear(); loads.Clear();
            Coroutines.Clear(); Invokes.Clear(); Physics.Clear(); Input.Clear();
            errors.Clear(); log.Clear();
            SceneManager.ClearHandlers();
            Time.Reset(); fixedClock = 0;
            quitRequested = false; pendingScene = null;
            activeScene = sceneName; sceneLoading = true;
            Screen.Reset(); QualitySettings.Reset(); AudioListener.Reset(); Cursor.Reset(); RenderSettings.Reset();
            EventSystems.EventSystem.current = null;
            resetCallbacks?.Invoke();
        }

        /// <summary>Runs the given number of frames of the player loop.</summary>
        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count && !quitRequested; i++) OneFrame();
        }

        /// <summary>Runs frames until the given game seconds have passed (real frames when time is paused).</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / frameTime - 1e-4);
            Frame(Math.Max(1, frames));
        }

        /// <summary>Runs frames until the condition holds or the seconds are over; answers whether it held.</summary>
        public static bool RunUntil(Func<bool> condition, float maxSeconds = 30f)
        {
            int frames = (int)Math.Ceiling(maxSeconds / frameTime);
            for (int i = 0; i < frames && !quitRequested; i++)
            {
                if (condition()) return true;
                OneFrame();
            }
            return condition();
        }

        static void OneFrame()
        {
            if (pendingScene != null) LoadPendingScene();
            sceneLoading = false;
            Activate();
            // Each frame is given the fixed frameTime, not the measured length of a real frame as
            // in Unity, so game time is the same from run to run.
            Time.Advance(frameTime);
            Input.BeginFrame();

            double step = Time.fixedDeltaTime;
            while (Time.timeScale > 0f && fixedClock + step <= Time.timeAsDouble + 1e-6)
            {
                fixedClock += step;
                Time.inFixedStep = true;
                ForEachBehaviour("FixedUpdate");
                Physics.Step(Time.fixedDeltaTime);
                Time.inFixedStep = false;
            }

            Physics.UpdatePointer();
            ForEachBehaviour("Update");
            Invokes.Step();
            Coroutines.Step();
            ForEachBehaviour("LateUpdate");
            foreach (AsyncOperation op in loads.ToArray()) op.Step();
            // OnGUI is called once per frame here, while Unity calls it several times per frame,
            // once for each GUI event such as layout and repaint.
            ForEachBehaviour("OnGUI");
            frameCallbacks?.Invoke();
            ProcessDestroys();
            Input.EndFrame();
            PlayerPrefs.Flush();
            if (pendingScene != null) LoadPendingScene();
        }

        static void ForEachBehaviour(string message)
        {
            foreach (Behaviour b in behaviours.ToArray())
            {
                if (!(b is MonoBehaviour mb) || !b.enabledFlag || b.isDestroyed || !b.owner.activeInHierarchy) continue;
                if (!b.started) continue;
                var m = Messages.Find(b.GetType(), message, 0);
                if (m != null) Guard(() => Messages.Run(mb, m, null));
            }
        }

        internal static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e) { errors.Add(e); Debug.LogException(e); }
        }

        // Awake and OnEnable for every behaviour whose object has become active, then Start for
        // every enabled behaviour that has not started, in the order the objects were created.
        static void Activate()
        {
            for (int round = 0; round < 100; round++)
            {
                Behaviour[] waking = behaviours.Where(b => !b.isDestroyed && b.owner.activeInHierarchy && (!b.awoken || (b.enabledFlag && !b.enableCalled))).ToArray();
                foreach (Behaviour b in waking) Wake(b);
                Behaviour[] starting = behaviours.Where(b => !b.isDestroyed && !b.started && b.enabledFlag && b.awoken && b.owner.activeInHierarchy).OrderBy(b => b.order).ToArray();
                foreach (Behaviour b in starting)
                {
                    if (b.started || b.isDestroyed) continue;
                    b.started = true;
                    if (b is MonoBehaviour mb) Guard(() => Messages.Call(mb, "Start", null, false));
                }
                if (waking.Length == 0 && starting.Length == 0) break;
            }
        }

        static void Wake(Behaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                if (b is MonoBehaviour mb) Guard(() => Messages.Call(mb, "Awake", null, false));
            }
            if (b.enabledFlag && !b.enableCalled && !b.isDestroyed && b.owner.activeInHierarchy) Enable(b);
        }

        static void Enable(Behaviour b)
        {
            b.enableCalled = true;
            Guard(b.EngineEnable);
            if (b is MonoBehaviour mb) Guard(() => Messages.Call(mb, "OnEnable", null, false));
        }

        static void Disable(Behaviour b)
        {
            b.enableCalled = false;
            Guard(b.EngineDisable);
            if (b is MonoBehaviour mb) Guard(() => Messages.Call(mb, "OnDisable", null, false));
        }

        internal static void Register(GameObject go)
        {
            go.order = ++order;
            go.sceneName = activeScene;
            objects.Add(go);
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is Behaviour b)) return;
            b.order = ++order;
            behaviours.Add(b);
            if (!sceneLoading && c.gameObject.activeInHierarchy) Wake(b);
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            foreach (Behaviour b in go.components.OfType<Behaviour>().ToArray())
            {
                if (b.isDestroyed) continue;
                if (nowActive) { if (!sceneLoading) Wake(b); }
                else
                {
                    if (b.enableCalled) Disable(b);
                    if (b is MonoBehaviour mb) Coroutines.Stop(mb, r => true);
                }
            }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.isDestroyed || b.owner == null || !b.owner.activeInHierarchy) return;
            if (b.enabledFlag) { if (!sceneLoading) Wake(b); }
            else if (b.enableCalled) Disable(b);
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            destroyQueue.Add((target, Time.time + delay));
        }

        static void ProcessDestroys()
        {
            foreach (var entry in destroyQueue.ToArray())
            {
                if (entry.time > Time.time + 1e-5f) continue;
                destroyQueue.Remove(entry);
                DestroyNow(entry.target);
            }
        }

        internal static void DestroyNow(Object target)
        {
            if (target.isDestroyed) return;
            if (target is GameObject go)
            {
                foreach (Transform t in go.transform.SelfAndDescendants().Reverse().ToArray())
                {
                    foreach (Component c in t.gameObject.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
                    t.gameObject.isDestroyed = true;
                    t.isDestroyed = true;
                    objects.Remove(t.gameObject);
                }
                go.transform.parent?.children.Remove(go.transform);
            }
            else if (target is Component c)
            {
                // Destroying a Transform destroys its whole GameObject here, whereas Unity refuses
                // to destroy a Transform and logs an error.
                if (c is Transform) { DestroyNow(c.gameObject); return; }
                if (c is Behaviour b)
                {
                    if (b.enableCalled) Disable(b);
                    if (b is MonoBehaviour mb)
                    {
                        if (b.awoken) Guard(() => Messages.Call(mb, "OnDestroy", null, false));
                        Coroutines.Stop(mb, r => true);
                        Invokes.Cancel(mb, null);
                    }
                    behaviours.Remove(b);
                }
                c.isDestroyed = true;
                c.gameObject.components.Remove(c);
                Physics.Forget(c);
            }
            else target.isDestroyed = true;
        }

        internal static void RequestScene(string name) { pendingScene = name; }

        static void LoadPendingScene()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (GameObject go in objects.Where(o => o.transform.parent == null && !o.keptOnLoad).ToArray()) DestroyNow(go);
            destroyQueue.RemoveAll(e => e.target.isDestroyed);
            activeScene = name;
            sceneLoading = true;
            Time.SceneLoaded();
            SceneManager.RaiseLoaded(new Scene(name));
        }
    }

    // Runs IEnumerator coroutines as Unity does: to their first yield at once, then after each
    // frame's Update (yield null) or once the seconds of a WaitForSeconds have passed.
    internal static class Coroutines
    {
        static readonly List<Coroutine> running = new List<Coroutine>();

        internal static void Clear() { running.Clear(); }

        internal static Coroutine Start(MonoBehaviour owner, System.Collections.IEnumerator routine)
        {
            if (routine == null) return null;
            var co = new Coroutine { owner = owner };
            co.stack.Push(routine);
            running.Add(co);
            Advance(co);
            return co;
        }

        internal static void Stop(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine co in running.Where(c => c.owner == (object)owner && which(c)).ToArray()) { co.done = true; running.Remove(co); }
        }

        internal static void Step()
        {
            foreach (Coroutine co in running.ToArray())
                if (!co.done && Ready(co)) Advance(co);
        }

        static bool Ready(Coroutine co)
        {
            // Any yield other than WaitForSeconds resumes at the next frame's step. This includes
            // a started Coroutine, an AsyncOperation and WaitForFixedUpdate; Unity would wait for
            // the coroutine or operation to finish, or for the fixed step.
            return co.waitFor is WaitForSeconds ? Time.time >= co.resumeAt - 1e-5f : Time.frameCount > co.waitFrame;
        }

        static void Advance(Coroutine co)
        {
            Engine.Guard(() =>
            {
                while (co.stack.Count > 0)
                {
                    if (co.owner.isDestroyed) { co.done = true; break; }
                    System.Collections.IEnumerator top = co.stack.Peek();
                    if (!top.MoveNext()) { co.stack.Pop(); continue; }
                    object y = top.Current;
                    if (y is System.Collections.IEnumerator nested) { co.stack.Push(nested); continue; }
                    co.waitFor = y;
                    co.waitFrame = Time.frameCount;
                    if (y is WaitForSeconds s) co.resumeAt = Time.time + s.seconds;
                    return;
                }
                co.done = true;
            });
            if (co.stack.Count == 0 || co.done) { co.done = true; running.Remove(co); }
        }
    }

    // InvokeRepeating: a method called by name after a delay in game time.
    internal static class Invokes
    {
        class Entry { public MonoBehaviour target; public string method; public float time, repeat; }
        static readonly List<Entry> pending = new List<Entry>();

        internal static void Clear() { pending.Clear(); }
        internal static void Add(MonoBehaviour target, string method, float delay, float repeat)
        {
            pending.Add(new Entry { target = target, method = method, time = Time.time + delay, repeat = repeat });
        }
        internal static void Cancel(MonoBehaviour target, string method)
        {
            pending.RemoveAll(e => e.target == (object)target && (method == null || e.method == method));
        }
        internal static bool Pending(MonoBehaviour target, string method)
        {
            return pending.Any(e => e.target == (object)target && e.method == method);
        }
        internal static void Step()
        {
            foreach (Entry e in pending.ToArray())
            {
                if (e.target.isDestroyed) { pending.Remove(e); continue; }
                if (!e.target.owner.activeInHierarchy || Time.time < e.time - 1e-5f || !pending.Contains(e)) continue;
                if (e.repeat > 0f) e.time += e.repeat; else pending.Remove(e);
                Engine.Guard(() => Messages.Call(e.target, e.method, null, false));
            }
        }
    }

    public class YieldInstruction { }
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal readonly Stack<System.Collections.IEnumerator> stack = new Stack<System.Collections.IEnumerator>();
        internal object waitFor;
        internal int waitFrame;
        internal float resumeAt;
        internal bool done;
    }
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
