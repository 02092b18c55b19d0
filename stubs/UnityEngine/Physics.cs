// Stand-in for the Unity engine: colliders, rigidbodies and the physics step. Colliders are the
// axis-aligned boxes around their shapes. Each fixed step moves the non-kinematic rigidbodies and
// the NavMesh agents, then sends OnTriggerEnter/Stay/Exit for trigger overlaps and
// OnCollisionEnter/Stay/Exit for solid overlaps with a rigidbody. Each frame the pointer, locked
// at the screen centre, is a ray from Camera.main along its forward: the nearest collider it hits
// gets OnMouseEnter, OnMouseOver, OnMouseExit, and OnMouseDown/OnMouseUp with the left button.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public enum ForceMode { Force, Acceleration, Impulse }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        internal override void Attach(GameObject go) { base.Attach(go); Physics.colliders.Add(this); }

        public Rigidbody attachedRigidbody
        {
            get { for (Transform t = transform; t != null; t = t.parent) { var rb = t.gameObject.GetComponent<Rigidbody>(); if (rb != null) return rb; } return null; }
        }
        internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        internal virtual Vector3 LocalSize { get { return Vector3.one; } }
        public Bounds bounds
        {
            get
            {
                Vector3 half = Vector3.Scale(LocalSize, Abs(transform.lossyScale)) * 0.5f;
                Quaternion r = transform.rotation;
                Vector3 ax = Abs(r * Vector3.right), ay = Abs(r * Vector3.up), az = Abs(r * Vector3.forward);
                Vector3 ext = ax * half.x + ay * half.y + az * half.z;
                return new Bounds(transform.TransformPoint(LocalCenter), ext * 2f);
            }
        }
        static Vector3 Abs(Vector3 v) { return new Vector3(Math.Abs(v.x), Math.Abs(v.y), Math.Abs(v.z)); }
        internal bool Live { get { return enabled && !isDestroyed && gameObject.activeInHierarchy; } }
        /// <summary>
        /// Clamping to the bounding box gives a point on the box, not on the sphere or capsule
        /// surface as Unity's ClosestPoint does.
        /// </summary>
        public Vector3 ClosestPoint(Vector3 p) { Bounds b = bounds; return Vector3.Max(b.min, Vector3.Min(b.max, p)); }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return size; } }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return Vector3.one * radius * 2f; } }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public float height = 2f;
        public int direction = 1;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize
        {
            get { Vector3 s = Vector3.one * radius * 2f; s[direction] = Math.Max(height, radius * 2f); return s; }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, angularVelocity;
        public float mass = 1f, drag;
        public bool useGravity = true, isKinematic, freezeRotation;

        public void AddForce(Vector3 force) { AddForce(force, ForceMode.Force); }
        /// <summary>
        /// Velocity changes at once here, before the next step runs, whereas Unity gathers added
        /// forces and applies them during its physics step. The ForceMode enum here also lacks
        /// VelocityChange, which Unity has.
        /// </summary>
        public void AddForce(Vector3 force, ForceMode mode)
        {
            if (isKinematic) return;
            float dt = Time.fixedDeltaTime;
            switch (mode)
            {
                case ForceMode.Force: velocity += force / mass * dt; break;
                case ForceMode.Acceleration: velocity += force * dt; break;
                case ForceMode.Impulse: velocity += force / mass; break;
            }
        }
    }

    public struct ContactPoint
    {
        public Vector3 point;
        public Collider thisCollider, otherCollider;
    }

    public class Collision
    {
        public Collider collider { get; internal set; }
        public Vector3 relativeVelocity { get; internal set; }
        public ContactPoint[] contacts { get; internal set; }
    }

    public struct RaycastHit
    {
        public Collider collider;
        public Vector3 point, normal;
        public float distance;
    }

    public static class Physics
    {
        internal static readonly List<Collider> colliders = new List<Collider>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static Collider pointed;
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        public static bool queriesHitTriggers = true;
        public const int IgnoreRaycastLayer = 4;
        public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;

        internal static void Clear() { colliders.Clear(); touching.Clear(); pointed = null; gravity = new Vector3(0, -9.81f, 0); }
        internal static void Forget(Component c)
        {
            if (c is Collider col) { colliders.Remove(col); touching.RemoveWhere(p => p.Item1 == (object)col || p.Item2 == (object)col); }
        }

        public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hit = default;
            float best = maxDistance;
            foreach (Collider c in colliders)
            {
                if (!c.Live || (layerMask & (1 << c.gameObject.layer)) == 0 || (c.isTrigger && !queriesHitTriggers)) continue;
                float d = c.bounds.Hit(ray);
                // The normal is the reversed ray direction, not the surface normal at the hit
                // point that Unity reports.
                if (d >= 0f && d <= best) { best = d; hit = new RaycastHit { collider = c, distance = d, point = ray.GetPoint(d), normal = -ray.direction }; }
            }
            return hit.collider != null;
        }

        internal static void Step(float dt)
        {
            AI.NavMeshAgent.StepAll(dt);
            foreach (Rigidbody rb in Engine.objects.SelectMany(o => o.components).OfType<Rigidbody>().ToArray())
            {
                if (rb.isKinematic || rb.isDestroyed || !rb.gameObject.activeInHierarchy) continue;
                if (rb.useGravity) rb.velocity += gravity * dt;
                if (rb.drag > 0f) rb.velocity *= Math.Max(0f, 1f - rb.drag * dt);
                // Bodies move with no contact response, so solid colliders pass through each other
                // and only get the collision messages, whereas Unity pushes them apart.
                rb.transform.position += rb.velocity * dt;
                if (rb.angularVelocity.sqrMagnitude > 0f && !rb.freezeRotation)
                    rb.transform.rotation = Quaternion.AngleAxis(rb.angularVelocity.magnitude * Mathf.Rad2Deg * dt, rb.angularVelocity) * rb.transform.rotation;
            }

            Collider[] live = colliders.Where(c => c.Live).ToArray();
            var bounds = live.Select(c => c.bounds).ToArray();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < live.Length; i++)
                for (int j = i + 1; j < live.Length; j++)
                {
                    Collider a = live[i], b = live[j];
                    if (a.gameObject == b.gameObject || !bounds[i].Intersects(bounds[j])) continue;
                    Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
                    if (ra != null && ra == rb) continue;
                    // Trigger overlaps are reported even when neither collider has a rigidbody,
                    // whereas Unity sends trigger messages only when at least one of the two has
                    // one.
                    if (!a.isTrigger && !b.isTrigger && !(Moving(ra) || Moving(rb))) continue;
                    now.Add(a.GetInstanceID() < b.GetInstanceID() ? (a, b) : (b, a));
                }
            foreach (var pair in now)
                Contact(pair.Item1, pair.Item2, touching.Contains(pair) ? "Stay" : "Enter");
            foreach (var pair in touching.Where(p => !now.Contains(p)).ToArray())
                if (pair.Item1.Live && pair.Item2.Live) Contact(pair.Item1, pair.Item2, "Exit");
            touching.Clear();
            touching.UnionWith(now);
        }

        static bool Moving(Rigidbody rb) { return rb != null && !rb.isKinematic; }

        static void Contact(Collider a, Collider b, string phase)
        {
            if (a.isTrigger || b.isTrigger)
            {
                Send(a.gameObject, "OnTrigger" + phase, b);
                Send(b.gameObject, "OnTrigger" + phase, a);
                return;
            }
            Vector3 va = a.attachedRigidbody?.velocity ?? Vector3.zero, vb = b.attachedRigidbody?.velocity ?? Vector3.zero;
            Send(a.gameObject, "OnCollision" + phase, new Collision { collider = b, relativeVelocity = vb - va, contacts = new[] { new ContactPoint { point = b.ClosestPoint(a.bounds.center), thisCollider = a, otherCollider = b } } });
            Send(b.gameObject, "OnCollision" + phase, new Collision { collider = a, relativeVelocity = va - vb, contacts = new[] { new ContactPoint { point = a.ClosestPoint(b.bounds.center), thisCollider = b, otherCollider = a } } });
        }

        internal static void Send(GameObject go, string message, object arg)
        {
            foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
                if (mb.enabledFlag && !mb.isDestroyed && go.activeInHierarchy)
                    Engine.Guard(() => Messages.Call(mb, message, arg, true));
        }

        internal static void UpdatePointer()
        {
            Camera cam = Camera.main;
            Collider hit = null;
            if (cam != null && Raycast(new Ray(cam.transform.position, cam.transform.forward), out RaycastHit info, cam.farClipPlane))
                hit = info.collider;
            if (!ReferenceEquals(pointed, null) && !ReferenceEquals(pointed, hit))
            {
                Collider old = pointed;
                pointed = null;
                if (old.gameObject.activeInHierarchy) Send(old.gameObject, "OnMouseExit", null);
            }
            if (hit == null) return;
            if (pointed == null) { pointed = hit; Send(hit.gameObject, "OnMouseEnter", null); }
            if (Input.GetMouseButtonDown(0)) Send(hit.gameObject, "OnMouseDown", null);
            if (Input.GetMouseButtonUp(0)) Send(hit.gameObject, "OnMouseUp", null);
            Send(hit.gameObject, "OnMouseOver", null);
        }
    }
}
