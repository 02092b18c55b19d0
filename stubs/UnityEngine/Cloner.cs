// Stand-in for the Unity engine: Instantiate. The copy gets every component and child of the
// original; references that point inside the copied hierarchy are pointed at the copies, as
// Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static Object Clone(Object original, Vector3? position, Quaternion? rotation, Transform parent)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            if (original is Material mat) return new Material(mat) { name = mat.name + "(Clone)" };
            GameObject source = original as GameObject ?? ((Component)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CopyTree(source, map);
            clone.name = source.name + "(Clone)";
            foreach (Component c in map.Values.OfType<Component>()) Remap(c, map);
            if (parent != null) clone.transform.SetParent(parent, false);
            // With a parent and no position, the copy is placed at the parent's position and
            // rotation. Unity instead keeps the original's local position and rotation under the
            // parent.
            clone.transform.position = position ?? (parent != null ? parent.position : source.transform.position);
            clone.transform.rotation = rotation ?? (parent != null ? parent.rotation : source.transform.rotation);
            foreach (Transform t in clone.transform.SelfAndDescendants())
                foreach (Component c in t.gameObject.components.ToArray()) Engine.ComponentAdded(c);
            return original is GameObject ? (Object)clone : (Object)map[original];
        }

        static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
        {
            var copy = new GameObject(source.name) { tag = source.tag, layer = source.layer, activeFlag = source.activeFlag };
            map[source] = copy;
            map[source.transform] = copy.transform;
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform || c.isDestroyed) continue;
                // The copy is shallow and takes every field, private and non-serialized ones too,
                // whereas Unity copies only serialized fields.
                var cc = (Component)MemberwiseCopy(c);
                if (cc is Behaviour b) { b.awoken = b.started = b.enableCalled = false; }
                cc.Attach(copy);
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform child in source.transform.children.ToArray())
            {
                GameObject cc = CopyTree(child.gameObject, map);
                cc.transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        static readonly MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);
        static object MemberwiseCopy(object o) { return memberwise.Invoke(o, null); }

        static void Remap(Component c, Dictionary<object, object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly && f.DeclaringType.Assembly == typeof(Object).Assembly) continue;
                    object value = f.GetValue(c);
                    // Only fields that hold an Object, or an array of Objects, are remapped. A
                    // List of Objects is shared with the original and still points at the original
                    // objects, while Unity copies and remaps serialized lists as well.
                    if (value is Object o && map.TryGetValue(o, out object mapped)) f.SetValue(c, mapped);
                    else if (value is Array arr && typeof(Object).IsAssignableFrom(arr.GetType().GetElementType()))
                    {
                        var copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++)
                            if (copy.GetValue(i) is Object e && map.TryGetValue(e, out object m)) copy.SetValue(m, i);
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
