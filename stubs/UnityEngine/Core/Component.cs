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
        public string tag { get { return gameObject_.tag; } set { gameObject_.tag = value; } }
        public bool CompareTag(string tag) { return gameObject_.tag == tag; }

        // The old shortcuts to a component of the object.
        public Renderer renderer { get { return gameObject_.GetComponent<Renderer>(); } }
        public Camera camera { get { return gameObject_.GetComponent<Camera>(); } }
        public Collider collider { get { return gameObject_.GetComponent<Collider>(); } }

        public T GetComponent<T>() { return gameObject_.GetComponent<T>(); }
        public Component GetComponent(Type type) { return gameObject_.GetComponent(type); }
        public Component GetComponent(string type) { return gameObject_.GetComponent(type); }
        public T[] GetComponents<T>() { return gameObject_.GetComponents<T>(); }
        public Component[] GetComponents(Type type) { return gameObject_.GetComponents(type); }
        public T GetComponentInChildren<T>() { return gameObject_.GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return gameObject_.GetComponentInChildren<T>(includeInactive); }
        public Component GetComponentInChildren(Type t) { return gameObject_.GetComponentInChildren(t, false); }
        public Component GetComponentInChildren(Type t, bool includeInactive) { return gameObject_.GetComponentInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return gameObject_.GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return gameObject_.GetComponentsInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type t) { return gameObject_.GetComponentsInChildren(t, false); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return gameObject_.GetComponentsInChildren(t, includeInactive); }
        public T GetComponentInParent<T>() { return gameObject_.GetComponentInParent<T>(); }
        public Component GetComponentInParent(Type t) { return gameObject_.GetComponentInParent(t); }

        public void SendMessage(string methodName) { gameObject_.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { gameObject_.SendMessage(methodName, value); }
        public void SendMessage(string methodName, SendMessageOptions options) { gameObject_.SendMessage(methodName, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { gameObject_.SendMessage(methodName, value, options); }
        public void BroadcastMessage(string methodName) { gameObject_.BroadcastMessage(methodName); }
        public void BroadcastMessage(string methodName, object parameter) { gameObject_.BroadcastMessage(methodName, parameter); }
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { gameObject_.BroadcastMessage(methodName, parameter, options); }
    }

    public class Behaviour : Component
    {
        internal bool enabled_ = true;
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
        public bool isActiveAndEnabled { get { return enabled_ && gameObject_ != null && gameObject_.activeInHierarchy; } }
    }
}
