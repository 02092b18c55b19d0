// Stand-in for the Unity engine: cameras, lights, renderers, materials, textures, particle
// systems and the other drawing parts. Nothing is drawn; they keep their values for the scripts
// and the host to read back. Camera.main is the first enabled camera tagged MainCamera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, farClipPlane = 1000f, depth;
        public RenderTexture targetTexture;

        public static Camera main
        {
            get
            {
                return Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
                    .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        Material[] mats = { new Material((Shader)null) };
        public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
        /// <summary>
        /// Both properties share one material, so a change through material also shows in
        /// sharedMaterial, whereas Unity's material getter first makes a copy for that renderer.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { material = value; } }
    }
    public class MeshRenderer : Renderer { }

    public class Shader : Object
    {
        /// <summary>
        /// A new shader is made for any name, whereas Unity returns null when no shader by that
        /// name exists.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Shader shader;
        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? "Material"; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name;
            foreach (var p in source.properties) properties[p.Key] = p.Value;
        }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        T Get<T>(string name, T fallback) { return properties.TryGetValue(name, out object v) && v is T t ? t : fallback; }
        public void SetColor(string name, Color value) { properties[name] = value; }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public void SetTexture(string name, Texture value) { properties[name] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public void Lerp(Material start, Material end, float t)
        {
            foreach (string key in start.properties.Keys.Union(end.properties.Keys).ToArray())
            {
                object a = start.properties.TryGetValue(key, out object x) ? x : null, b = end.properties.TryGetValue(key, out object y) ? y : null;
                if (a is Color ca && b is Color cb) properties[key] = Color.Lerp(ca, cb, t);
                else if (a is float fa && b is float fb) properties[key] = Mathf.Lerp(fa, fb, t);
                else properties[key] = t < 0.5f ? a ?? b : b ?? a;
            }
        }
    }

    // A Substance material: its inputs are kept; RebuildTextures keeps isProcessing true for a
    // short while, as the rebuild of the textures takes in the engine.
    public class ProceduralMaterial : Material
    {
        readonly Dictionary<string, object> inputs = new Dictionary<string, object>();
        float busyUntil = -1f;
        public static float rebuildSeconds = 0.3f;
        public ProceduralMaterial() : base((Shader)null) { }
        public bool isProcessing { get { return Time.realtimeSinceStartup < busyUntil; } }
        public void SetProceduralFloat(string name, float value) { inputs[name] = value; }
        public float GetProceduralFloat(string name) { return inputs.TryGetValue(name, out object v) && v is float f ? f : 0f; }
        public void SetProceduralColor(string name, Color value) { inputs[name] = value; }
        public Color GetProceduralColor(string name) { return inputs.TryGetValue(name, out object v) && v is Color c ? c : Color.black; }
        public void SetProceduralVector(string name, Vector4 value) { inputs[name] = value; }
        public Vector4 GetProceduralVector(string name) { return inputs.TryGetValue(name, out object v) && v is Vector4 x ? x : new Vector4(); }
        public void SetProceduralBoolean(string name, bool value) { inputs[name] = value; }
        public bool GetProceduralBoolean(string name) { return inputs.TryGetValue(name, out object v) && v is bool b && b; }
        public void RebuildTextures() { busyUntil = Time.realtimeSinceStartup + rebuildSeconds; }
    }

    public class Texture : Object
    {
        public int width, height;
    }
    public class RenderTexture : Texture
    {
        /// <summary>
        /// The depth argument is ignored here, whereas Unity uses it for the depth buffer's bits.
        /// </summary>
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
    }
    public class MovieTexture : Texture
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
    }
    public class Sprite : Object { }

    public static class Graphics
    {
        public static int blits { get; private set; }
        /// <summary>
        /// This only counts the call and copies nothing into dest, whereas Unity renders source
        /// into it through the material.
        /// </summary>
        public static void Blit(Texture source, RenderTexture dest, Material mat) { blits++; }
    }

    public class ReflectionProbe : Behaviour { }

    public class ParticleSystem : Component
    {
        public EmissionModule emission { get { return new EmissionModule(this); } }
        internal float rate = 10f;

        public struct MinMaxCurve
        {
            public float constant;
            public MinMaxCurve(float constant) { this.constant = constant; }
            public static implicit operator MinMaxCurve(float v) { return new MinMaxCurve(v); }
        }
        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
            public MinMaxCurve rateOverTime { get { return ps.rate; } set { ps.rate = value.constant; } }
        }
    }
}
