// Stand-in for the Unity engine: Instantiate's copy of an object, its children and its components.
// Script fields are copied as the engine's serializer does (public or [SerializeField] fields of
// serializable types); engine components copy all their fields; references to objects inside the
// copied tree point to their copies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly MethodInfo memberwiseClone_ = typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        sealed class RefEq : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        internal static Object Clone(Object original, Transform parent, bool worldPositionStays, KeyValuePair<Vector3, Quaternion>? placement)
        {
            if (ReferenceEquals(original, null) || original.destroyed_) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject source = original as GameObject;
            if (source == null && original is Component) source = ((Component)original).gameObject_;
            if (source == null)
            {
                // Any other object is copied field by field here, every field whether serialized
                // or not, and reference-type values are shared with the original. Unity instead
                // copies only serialized data, and it copies plain serializable classes rather
                // than sharing them.
                Object copy = (Object)memberwiseClone_.Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<object, object> map = new Dictionary<object, object>(new RefEq());
            GameObject root;
            Runtime.deferLifecycle_++;
            try
            {
                root = CopyTree(source, map);
                root.name = source.name + "(Clone)";
                foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
                    if (pair.Key is Component) CopyComponent((Component)pair.Key, (Component)pair.Value, map);
                Transform t = root.transform_;
                if (placement.HasValue)
                {
                    t.localPosition = placement.Value.Key;
                    t.localRotation = placement.Value.Value;
                }
                else if (parent != null && worldPositionStays)
                {
                    t.localPosition = source.transform_.position;
                    t.localRotation = source.transform_.rotation;
                    t.localScale = source.transform_.lossyScale;
                }
                if (parent != null) t.SetParent(parent, placement.HasValue || worldPositionStays);
            }
            finally { Runtime.deferLifecycle_--; }
            Runtime.RefreshTree(root);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
        {
            GameObject dst = new GameObject(src.name);
            dst.activeSelf_ = src.activeSelf_;
            dst.tag = src.tag; dst.layer = src.layer; dst.isStatic = src.isStatic; dst.hideFlags = src.hideFlags;
            map[src] = dst;
            if (src.transform_.GetType() != typeof(Transform)) dst.AddComponentCore(src.transform_.GetType(), false);
            map[src.transform_] = dst.transform_;
            dst.transform_.localPosition = src.transform_.localPosition;
            dst.transform_.localRotation = src.transform_.localRotation;
            dst.transform_.localScale = src.transform_.localScale;
            foreach (Component c in src.components_)
                if (!c.destroyed_ && !(c is Transform)) map[c] = dst.AddComponentCore(c.GetType(), false);
            foreach (Transform child in src.transform_.children_)
            {
                GameObject d = CopyTree(child.gameObject_, map);
                d.transform_.parent_ = dst.transform_;
                dst.transform_.children_.Add(d.transform_);
            }
            return dst;
        }

        static bool IsEngineType(Type t) { return t.Namespace != null && t.Namespace.StartsWith("UnityEngine", StringComparison.Ordinal); }

        static void CopyComponent(Component src, Component dst, Dictionary<object, object> map)
        {
            if (src is Behaviour) ((Behaviour)dst).enabled_ = ((Behaviour)src).enabled_;
            dst.hideFlags = src.hideFlags;
            for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Transform); t = t.BaseType)
            {
                bool engine = IsEngineType(t);
                foreach (FieldInfo f in t.GetFields(Fields))
                {
                    if (f.IsLiteral || (!engine && !IsSerialized(f))) continue;
                    f.SetValue(dst, engine ? Remap(f.GetValue(src), map) : CopyValue(f.GetValue(src), f.FieldType, map, 0));
                }
            }
        }

        // Engine components keep their own data: references into the tree are remapped, and arrays, lists
        // and dictionaries are copied (their items are not); an event is copied with its persistent calls.
        static object Remap(object v, Dictionary<object, object> map)
        {
            object m;
            if (v == null) return null;
            if (v is Object) return map.TryGetValue(v, out m) ? m : v;
            // An event keeps its persistent calls, on the copies' own targets.
            if (v is Events.UnityEvent) return ((Events.UnityEvent)v).CopyPersistent(target => (Object)Remap(target, map));
            Type t = v.GetType();
            Array a = v as Array;
            if (a != null)
            {
                Array copy = (Array)a.Clone();
                if (!t.GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)v) copy.Add(Remap(item, map));
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                IDictionary copy = (IDictionary)Activator.CreateInstance(t);
                foreach (DictionaryEntry e in (IDictionary)v) copy[e.Key] = Remap(e.Value, map);
                return copy;
            }
            return v;
        }

        static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized) return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) return false;
            return IsSerializableType(f.FieldType);
        }

        static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t)) return true;
            // An array of arrays, or a list of lists, counts as serializable here and is copied.
            // Unity's serializer does not serialize such nested containers.
            if (t.IsArray) return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (t.IsGenericType) return t.GetGenericTypeDefinition() == typeof(List<>) && IsSerializableType(t.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(t) || t.IsAbstract || t.IsInterface) return false;
            if (t.IsValueType && IsEngineType(t)) return true;
            return t.IsDefined(typeof(SerializableAttribute), false) && (t.Namespace == null || !t.Namespace.StartsWith("System", StringComparison.Ordinal));
        }

        // A serialized value as the engine's serializer copies it (plain classes are copied, not shared).
        static object CopyValue(object v, Type declared, Dictionary<object, object> map, int depth)
        {
            // In this stub a null plain class, array or list stays null in the copy. Unity's
            // serializer gives such a field a new empty instance; a null reference to an engine
            // object stays null in both.
            if (v == null) return null;
            object m;
            if (v is Object) return map.TryGetValue(v, out m) ? m : v;
            Type t = v.GetType();
            if (t.IsPrimitive || t.IsEnum || v is string || (t.IsValueType && IsEngineType(t))) return v;
            if (depth > 10) return null;
            if (t.IsArray)
            {
                Array a = (Array)v;
                Array copy = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) copy.SetValue(CopyValue(a.GetValue(i), t.GetElementType(), map, depth + 1), i);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList list = (IList)v;
                IList copy = (IList)Activator.CreateInstance(t, list.Count);
                Type e = t.GetGenericArguments()[0];
                foreach (object item in list) copy.Add(CopyValue(item, e, map, depth + 1));
                return copy;
            }
            object obj;
            try { obj = Activator.CreateInstance(t, true); }
            catch (MissingMethodException) { obj = RuntimeHelpers.GetUninitializedObject(t); }
            for (Type bt = t; bt != null && bt != typeof(object) && bt != typeof(ValueType); bt = bt.BaseType)
                foreach (FieldInfo f in bt.GetFields(Fields))
                    if (IsSerialized(f)) f.SetValue(obj, CopyValue(f.GetValue(v), f.FieldType, map, depth + 1));
            return obj;
        }
    }
}
