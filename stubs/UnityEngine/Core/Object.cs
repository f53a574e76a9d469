// Stand-in for the Unity engine: the base of every engine object (name, == null for destroyed objects,
// Instantiate, Destroy, DontDestroyOnLoad, FindObjectsOfType).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags { None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8, DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61 }

    public class Object
    {
        string name_;
        internal bool destroyed_;

        public virtual string name { get { return name_; } set { name_ = value; } }
        public HideFlags hideFlags { get; set; }

        public override string ToString() { return (destroyed_ ? "null" : name) + " (" + GetType().FullName + ")"; }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed_; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) { return !(x == y); }
        public static implicit operator bool(Object exists) { return !IsNull(exists); }
        public override bool Equals(object other)
        {
            if (other != null && !(other is Object)) return false;
            return this == (Object)other;
        }
        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        // ---- Instantiate: a copy of the object (for a GameObject or Component: its whole tree) ----
        public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, null, false, new KeyValuePair<Vector3, Quaternion>(position, rotation)); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null, false, null); }

        // ---- Destroy: done after the frame; DestroyImmediate at once ----
        public static void Destroy(Object obj) { if (!IsNull(obj)) Runtime.ScheduleDestroy(obj); }
        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Runtime.DestroyNow(obj); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            // Only a root object is kept across loads (with its children); a child is not kept on its own.
            if (go != null && go.transform.parent != null) Debug.LogWarning("DontDestroyOnLoad only works for root GameObjects or components on root GameObjects.");
            else if (go != null) go.dontDestroyOnLoad_ = true;
        }

        // ---- Finding loaded objects (the active ones in the scene) ----
        public static Object[] FindObjectsOfType(Type type) { return Runtime.FindObjects(type); }
        public static T[] FindObjectsOfType<T>() where T : Object { return (T[])Runtime.FindObjects(typeof(T)); }
        public static Object FindObjectOfType(Type type) { Object[] all = Runtime.FindObjects(type); return all.Length > 0 ? all[0] : null; }
    }
}
