// Stand-in for the Unity engine: scenes. LoadScene ends the objects of the current scene (not
// those kept by DontDestroyOnLoad) at the end of the frame, makes the named scene the active one
// and raises sceneLoaded, where the host creates that scene's objects. LoadSceneAsync gives an
// AsyncOperation whose progress rises over the frames and waits at 0.9 until
// allowSceneActivation.
using System;
using UnityEngine.Events;

namespace UnityEngine
{
    public class AsyncOperation : YieldInstruction
    {
        internal string scene;
        public float progress { get; private set; }
        public bool isDone { get; private set; }
        public bool allowSceneActivation = true;
        public event Action<AsyncOperation> completed;
        /// <summary>Progress made by each frame of loading.</summary>
        public static float progressPerFrame = 0.1f;

        internal void Step()
        {
            if (isDone) return;
            progress = Math.Min(0.9f, progress + progressPerFrame);
            if (progress < 0.9f - 1e-4f || !allowSceneActivation) return;
            progress = 1f;
            isDone = true;
            Engine.loads.Remove(this);
            Engine.RequestScene(scene);
            completed?.Invoke(this);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        readonly string sceneName;
        internal Scene(string name) { sceneName = name; }
        public string name { get { return sceneName; } }
    }

    public static class SceneManager
    {
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return new Scene(Engine.activeScene); }
        public static void LoadScene(string sceneName) { Engine.RequestScene(sceneName); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            var op = new AsyncOperation { scene = sceneName };
            Engine.loads.Add(op);
            return op;
        }

        internal static void RaiseLoaded(Scene scene) { sceneLoaded?.Invoke(scene, LoadSceneMode.Single); }
        internal static void ClearHandlers() { sceneLoaded = null; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEventBase { }

    public class UnityEvent : UnityEventBase
    {
        event UnityAction handlers;
        public void AddListener(UnityAction call) { handlers += call; }
        public void Invoke() { handlers?.Invoke(); }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        event UnityAction<T0> handlers;
        public void AddListener(UnityAction<T0> call) { handlers += call; }
        public void Invoke(T0 arg0) { handlers?.Invoke(arg0); }
    }
}
