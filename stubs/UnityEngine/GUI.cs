// Stand-in for the Unity engine: immediate-mode GUI (GUI, GUILayout, GUIStyle). Nothing is drawn;
// the labels of the last OnGUI pass are kept in GUI.labels for the host to read, and a
// GUILayout.Button answers true when the host has named it in GUI.clickedButton.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyleState
    {
        public Color textColor = Color.black;
    }

    public class GUIStyle
    {
        public TextAnchor alignment;
        public int fontSize;
        public GUIStyleState normal = new GUIStyleState();
        public GUIStyle() { }
    }

    public static class GUI
    {
        internal static readonly List<string> drawn = new List<string>();
        static int drawnFrame = -1;
        /// <summary>The text of every label drawn in the newest frame's OnGUI.</summary>
        public static IReadOnlyList<string> labels { get { return drawnFrame == Time.frameCount ? drawn : new List<string>(); } }
        /// <summary>The caption of the button that the host clicks in the next OnGUI pass.</summary>
        public static string clickedButton;

        internal static void Add(string text)
        {
            if (drawnFrame != Time.frameCount) { drawn.Clear(); drawnFrame = Time.frameCount; }
            drawn.Add(text);
        }
        public static void Label(Rect position, string text) { Add(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Add(text); }
    }

    public static class GUILayout
    {
        public static void Label(string text) { GUI.Add(text); }
        public static void Space(float pixels) { }
        public static bool Button(string text)
        {
            GUI.Add(text);
            if (GUI.clickedButton != text) return false;
            GUI.clickedButton = null;
            return true;
        }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
    }
}

namespace UnityEngine.AI
{
    // Walks its transform straight toward the destination at speed, each physics step; there is
    // no NavMesh to plan a path on.
    public class NavMeshAgent : Behaviour
    {
        Vector3 target;
        bool hasTarget;
        public float speed = 3.5f, stoppingDistance;
        public bool isStopped, updateRotation = true;
        public Vector3 velocity { get; private set; }
        public Vector3 destination { get { return hasTarget ? target : transform.position; } set { target = value; hasTarget = true; } }
        public float remainingDistance { get { return hasTarget ? Vector3.Distance(transform.position, target) : 0f; } }

        internal static void StepAll(float dt)
        {
            foreach (NavMeshAgent a in Object.FindObjectsOfType<NavMeshAgent>())
            {
                a.velocity = Vector3.zero;
                if (!a.hasTarget || a.isStopped || a.remainingDistance <= a.stoppingDistance) continue;
                Vector3 from = a.transform.position;
                Vector3 to = Vector3.MoveTowards(from, a.target, a.speed * dt);
                a.velocity = (to - from) / dt;
                Vector3 flat = new Vector3(to.x - from.x, 0f, to.z - from.z);
                if (a.updateRotation && flat.sqrMagnitude > 1e-8f) a.transform.rotation = Quaternion.LookRotation(flat);
                a.transform.position = to;
            }
        }
    }
}

namespace UnityEngine.Rendering
{
    // Named by a using directive only.
    internal static class RenderingNamespace { }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // Named by a using directive only.
    internal static class GameCenterPlatformNamespace { }
}
