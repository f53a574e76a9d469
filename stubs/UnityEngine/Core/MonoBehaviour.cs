// Stand-in for the Unity engine: the base of the game's scripts. The frame loop calls their private
// Awake/OnEnable/Start/Update/... methods by name, as the engine does; coroutines run on them.
using System;
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken_;
        internal bool started_;
        internal bool live_;   // OnEnable has been called, OnDisable not since

        public bool useGUILayout { get; set; } = true;

        public static void print(object message) { Debug.Log(message); }

        public Coroutine StartCoroutine(IEnumerator routine) { return Runtime.StartCoroutine(this, routine, null); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Runtime.FindMethod(GetType(), methodName, value != null);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started!");
                return null;
            }
            IEnumerator routine;
            try { routine = (IEnumerator)m.Invoke(this, m.GetParameters().Length == 1 ? new object[] { value } : null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
            catch (ArgumentException e) { Debug.LogException(e); return null; }
            // A method that did its work and returned no routine starts nothing.
            if (routine == null) return null;
            return Runtime.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(IEnumerator routine) { Runtime.StopCoroutines(this, c => ReferenceEquals(c.routine_, routine)); }
        public void StopCoroutine(Coroutine routine) { Runtime.StopCoroutines(this, c => ReferenceEquals(c, routine)); }
        public void StopCoroutine(string methodName) { Runtime.StopCoroutines(this, c => c.methodName_ == methodName); }
        public void StopAllCoroutines() { Runtime.StopCoroutines(this, c => true); }
    }
}
