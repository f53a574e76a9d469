// Stand-in for the Unity engine: Component (a part of a GameObject) and Behaviour (a component that can be enabled).
using System;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject gameObject_;

        public Component() { gameObject_ = Runtime.constructingFor_; Runtime.constructingFor_ = null; }

        public GameObject gameObject { get { return gameObject_; } }
        public Transform transform { get { return gameObject_ == null ? null : gameObject_.transform_; } }
        public override string name
        {
            get { return gameObject_ == null ? base.name : gameObject_.name; }
            set { if (gameObject_ == null) base.name = value; else gameObject_.name = value; }
        }

        // The old shortcuts to a component of the object.
        public Renderer renderer { get { return gameObject_.GetComponent<Renderer>(); } }
        public Camera camera { get { return gameObject_.GetComponent<Camera>(); } }
        public Collider collider { get { return gameObject_.GetComponent<Collider>(); } }

        public T GetComponent<T>() { return gameObject_.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject_.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject_.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject_.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return gameObject_.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return gameObject_.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject_.GetComponentsInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return gameObject_.GetComponentsInChildren(t, includeInactive); }
        public T GetComponentInParent<T>() { return gameObject_.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type type) { return gameObject_.GetComponentInParent(type); }
        public string tag { get { return gameObject_.tag; } set { gameObject_.tag = value; } }
        /// <summary>
        /// A tag that is not defined simply gives false here, while Unity reports an error for it.
        /// </summary>
        public bool CompareTag(string tag) { return gameObject_.tag == tag; }

        public void SendMessage(string methodName, object value) { gameObject_.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { gameObject_.SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject_.SendMessage(methodName, value, options); }
    }

    public class Behaviour : Component
    {
        internal bool enabled_ = true;
        public bool isActiveAndEnabled { get { return enabled_ && gameObject_ != null && gameObject_.activeInHierarchy; } }
        public bool enabled
        {
            get { return enabled_; }
            set
            {
                if (enabled_ == value) return;
                enabled_ = value;
                Runtime.RefreshComponent(this);
            }
        }
    }
}
