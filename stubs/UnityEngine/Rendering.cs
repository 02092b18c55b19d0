// Stand-in for the Unity engine: cameras, lights, renderers, materials, textures, particle
// systems and the other drawing parts. Nothing is drawn; they keep their values for the scripts
// and the host to read back. Camera.main is the first enabled camera tagged MainCamera.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, nearClipPlane = 0.3f, farClipPlane = 1000f, depth, aspect = 16f / 9f;
        public CameraClearFlags clearFlags = CameraClearFlags.Skybox;
        public Color backgroundColor = Color.black;
        public int cullingMask = -1;
        public RenderTexture targetTexture;
        public bool orthographic;

        public static Camera main
        {
            get
            {
                return Engine.objects.Where(o => o.activeInHierarchy && o.tag == "MainCamera")
                    .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
            }
        }
        public static Camera current { get { return main; } }
        public static Camera[] allCameras { get { return Object.FindObjectsOfType<Camera>(); } }
        public Ray ScreenPointToRay(Vector3 p) { return new Ray(transform.position, transform.forward); }
        public Ray ViewportPointToRay(Vector3 p) { return new Ray(transform.position, transform.forward); }
        public void Render() { }
    }

    public enum LightType { Spot, Directional, Point, Area }
    public enum LightShadows { None, Hard, Soft }

    public class Light : Behaviour
    {
        public float intensity = 1f, range = 10f, spotAngle = 30f, bounceIntensity = 1f;
        public Color color = Color.white;
        public LightType type = LightType.Point;
        public LightShadows shadows;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public bool receiveShadows = true;
        Material[] mats = { new Material((Shader)null) };
        public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
        public Material sharedMaterial { get { return material; } set { material = value; } }
        public Material[] materials { get { return mats; } set { mats = value ?? new Material[0]; } }
        public Material[] sharedMaterials { get { return mats; } set { materials = value; } }
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public Bounds bounds { get { return new Bounds(transform.position, transform.lossyScale); } }
    }
    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }
    public class LineRenderer : Renderer { }

    public class Mesh : Object { }
    public class MeshFilter : Component { public Mesh mesh, sharedMesh; }

    public class Shader : Object
    {
        public static Shader Find(string name) { return new Shader { name = name }; }
        public int renderQueue = 2000;
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> properties = new Dictionary<string, object>();
        public Shader shader;
        public int renderQueue = 2000;
        public Material(Shader shader) { this.shader = shader; name = shader?.name ?? "Material"; }
        public Material(Material source)
        {
            shader = source.shader; name = source.name;
            foreach (var p in source.properties) properties[p.Key] = p.Value;
        }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return Get("_MainTex_ST", Vector2.zero); } set { properties["_MainTex_ST"] = value; } }
        public Vector2 mainTextureScale { get { return Get("_MainTex_Scale", Vector2.one); } set { properties["_MainTex_Scale"] = value; } }
        T Get<T>(string name, T fallback) { return properties.TryGetValue(name, out object v) && v is T t ? t : fallback; }
        public bool HasProperty(string name) { return properties.ContainsKey(name); }
        public void SetColor(string name, Color value) { properties[name] = value; }
        public Color GetColor(string name) { return Get(name, Color.white); }
        public void SetFloat(string name, float value) { properties[name] = value; }
        public float GetFloat(string name) { return Get(name, 0f); }
        public void SetInt(string name, int value) { properties[name] = (float)value; }
        public void SetTexture(string name, Texture value) { properties[name] = value; }
        public Texture GetTexture(string name) { return Get<Texture>(name, null); }
        public void SetVector(string name, Vector4 value) { properties[name] = value; }
        public void EnableKeyword(string keyword) { properties["keyword " + keyword] = true; }
        public void DisableKeyword(string keyword) { properties.Remove("keyword " + keyword); }
        public bool IsKeywordEnabled(string keyword) { return properties.ContainsKey("keyword " + keyword); }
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
        public void CopyPropertiesFromMaterial(Material m) { foreach (var p in m.properties) properties[p.Key] = p.Value; }
    }

    public enum ProceduralProcessorUsage { One, Half, All }
    public enum ProceduralCacheSize { Tiny, Medium, Heavy, NoLimit, None }

    // A Substance material: its inputs are kept; RebuildTextures keeps isProcessing true for a
    // short while, as the rebuild of the textures takes in the engine.
    public class ProceduralMaterial : Material
    {
        readonly Dictionary<string, object> inputs = new Dictionary<string, object>();
        float busyUntil = -1f;
        public static float rebuildSeconds = 0.3f;
        public static ProceduralProcessorUsage substanceProcessorUsage;
        public ProceduralCacheSize cacheSize;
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
        public void RebuildTexturesImmediately() { }
        public void ClearCache() { }
    }

    public class Texture : Object
    {
        public int width, height;
    }
    public class Texture2D : Texture
    {
        public Texture2D(int width, int height) { this.width = width; this.height = height; }
    }
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
        public static RenderTexture active;
        public bool Create() { return true; }
        public void Release() { }
        public static RenderTexture GetTemporary(int width, int height) { return new RenderTexture(width, height, 0); }
        public static void ReleaseTemporary(RenderTexture t) { }
    }
    public class MovieTexture : Texture
    {
        public bool loop;
        public bool isPlaying { get; private set; }
        public float duration = 1f;
        public AudioClip audioClip;
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
        public void Pause() { isPlaying = false; }
    }
    public class Sprite : Object
    {
        public Texture2D texture;
    }

    public static class Graphics
    {
        public static int blits { get; private set; }
        public static void Blit(Texture source, RenderTexture dest) { blits++; }
        public static void Blit(Texture source, RenderTexture dest, Material mat) { blits++; }
        public static void Blit(Texture source, RenderTexture dest, Material mat, int pass) { blits++; }
    }

    public class ReflectionProbe : Behaviour
    {
        public int renders { get; private set; }
        public float intensity = 1f;
        public int RenderProbe() { return ++renders; }
        public int RenderProbe(RenderTexture target) { return ++renders; }
    }

    public class Skybox : Behaviour { public Material material; }
    public class Flare : Object { }
    public class LensFlare : Behaviour { public float brightness = 1f; public Color color = Color.white; }

    public enum ParticleSystemSimulationSpace { Local, World, Custom }

    public class ParticleSystem : Component
    {
        bool playing, stopped;
        public bool playOnAwake = true;
        public bool isPlaying { get { return gameObject.activeInHierarchy && (playing || (playOnAwake && !stopped)); } }
        public bool isStopped { get { return !isPlaying; } }
        public bool isPaused { get; private set; }
        public int particleCount { get; private set; }
        public MainModule main { get { return new MainModule(this); } }
        public EmissionModule emission { get { return new EmissionModule(this); } }
        internal bool emissionEnabled = true;
        internal float rate = 10f, lifetime = 5f, size = 1f, speed = 5f;
        internal Color startColorValue = Color.white;
        internal bool loopValue = true;

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            playing = true; isPaused = false;
            if (withChildren) foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) p.Play(false);
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            playing = false; stopped = true; particleCount = 0;
            if (withChildren) foreach (var p in GetComponentsInChildren<ParticleSystem>(true)) if (p != this) p.Stop(false);
        }
        public void Pause() { playing = false; stopped = true; isPaused = true; }
        public void Clear() { particleCount = 0; }
        public void Emit(int count) { particleCount += count; }
        public void Simulate(float t) { }
        public bool IsAlive() { return isPlaying; }

        public struct MinMaxCurve
        {
            public float constant;
            public MinMaxCurve(float constant) { this.constant = constant; }
            public static implicit operator MinMaxCurve(float v) { return new MinMaxCurve(v); }
        }
        public struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color c) { return new MinMaxGradient(c); }
        }
        public struct MainModule
        {
            readonly ParticleSystem ps;
            internal MainModule(ParticleSystem ps) { this.ps = ps; }
            public MinMaxCurve startLifetime { get { return ps.lifetime; } set { ps.lifetime = value.constant; } }
            public MinMaxCurve startSize { get { return ps.size; } set { ps.size = value.constant; } }
            public MinMaxCurve startSpeed { get { return ps.speed; } set { ps.speed = value.constant; } }
            public MinMaxGradient startColor { get { return ps.startColorValue; } set { ps.startColorValue = value.color; } }
            public bool loop { get { return ps.loopValue; } set { ps.loopValue = value; } }
            public bool playOnAwake { get { return ps.playOnAwake; } set { ps.playOnAwake = value; } }
        }
        public struct EmissionModule
        {
            readonly ParticleSystem ps;
            internal EmissionModule(ParticleSystem ps) { this.ps = ps; }
            public bool enabled { get { return ps.emissionEnabled; } set { ps.emissionEnabled = value; } }
            public MinMaxCurve rateOverTime { get { return ps.rate; } set { ps.rate = value.constant; } }
        }
    }
}
