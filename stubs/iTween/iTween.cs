// Stand-in for the iTween animation asset: a tween is a component on the tweened object that moves,
// rotates or scales its transform over the frames of the player loop, after an optional delay,
// along the named ease curve, once or looping, and then sends the oncomplete message (to
// oncompletetarget, by default the tweened object, with oncompleteparams). Hash keys compare
// without case; keys that are not strings are kept but match no parameter. A new tween stops the
// running one of its kind on the object, or is dropped if that one has the same arguments.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad, easeInCubic, easeOutCubic, easeInOutCubic, easeInQuart, easeOutQuart,
        easeInOutQuart, easeInQuint, easeOutQuint, easeInOutQuint, easeInSine, easeOutSine, easeInOutSine, easeInExpo,
        easeOutExpo, easeInOutExpo, easeInCirc, easeOutCirc, easeInOutCirc, linear, spring, easeInBounce, easeOutBounce,
        easeInOutBounce, easeInBack, easeOutBack, easeInOutBack, easeInElastic, easeOutElastic, easeInOutElastic, punch
    }

    public enum LoopType { none, loop, pingPong }

    enum Kind { Move, MoveBy, Rotate, RotateBy, Scale }

    public static Hashtable Hash(params object[] args)
    {
        var table = new Hashtable();
        // An odd trailing argument is dropped without a word; iTween's Hash logs an error for it
        // and returns null.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            object key = args[i] is string s ? s.ToLowerInvariant() : args[i];
            if (key != null) table[key] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
    public static void MoveTo(GameObject target, Vector3 position, float time) { Launch(target, Kind.Move, Hash("position", position, "time", time)); }
    public static void MoveBy(GameObject target, Hashtable args) { Launch(target, Kind.MoveBy, args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
    public static void RotateBy(GameObject target, Hashtable args) { Launch(target, Kind.RotateBy, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
    public static void ScaleTo(GameObject target, Vector3 scale, float time) { Launch(target, Kind.Scale, Hash("scale", scale, "time", time)); }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        if (target == null) return;
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    Kind kind;
    Hashtable args = new Hashtable();
    float time = 1f, delay, elapsed;
    bool running, reverse, halted;
    EaseType ease = EaseType.easeOutExpo;
    LoopType loop = LoopType.none;
    bool isLocal;
    Space space = Space.Self;
    Vector3 from, to, applied;

    T Arg<T>(string key, T fallback)
    {
        if (!args.ContainsKey(key)) return fallback;
        object v = args[key];
        if (v is T t) return t;
        if (typeof(T) == typeof(float) && v is IConvertible c) return (T)(object)Convert.ToSingle(c);
        return fallback;
    }

    void Start()
    {
        // Only these keys are read here, along with speed, x, y, z, the tween's own value key and
        // the oncomplete keys read later. iTween keys such as onstart, onupdate and
        // ignoretimescale have no effect, and the tween always runs on the scaled Time.deltaTime.
        time = Arg("time", 1f);
        delay = Arg("delay", 0f);
        isLocal = Arg("islocal", false);
        space = Arg("space", Space.Self);
        object e = args["easetype"];
        if (e is EaseType et) ease = et;
        else if (e is string es && Enum.TryParse(es, true, out EaseType parsed)) ease = parsed;
        object l = args["looptype"];
        if (l is LoopType lt) loop = lt;
        else if (l is string ls && Enum.TryParse(ls, true, out LoopType parsedLoop)) loop = parsedLoop;
    }

    void Begin()
    {
        running = true;
        foreach (iTween other in GetComponents<iTween>())
            if (other != this && other.kind == kind && other.running && !other.halted)
            {
                // as iTween does for tweens started every frame: an identical running tween is kept and the new one dropped
                if (other.args.Count == args.Count && args.Keys.Cast<object>().All(k => other.args.ContainsKey(k) && Equals(other.args[k], args[k]))) { Halt(); return; }
                other.Halt();
            }
        Transform t = transform;
        switch (kind)
        {
            case Kind.Move:
                from = isLocal ? t.localPosition : t.position;
                to = Target("position", from, p => isLocal ? p.localPosition : p.position);
                break;
            case Kind.Rotate:
                from = isLocal ? t.localEulerAngles : t.eulerAngles;
                to = Target("rotation", from, p => isLocal ? p.localEulerAngles : p.eulerAngles);
                to = new Vector3(Nearest(from.x, to.x), Nearest(from.y, to.y), Nearest(from.z, to.z));
                break;
            case Kind.Scale:
                from = t.localScale;
                to = Target("scale", from, p => p.localScale);
                break;
            case Kind.MoveBy:
                from = Vector3.zero;
                to = Target("amount", Vector3.zero, p => p.position);
                break;
            case Kind.RotateBy:
                from = Vector3.zero;
                to = Target("amount", Vector3.zero, p => p.eulerAngles) * 360f;
                break;
        }
        if (kind != Kind.MoveBy && kind != Kind.RotateBy && args.ContainsKey("speed"))
            time = Vector3.Distance(from, to) / Math.Max(1e-5f, Arg("speed", 1f));
        applied = from;
    }

    Vector3 Target(string key, Vector3 current, Func<Transform, Vector3> ofTransform)
    {
        Vector3 v = current;
        object value = args[key];
        if (value is Vector3 vec) v = vec;
        else if (value is Transform tr) v = ofTransform(tr);
        else if (value is GameObject go) v = ofTransform(go.transform);
        if (args.ContainsKey("x")) v.x = Arg("x", v.x);
        if (args.ContainsKey("y")) v.y = Arg("y", v.y);
        if (args.ContainsKey("z")) v.z = Arg("z", v.z);
        return v;
    }

    static float Nearest(float from, float to)
    {
        float d = (to - from) % 360f;
        if (d > 180f) d -= 360f;
        if (d < -180f) d += 360f;
        return from + d;
    }

    void Update()
    {
        if (halted) return;
        if (delay > 0f) { delay -= Time.deltaTime; if (delay > 0f) return; }
        if (!running) { Begin(); if (halted) return; }
        elapsed += Time.deltaTime;
        float percent = time <= 0f ? 1f : Math.Min(1f, elapsed / time);
        Apply(Ease(ease, reverse ? 1f - percent : percent));
        if (percent < 1f) return;
        switch (loop)
        {
            case LoopType.loop: elapsed = 0f; Apply(0f); break;
            case LoopType.pingPong: elapsed = 0f; reverse = !reverse; break;
            default: Complete(); break;
        }
    }

    void Apply(float k)
    {
        Vector3 v = from + (to - from) * k;
        Transform t = transform;
        switch (kind)
        {
            case Kind.Move: if (isLocal) t.localPosition = v; else t.position = v; break;
            case Kind.Rotate: if (isLocal) t.localEulerAngles = v; else t.eulerAngles = v; break;
            case Kind.Scale: t.localScale = v; break;
            case Kind.MoveBy: t.Translate(v - applied, space); break;
            case Kind.RotateBy: t.Rotate(v - applied, space); break;
        }
        applied = v;
    }

    void Complete()
    {
        Halt();
        string method = args["oncomplete"] as string;
        if (string.IsNullOrEmpty(method)) return;
        GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
        object param = args["oncompleteparams"];
        if (param == null) target.SendMessage(method, SendMessageOptions.DontRequireReceiver);
        else target.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
    }

    void Halt() { halted = true; Destroy(this); }

    // The ease curves: maps the share of time gone (0..1) to the share of the way gone.
    static float Ease(EaseType type, float t)
    {
        string name = type.ToString();
        if (type == EaseType.linear) return t;
        if (type == EaseType.spring) return (float)((Math.Sin(t * Math.PI * (0.2 + 2.5 * t * t * t)) * Math.Pow(1 - t, 2.2) + t) * (1 + 1.2 * (1 - t)));
        if (type == EaseType.punch) return t >= 1f ? 0f : (float)(Math.Pow(2, -10 * t) * Math.Sin((t - 0.075) * 2 * Math.PI / 0.3));
        Func<double, double> curve = Curve(name.Substring(name.StartsWith("easeInOut") ? 9 : name.StartsWith("easeOut") ? 7 : 6));
        if (name.StartsWith("easeInOut")) return (float)(t < 0.5 ? curve(2 * t) / 2 : 1 - curve(2 - 2 * t) / 2);
        if (name.StartsWith("easeOut")) return (float)(1 - curve(1 - t));
        return (float)curve(t);
    }

    static Func<double, double> Curve(string family)
    {
        switch (family)
        {
            case "Quad": return t => t * t;
            case "Cubic": return t => t * t * t;
            case "Quart": return t => t * t * t * t;
            case "Quint": return t => t * t * t * t * t;
            case "Sine": return t => 1 - Math.Cos(t * Math.PI / 2);
            case "Expo": return t => t <= 0 ? 0 : Math.Pow(2, 10 * (t - 1));
            case "Circ": return t => 1 - Math.Sqrt(Math.Max(0, 1 - t * t));
            case "Back": return t => t * t * (2.70158 * t - 1.70158);
            case "Elastic": return t => t <= 0 || t >= 1 ? t : -Math.Pow(2, 10 * (t - 1)) * Math.Sin((t - 1.075) * 2 * Math.PI / 0.3);
            default: return t => 1 - Bounce(1 - t);
        }
    }

    static double Bounce(double t)
    {
        if (t < 1 / 2.75) return 7.5625 * t * t;
        if (t < 2 / 2.75) { t -= 1.5 / 2.75; return 7.5625 * t * t + 0.75; }
        if (t < 2.5 / 2.75) { t -= 2.25 / 2.75; return 7.5625 * t * t + 0.9375; }
        t -= 2.625 / 2.75;
        return 7.5625 * t * t + 0.984375;
    }
}
