// Stand-in for the Unity engine: Time, Screen, QualitySettings, Cursor, Application,
// RenderSettings, DynamicGI, Debug, Resources and the Inspector attributes. They keep their values;
// the host reads them back.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        static double now, realNow, levelStart;
        internal static bool inFixedStep;
        static float scale = 1f;
        public static float fixedDeltaTime = 0.02f;
        public static int frameCount { get; private set; }
        public static float time { get { return (float)now; } }
        internal static double timeAsDouble { get { return now; } }
        public static float realtimeSinceStartup { get { return (float)realNow; } }
        public static float unscaledDeltaTime { get; private set; }
        public static float deltaTime { get { return inFixedStep ? fixedDeltaTime : unscaledDeltaTime * scale; } }
        public static float timeScale { get { return scale; } set { scale = Math.Max(0f, value); } }

        internal static void Reset()
        {
            now = realNow = levelStart = 0; frameCount = 0; scale = 1f; fixedDeltaTime = 0.02f; unscaledDeltaTime = 0f;
        }
        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            realNow += dt;
            now += dt * scale;
        }
        internal static void SceneLoaded() { levelStart = now; }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 1920;
        public static int height { get; private set; } = 1080;
        public static bool fullScreen { get; set; } = true;
        /// <summary>
        /// Takes effect at once; Unity switches the resolution only when the current frame ends.
        /// </summary>
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        internal static void Reset() { width = 1920; height = 1080; fullScreen = true; }
    }

    public static class QualitySettings
    {
        public static int masterTextureLimit;
        public static int vSyncCount = 1;
        public static int antiAliasing;
        public static int level { get; private set; } = 3;
        /// <summary>
        /// Only stores the index; Unity also applies that level's settings, such as vSyncCount and
        /// antiAliasing.
        /// </summary>
        public static void SetQualityLevel(int index) { level = index; }
        internal static void Reset() { masterTextureLimit = 0; vSyncCount = 1; antiAliasing = 0; level = 3; }
    }

    public enum CursorLockMode { None, Locked }

    public static class Cursor
    {
        public static bool visible = true;
        public static CursorLockMode lockState = CursorLockMode.None;
        internal static void Reset() { visible = true; lockState = CursorLockMode.None; }
    }

    public static class Application
    {
        public static void Quit() { PlayerPrefs.Save(); Engine.quitRequested = true; }
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static float fogDensity = 0.01f;
        public static Color fogColor = Color.grey;
        public static Material skybox;
        public static Color ambientLight = Color.grey;
        public static float ambientIntensity = 1f;
        internal static void Reset()
        {
            fog = false; fogDensity = 0.01f; fogColor = Color.grey; skybox = null; ambientLight = Color.grey; ambientIntensity = 1f;
        }
    }

    public static class DynamicGI
    {
        public static int updates { get; private set; }
        /// <summary>
        /// Only counts calls; Unity recomputes the lighting.
        /// </summary>
        public static void UpdateEnvironment() { updates++; }
        public static void UpdateMaterials(Renderer renderer) { updates++; }
    }

    public static class Debug
    {
        public static void Log(object message) { Write("" + message); }
        public static void LogWarning(object message) { Write("Warning: " + message); }
        public static void LogError(object message) { Write("Error: " + message); }
        public static void LogException(Exception e) { Write("Exception: " + e); }
        static void Write(string line)
        {
            Engine.log.Add(line);
            if (Engine.echoLog) Console.WriteLine(line);
        }
    }

    // Loads from the Resources folder that the project ships beside the program: an object of the
    // asked type, named after the file, for every file whose name without extension is asked for.
    public static class Resources
    {
        public static string root = Path.Combine(AppContext.BaseDirectory, "Resources");

        public static Object Load(string path, Type type)
        {
            string dir = Path.Combine(root, Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            string file = Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == Path.GetFileName(path));
            if (file == null) return null;
            // Each call makes a new empty object of the asked type and reads nothing from the
            // file; Unity returns the stored asset, and null when that asset is not of the asked
            // type.
            Object loaded = type == typeof(Material) ? new Material((Shader)null) : (Object)Activator.CreateInstance(type, true);
            loaded.name = Path.GetFileNameWithoutExtension(file);
            return loaded;
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute { public readonly string header; public HeaderAttribute(string header) { this.header = header; } }
    [AttributeUsage(AttributeTargets.Field)]
    public class RangeAttribute : Attribute { public readonly float min, max; public RangeAttribute(float min, float max) { this.min = min; this.max = max; } }
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class)]
    public class ExecuteInEditMode : Attribute { }
}
