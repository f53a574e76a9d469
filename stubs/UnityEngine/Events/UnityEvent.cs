// Stand-in for the Unity engine: UnityAction and UnityEvent, which call their listeners for real.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners_ = new List<UnityAction>();
        public void AddListener(UnityAction call) { if (call != null) listeners_.Add(call); }
        public void RemoveAllListeners() { listeners_.Clear(); }
        public void Invoke()
        {
            UnityAction[] calls = listeners_.ToArray();
            for (int i = 0; i < calls.Length; i++) calls[i]();
        }
    }
}
