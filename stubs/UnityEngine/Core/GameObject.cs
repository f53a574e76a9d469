// Stand-in for the Unity engine: a scene object holding components, with a name, tag, layer and active state.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum PrimitiveType { Sphere = 0, Capsule = 1, Cylinder = 2, Cube = 3, Plane = 4, Quad = 5 }
    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components_ = new List<Component>();
        internal Transform transform_;
        internal bool activeSelf_ = true;
        internal bool dontDestroyOnLoad_;
        internal bool asset_;      // a prefab registered as an asset: outside the scene

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform_ = (Transform)AddComponentCore(typeof(Transform), false);
            Runtime.RegisterGameObject(this);
        }

        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            // The primitive gets only a mesh filter and a mesh renderer, with no mesh set and no
            // collider. Unity adds the shape's mesh and a collider.
            GameObject go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            return go;
        }

        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return transform_; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        /// <summary>
        /// Any string is accepted as a tag here, while Unity raises an error for a tag that is not
        /// defined in its tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool isStatic { get; set; }
        public bool activeSelf { get { return activeSelf_; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = transform_; t != null; t = t.parent_)
                    if (!t.gameObject_.activeSelf_) return false;
                return true;
            }
        }
        public bool active { get { return activeSelf_; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (activeSelf_ == value) return;
            activeSelf_ = value;
            Runtime.RefreshTree(this);
        }

        public void SetActiveRecursively(bool state)
        {
            foreach (Transform t in Runtime.Subtree(transform_)) t.gameObject_.activeSelf_ = state;
            Runtime.RefreshTree(this);
        }

        // ---- Components ----
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType) { return AddComponentCore(componentType, true); }

        internal Component AddComponentCore(Type type, bool wake)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: " + type + " is not a component type");
                return null;
            }
            if (wake)
                foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                    if (req.m_Type0 != null && GetComponent(req.m_Type0) == null && !req.m_Type0.IsAbstract) AddComponentCore(req.m_Type0, true);

            Component c = Runtime.Construct(type, this);
            if (c is Transform && transform_ != null)
            {
                // A transform of another kind (RectTransform) takes the place of the plain one.
                Transform old = transform_, nt = (Transform)c;
                nt.TakeOver(old);
                components_[components_.IndexOf(old)] = nt;
                old.destroyed_ = true;
                transform_ = nt;
                return nt;
            }
            components_.Add(c);
            if (wake) Runtime.OnComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components_) if (type.IsInstanceOfType(c) && !c.destroyed_) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in components_) if (c.GetType().Name == type && !c.destroyed_) return c;
            return null;
        }

        public T[] GetComponents<T>() { return Runtime.Collect<T>(this, false, false, true); }

        public T GetComponentInChildren<T>()
        {
            T[] a = Runtime.Collect<T>(this, true, false, false);
            return a.Length > 0 ? a[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return Runtime.Collect<T>(this, true, false, true); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return Runtime.Collect<T>(this, true, includeInactive, true); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { return (Component[])Runtime.Collect(type, this, true, includeInactive, true); }

        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transform_; t != null; t = t.parent_)
            {
                if (!t.gameObject_.activeInHierarchy) continue;
                Component c = t.gameObject_.GetComponent(type);
                if (c != null) return c;
            }
            return null;
        }

        // ---- Messages (called on every MonoBehaviour of this object by name) ----
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (!Runtime.SendMessage(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- Finding by name ("a/b" is a path from a root) among active objects ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            if (name.IndexOf('/') >= 0)
            {
                string path = name.TrimStart('/');
                int cut = path.IndexOf('/');
                string first = cut < 0 ? path : path.Substring(0, cut);
                foreach (GameObject root in Runtime.Roots())
                {
                    if (root.name != first) continue;
                    Transform t = cut < 0 ? root.transform_ : root.transform_.Find(path.Substring(cut + 1));
                    if (t != null && t.gameObject_.activeInHierarchy) return t.gameObject_;
                }
                return null;
            }
            foreach (GameObject go in Runtime.AllGameObjects())
                if (go.name == name && go.activeInHierarchy) return go;
            return null;
        }
    }
}
