// Stand-in for the Unity engine: UnityAction and UnityEvent, which call their listeners for real. An event also holds
// the calls its prefab was saved with (persistent calls: a target object and the name of its method, as the editor
// links them), which a copy made by Instantiate makes on the copy's own targets; listeners added at run time belong
// to the object they were added to and are not copied.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners_ = new List<UnityAction>();
        readonly List<KeyValuePair<Object, string>> persistent_ = new List<KeyValuePair<Object, string>>();
        public void AddListener(UnityAction call) { if (call != null) listeners_.Add(call); }
        public void RemoveAllListeners() { listeners_.Clear(); }

        // A call the prefab holds: target's method of that name (without parameters).
        public void AddPersistentListener(Object target, string methodName) { persistent_.Add(new KeyValuePair<Object, string>(target, methodName)); }
        public int GetPersistentEventCount() { return persistent_.Count; }

        public void Invoke()
        {
            foreach (KeyValuePair<Object, string> call in persistent_.ToArray())
            {
                call.Key.GetType().GetMethod(call.Value, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null).Invoke(call.Key, null);
            }
            UnityAction[] calls = listeners_.ToArray();
            for (int i = 0; i < calls.Length; i++) calls[i]();
        }

        // The event of a copy: the persistent calls on the targets remap gives (the copies' own).
        internal UnityEvent CopyPersistent(Func<Object, Object> remap)
        {
            UnityEvent copy = (UnityEvent)Activator.CreateInstance(GetType(), true);
            foreach (KeyValuePair<Object, string> call in persistent_) copy.persistent_.Add(new KeyValuePair<Object, string>(remap(call.Key), call.Value));
            return copy;
        }
    }
}
