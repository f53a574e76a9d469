// Stand-in for the Unity engine: the engine's inside (object lists, script calls by name, coroutines,
// destruction after the frame, scene loading), driven by EngineLoop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Runtime
    {
        internal static GameObject constructingFor_;
        internal static int deferLifecycle_;
        static readonly List<GameObject> gameObjects_ = new List<GameObject>();
        static readonly List<MonoBehaviour> behaviours_ = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines_ = new List<Coroutine>();
        static readonly List<Object> pendingDestroy_ = new List<Object>();
        static readonly Dictionary<string, Action> scenes_ = new Dictionary<string, Action>();
        // The clips played since the last animation step, with their objects.
        static readonly List<KeyValuePair<GameObject, AnimationClip>> playedClips_ = new List<KeyValuePair<GameObject, AnimationClip>>();
        static readonly Dictionary<Type, Dictionary<string, MethodInfo[]>> methods_ = new Dictionary<Type, Dictionary<string, MethodInfo[]>>();
        internal static string pendingScene_;
        internal static string activeScene_ = string.Empty;
        internal static bool quitRequested_;

        // ---- Objects ----
        internal static void RegisterGameObject(GameObject go) { gameObjects_.Add(go); }

        internal static Component Construct(Type type, GameObject go)
        {
            Component c;
            constructingFor_ = go;
            try { c = (Component)Activator.CreateInstance(type, true); }
            catch (MissingMethodException) { c = (Component)RuntimeHelpers.GetUninitializedObject(type); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
            finally { constructingFor_ = null; }
            c.gameObject_ = go;
            Serialized(c);
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) behaviours_.Add(mb);
            return c;
        }

        // As the engine deserializes a script: each serialized field (public, or [SerializeField]) of a [Serializable]
        // class or a list left null holds a new instance of its class, and an array left null an empty array; the
        // fields of a [Serializable] class are deserialized so in turn, to the engine's depth of ten.
        static void Serialized(Component c)
        {
            if (!(c is MonoBehaviour)) return;
            Serialized(c, c.GetType(), typeof(MonoBehaviour), 0);
        }

        static void Serialized(object o, Type type, Type stop, int depth)
        {
            for (Type t = type; t != null && t != stop && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    Type ft = f.FieldType;
                    if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (ft.IsArray && ft.GetArrayRank() == 1)
                    {
                        // A serialized array is empty, never null.
                        if (f.GetValue(o) == null) f.SetValue(o, Array.CreateInstance(ft.GetElementType(), 0));
                        continue;
                    }
                    bool list = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
                    bool own = ft.IsClass && !ft.IsAbstract && ft.Assembly != typeof(object).Assembly && ft.IsSerializable;
                    if (!(list || own) || typeof(Object).IsAssignableFrom(ft)) continue;
                    if (f.GetValue(o) == null && ft.GetConstructor(Type.EmptyTypes) != null) f.SetValue(o, Activator.CreateInstance(ft));
                    if (own && !list && depth < 10 && f.GetValue(o) != null) Serialized(f.GetValue(o), ft, null, depth + 1);
                }
            }
        }

        // Takes a built object tree out of the scene: it becomes an asset that is only copied.
        internal static void MakeAsset(GameObject go)
        {
            foreach (Transform t in Subtree(go.transform_.root))
            {
                t.gameObject_.asset_ = true;
                gameObjects_.Remove(t.gameObject_);
            }
        }

        internal static List<GameObject> AllGameObjects()
        {
            List<GameObject> list = new List<GameObject>(gameObjects_.Count);
            foreach (GameObject go in gameObjects_) if (!go.destroyed_) list.Add(go);
            return list;
        }

        internal static List<GameObject> Roots()
        {
            List<GameObject> list = new List<GameObject>();
            foreach (GameObject go in gameObjects_) if (!go.destroyed_ && go.transform_.parent_ == null) list.Add(go);
            return list;
        }

        internal static List<Transform> Subtree(Transform root)
        {
            List<Transform> list = new List<Transform>();
            AddSubtree(root, list);
            return list;
        }
        static void AddSubtree(Transform t, List<Transform> list)
        {
            list.Add(t);
            foreach (Transform c in t.children_) AddSubtree(c, list);
        }

        // Components of a type on one object (or its subtree), skipping inactive objects unless asked.
        internal static Array Collect(Type type, GameObject go, bool children, bool includeInactive, bool all)
        {
            List<object> found = new List<object>();
            List<Transform> where = children ? Subtree(go.transform_) : new List<Transform> { go.transform_ };
            foreach (Transform t in where)
            {
                if (children && !includeInactive && !t.gameObject_.activeInHierarchy) continue;
                foreach (Component c in t.gameObject_.components_)
                {
                    if (c.destroyed_ || !type.IsInstanceOfType(c)) continue;
                    found.Add(c);
                    if (!all) break;
                }
                if (!all && found.Count > 0) break;
            }
            Array a = Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) a.SetValue(found[i], i);
            return a;
        }
        internal static T[] Collect<T>(GameObject go, bool children, bool includeInactive, bool all)
        {
            return (T[])Collect(typeof(T), go, children, includeInactive, all);
        }

        internal static Object[] FindObjects(Type type)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in gameObjects_)
            {
                if (go.destroyed_ || !go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.components_) if (!c.destroyed_ && type.IsInstanceOfType(c)) found.Add(c);
            }
            Object[] a = (Object[])Array.CreateInstance(type, found.Count);
            for (int i = 0; i < found.Count; i++) a[i] = found[i];
            return a;
        }

        // ---- Script calls by name, as the engine makes them ----
        internal static MethodInfo FindMethod(Type type, string name, bool preferParameter)
        {
            MethodInfo m = FindMethod(type, name, preferParameter ? 1 : 0);
            return m ?? FindMethod(type, name, preferParameter ? 0 : 1);
        }

        static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            Dictionary<string, MethodInfo[]> cache;
            if (!methods_.TryGetValue(type, out cache)) methods_[type] = cache = new Dictionary<string, MethodInfo[]>();
            MethodInfo[] found;
            if (!cache.TryGetValue(name, out found))
            {
                found = new MethodInfo[2];
                for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        int n = m.GetParameters().Length;
                        if (m.Name == name && !m.IsGenericMethodDefinition && n < 2 && found[n] == null) found[n] = m;
                    }
                cache[name] = found;
            }
            return found[parameters];
        }

        // Calls the script's own parameterless method by name (Awake, Start, Update, ...), if it has one.
        internal static void Call(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m != null) Invoke(mb, m, null);
        }

        // Exceptions thrown by the script are logged, as the engine does, and the frame goes on.
        static void Invoke(MonoBehaviour mb, MethodInfo m, object argument)
        {
            try
            {
                object r = m.Invoke(mb, m.GetParameters().Length == 1 ? new object[] { argument } : null);
                IEnumerator routine = r as IEnumerator;
                if (routine != null && m.Name == "Start") StartCoroutine(mb, routine, null);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            catch (ArgumentException e) { Debug.LogException(e); }
        }

        internal static bool SendMessage(GameObject go, string name, object value)
        {
            bool any = false;
            foreach (Component c in go.components_.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                if (mb == null || mb.destroyed_) continue;
                MethodInfo m = FindMethod(mb.GetType(), name, value != null);
                if (m == null) continue;
                Invoke(mb, m, value);
                any = true;
            }
            return any;
        }

        // ---- Animation events: a played clip ends at the frame's animation step, which sends each event it then holds
        // to the scripts of its object (an int parameter gets the event's intParameter, any other the event) ----
        internal static void AnimationPlayed(GameObject go, AnimationClip clip) { playedClips_.Add(new KeyValuePair<GameObject, AnimationClip>(go, clip)); }

        static void AnimationStep()
        {
            KeyValuePair<GameObject, AnimationClip>[] played = playedClips_.ToArray();
            playedClips_.Clear();
            foreach (KeyValuePair<GameObject, AnimationClip> p in played)
            {
                foreach (AnimationEvent e in p.Value.Events)
                {
                    if (p.Key.destroyed_ || !p.Key.activeInHierarchy) break;
                    foreach (Component c in p.Key.components_.ToArray())
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        MethodInfo m = mb == null || mb.destroyed_ ? null : FindMethod(mb.GetType(), e.functionName, true);
                        if (m == null) continue;
                        ParameterInfo[] ps = m.GetParameters();
                        Invoke(mb, m, ps.Length == 1 && ps[0].ParameterType == typeof(int) ? (object)e.intParameter : e);
                    }
                }
            }
        }

        // ---- Awake / OnEnable / OnDisable as objects and scripts become active or not ----
        internal static void OnComponentAdded(Component c) { RefreshComponent(c); }

        internal static void RefreshTree(GameObject go)
        {
            if (deferLifecycle_ > 0 || go == null || go.destroyed_ || go.asset_) return;
            foreach (Transform t in Subtree(go.transform_))
                foreach (Component c in t.gameObject_.components_.ToArray()) RefreshComponent(c);
        }

        internal static void RefreshComponent(Component c)
        {
            Animator animator = c as Animator;
            if (animator != null && !animator.destroyed_ && deferLifecycle_ == 0 && animator.gameObject_ != null && !animator.gameObject_.asset_) animator.Refresh();
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.destroyed_ || deferLifecycle_ > 0 || mb.gameObject_ == null || mb.gameObject_.asset_) return;
            bool active = mb.gameObject_.activeInHierarchy;
            if (active && !mb.awoken_)
            {
                mb.awoken_ = true;
                Call(mb, "Awake");
                if (mb.destroyed_) return;
                active = mb.gameObject_.activeInHierarchy;
            }
            bool want = active && mb.enabled_;
            if (want && !mb.live_) { mb.live_ = true; Call(mb, "OnEnable"); }
            else if (!want && mb.live_) { mb.live_ = false; Call(mb, "OnDisable"); }
            if (!active) StopCoroutines(mb, x => true);
        }

        // ---- Coroutines ----
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (mb.destroyed_ || mb.gameObject_ == null || !mb.gameObject_.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + mb.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(mb, routine, methodName);
            coroutines_.Add(co);
            if (!co.Step()) coroutines_.Remove(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> which)
        {
            for (int i = coroutines_.Count - 1; i >= 0; i--)
            {
                Coroutine co = coroutines_[i];
                if (!ReferenceEquals(co.owner_, mb) || !which(co)) continue;
                co.done_ = true;
                co.stack_.Clear();
                coroutines_.RemoveAt(i);
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines_.ToArray())
            {
                if (co.done_) continue;
                MonoBehaviour mb = co.owner_;
                if (mb.destroyed_ || !mb.gameObject_.activeInHierarchy) { StopCoroutines(mb, x => true); continue; }
                if (!endOfFrame && co.lastFrame_ == Time.frameCount) continue;   // started or resumed this frame already
                if (co.Ready(endOfFrame)) Resume(co);
            }
        }

        // Steps a coroutine; when it ends, those waiting for it go on at once.
        static void Resume(Coroutine co)
        {
            if (co.Step()) return;
            coroutines_.Remove(co);
            foreach (Coroutine w in coroutines_.ToArray())
                if (!w.done_ && ReferenceEquals(w.waitFor_, co)) Resume(w);
        }

        // ---- Destruction ----
        internal static void ScheduleDestroy(Object obj) { pendingDestroy_.Add(obj); }

        static void ProcessDestroy()
        {
            while (pendingDestroy_.Count > 0)
            {
                Object[] due = pendingDestroy_.ToArray();
                pendingDestroy_.Clear();
                foreach (Object o in due) DestroyNow(o);
            }
        }

        static bool Within(Transform t, Transform root)
        {
            for (; t != null; t = t.parent_) if (ReferenceEquals(t, root)) return true;
            return false;
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed_) return;
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go != null)
            {
                List<Transform> tree = Subtree(go.transform_);
                foreach (Transform t in tree)
                    foreach (Component c in t.gameObject_.components_.ToArray())
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null && mb.live_ && !mb.destroyed_) { mb.live_ = false; Call(mb, "OnDisable"); }
                    }
                foreach (Transform t in tree)
                    foreach (Component c in t.gameObject_.components_.ToArray())
                    {
                        MonoBehaviour mb = c as MonoBehaviour;
                        if (mb != null && mb.awoken_ && !mb.destroyed_ && Within(t, go.transform_)) Call(mb, "OnDestroy");
                    }
                // What an OnDestroy took out of the object (a pooled child handed back to its pool) is not destroyed with it.
                tree = Subtree(go.transform_);
                foreach (Transform t in tree)
                {
                    foreach (Component c in t.gameObject_.components_)
                    {
                        c.destroyed_ = true;
                        if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, x => true);
                    }
                    t.gameObject_.destroyed_ = true;
                }
                Transform p = go.transform_.parent_;
                if (p != null) { p.children_.Remove(go.transform_); go.transform_.parent_ = null; }
            }
            else if (comp != null)
            {
                if (comp is Transform) { Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead."); return; }
                MonoBehaviour mb = comp as MonoBehaviour;
                if (mb != null)
                {
                    if (mb.live_) { mb.live_ = false; Call(mb, "OnDisable"); }
                    if (mb.awoken_ && !mb.destroyed_) Call(mb, "OnDestroy");
                    StopCoroutines(mb, x => true);
                }
                comp.destroyed_ = true;
                if (comp.gameObject_ != null) comp.gameObject_.components_.Remove(comp);
            }
            else obj.destroyed_ = true;
        }

        // ---- Scenes ----
        internal static void RegisterScene(string name, Action build) { scenes_[name] = build; }

        internal static void LoadSceneNow(string name)
        {
            Action build;
            if (name == null || !scenes_.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            foreach (GameObject root in Roots()) if (!root.dontDestroyOnLoad_) DestroyNow(root);
            activeScene_ = name;
            deferLifecycle_++;
            try { build(); }
            finally { deferLifecycle_--; }
            foreach (GameObject root in Roots()) RefreshTree(root);
        }

        // ---- One frame ----
        internal static void Frame(float dt)
        {
            if (pendingScene_ != null) { string s = pendingScene_; pendingScene_ = null; LoadSceneNow(s); }
            Time.BeginFrame(dt);
            Input.BeginFrame();
            behaviours_.RemoveAll(b => b.destroyed_);
            gameObjects_.RemoveAll(g => g.destroyed_);

            foreach (MonoBehaviour mb in behaviours_.ToArray())
                if (mb.live_ && !mb.started_ && !mb.destroyed_) { mb.started_ = true; Call(mb, "Start"); }

            while (Time.timeScale > 0f && Time.fixedTime + Time.fixedDeltaTime <= Time.time)
            {
                Time.BeginFixedStep();
                try { EachLive("FixedUpdate"); }
                finally { Time.EndFixedStep(); }
            }
            EachLive("Update");
            RunCoroutines(false);
            AnimationStep();
            EachLive("LateUpdate");
            RunCoroutines(true);
            ProcessDestroy();
        }

        static void EachLive(string method)
        {
            foreach (MonoBehaviour mb in behaviours_.ToArray())
                if (mb.live_ && mb.started_ && !mb.destroyed_) Call(mb, method);
        }

        internal static void Quit()
        {
            if (quitRequested_) return;
            quitRequested_ = true;
            foreach (MonoBehaviour mb in behaviours_.ToArray()) if (!mb.destroyed_ && mb.awoken_) Call(mb, "OnApplicationQuit");
            PlayerPrefs.Save();
        }

        internal static void Reset()
        {
            foreach (GameObject go in gameObjects_)
            {
                go.destroyed_ = true;
                foreach (Component c in go.components_) c.destroyed_ = true;
            }
            gameObjects_.Clear(); behaviours_.Clear(); coroutines_.Clear(); pendingDestroy_.Clear(); scenes_.Clear(); playedClips_.Clear();
            pendingScene_ = null; activeScene_ = string.Empty; quitRequested_ = false; deferLifecycle_ = 0;
            Time.Reset();
            Input.Reset();
            Resources.Reset();
        }
    }
}
