// Part of the stand-in engine: EngineLoop, the frame loop that the host program and tests drive.
//
// How a host or test drives the engine:
//   EngineLoop.Step();              runs one frame: Time advances, Start for new behaviours, FixedUpdate,
//                                   Update, coroutines, Invoke timers, LateUpdate, end-of-frame
//                                   coroutines, delayed destroys, level loads, then input edges clear.
//   EngineLoop.Run(n);              runs n frames, stopping early when Application.Quit was called.
//   EngineLoop.FrameSeconds         length of a frame in game time (default 1/30 s); Time never reads a clock.
//   EngineLoop.Paced                true (default): Step waits so that frames start no faster than one per
//                                   FrameSeconds of real time, so network answers and WWW arrive within
//                                   the game's own timeouts; false runs frames back to back (pure logic).
//   EngineLoop.Frame                frames run since the last Reset.
//   EngineLoop.Reset();             destroys every object, stops coroutines and timers, clears the
//                                   quit flag, input, level state and Time (PlayerPrefs are kept).
//   EngineLoop.Broadcast("OnApplicationQuit");  sends a message to every live behaviour.
//   EngineLoop.Errors               exceptions thrown by scripts' messages/coroutines/UI events (also logged).
//   Application.QuitRequested       true once the game called Application.Quit.
//   Input.PressKey / SetMouseButton / SetMousePosition / SetTouches   feed input before a Step.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        static readonly List<GameObject> s_Objects = new List<GameObject>();
        static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, float>> s_PendingDestroys = new List<KeyValuePair<Object, float>>();
        static readonly List<AsyncOperation> s_PendingLoads = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string, int), MethodInfo> s_MethodCache = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly Dictionary<string, Type> s_TypeCache = new Dictionary<string, Type>();
        static int s_Suspend;

        /// <summary>Simulated seconds per frame.</summary>
        public static float FrameSeconds = 1f / 30f;

        /// <summary>Frames start no faster than one per FrameSeconds of real time (see the file top).</summary>
        public static bool Paced = true;

        static readonly System.Diagnostics.Stopwatch s_Clock = System.Diagnostics.Stopwatch.StartNew();
        static double s_LastFrameStart = double.NegativeInfinity;

        /// <summary>Frames run since the last Reset.</summary>
        public static int Frame { get; private set; }

        /// <summary>Exceptions thrown by scripts during messages and coroutines (each is also logged).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>True while a Step is running.</summary>
        public static bool InFrame { get; private set; }

        // ---------------- frame ----------------

        public static void Step()
        {
            if (Paced)
            {
                double wait = s_LastFrameStart + FrameSeconds - s_Clock.Elapsed.TotalSeconds;
                if (wait > 0) System.Threading.Thread.Sleep(TimeSpan.FromSeconds(wait));
                s_LastFrameStart = s_Clock.Elapsed.TotalSeconds;
            }
            InFrame = true;
            try
            {
                Frame++;
                Time.Advance(FrameSeconds);

                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                {
                    if (!mb.m_Started && mb.m_Awoken && Runs(mb))
                    {
                        mb.m_Started = true;
                        object r = CallMessage(mb, "Start");
                        if (r is IEnumerator e && Runs(mb)) StartCoroutine(mb, e, null);
                    }
                }
                MonoBehaviour[] snapshot = s_Behaviours.ToArray();
                // FixedUpdate runs exactly once per frame here. Unity runs it zero or more times
                // per frame, depending on its fixed timestep.
                foreach (MonoBehaviour mb in snapshot) if (mb.m_Started && Runs(mb)) CallMessage(mb, "FixedUpdate");
                foreach (MonoBehaviour mb in snapshot) if (mb.m_Started && Runs(mb)) CallMessage(mb, "Update");
                PlayAnimators();
                RunInvokes();
                RunCoroutines(false);
                foreach (MonoBehaviour mb in snapshot) if (mb.m_Started && Runs(mb)) CallMessage(mb, "LateUpdate");
                RunCoroutines(true);
                RunDestroys();
                RunLevelLoads();
                s_Behaviours.RemoveAll(b => b.m_Destroyed);
                s_Coroutines.RemoveAll(c => c.m_Done);
            }
            finally
            {
                Input.EndFrame();
                InFrame = false;
            }
        }

        /// <summary>Runs up to n frames; stops early once Application.Quit was called. Returns frames run.</summary>
        public static int Run(int n)
        {
            int i = 0;
            for (; i < n && !Application.QuitRequested; i++) Step();
            return i;
        }

        /// <summary>Destroys the whole world and clears all engine state except PlayerPrefs.</summary>
        public static void Reset()
        {
            foreach (GameObject go in s_Objects.ToArray())
                if (!go.m_Destroyed && ReferenceEquals(go.transform.m_Parent, null)) go.DestroyNow();
            s_Objects.Clear();
            s_Behaviours.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_PendingDestroys.Clear();
            s_PendingLoads.Clear();
            Errors.Clear();
            Frame = 0;
            s_Suspend = 0;
            Time.ResetClock();
            Input.ResetAll();
            Application.ResetState();
            Screen.ResetState();
            Resources.ClearCache();
            GameObject.ResetAddedByCode();
        }

        /// <summary>Sends a message (e.g. "OnApplicationQuit") to every live behaviour.</summary>
        public static void Broadcast(string message, object arg = null)
        {
            foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                if (!mb.m_Destroyed && mb.m_Awoken) InvokeMessage(mb, message, arg);
        }

        static bool Runs(MonoBehaviour mb)
        {
            return !mb.m_Destroyed && mb.m_Enabled && !ReferenceEquals(mb.m_GameObject, null)
                && mb.m_GameObject.IsInScene && mb.m_GameObject.activeInHierarchy;
        }

        // ---------------- objects ----------------

        internal static void Register(GameObject go) { s_Objects.Add(go); }
        internal static void Unregister(GameObject go) { s_Objects.Remove(go); }

        /// <summary>A snapshot of the live scene objects, in creation order.</summary>
        internal static GameObject[] SceneObjects() { return s_Objects.ToArray(); }

        /// <summary>All live scene objects (for the host and tests).</summary>
        public static GameObject[] AllObjects() { return SceneObjects(); }

        internal static GameObject MakePlaceholderPath(string[] parts)
        {
            Transform t = null;
            foreach (GameObject go in s_Objects)
            {
                if (go.name == parts[0]) { t = go.transform; if (ReferenceEquals(t.m_Parent, null)) break; }
            }
            if (ReferenceEquals(t, null)) t = SceneChildren(new GameObject(parts[0], true, false).transform, parts, 0);
            for (int i = 1; i < parts.Length; i++)
            {
                Transform next = t.FindDirect(parts[i]);
                t = ReferenceEquals(next, null) ? SceneChildren(MakePlaceholderChild(t, parts[i]), parts, i) : next;
            }
            return t.gameObject;
        }

        /// <summary>A scene object's placeholder gets the children that data/Models.txt lists for its path ("/path").</summary>
        static Transform SceneChildren(Transform t, string[] parts, int last)
        {
            foreach (string child in Resources.Children("/" + string.Join("/", parts, 0, last + 1)))
                if (ReferenceEquals(t.FindDirect(child), null)) MakePlaceholderChild(t, child);
            return t;
        }

        internal static Transform MakePlaceholderChild(Transform parent, string name)
        {
            GameObject go = new GameObject(name, true, parent.m_GameObject.m_IsAsset);
            go.layer = parent.m_GameObject.layer;
            go.transform.SetParent(parent, false);
            return go.transform;
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || c.m_GameObject.m_IsAsset) return;
            s_Behaviours.Add(mb);
            if (s_Suspend > 0 || !c.m_GameObject.activeInHierarchy) return;
            mb.m_Awoken = true;
            CallMessage(mb, "Awake");
            if (mb.m_Enabled && !mb.m_Destroyed && mb.m_GameObject.activeInHierarchy && !mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = true;
                CallMessage(mb, "OnEnable");
            }
        }

        internal static void ComponentDestroyed(Component c)
        {
            if (c.m_Destroyed) return;
            if (c is MonoBehaviour mb)
            {
                if (mb.m_OnEnableCalled) { mb.m_OnEnableCalled = false; CallMessage(mb, "OnDisable"); }
                StopAllCoroutines(mb);
                CancelInvoke(mb, null);
                if (mb.m_Awoken) CallMessage(mb, "OnDestroy");
            }
            c.m_Destroyed = true;
            if (!ReferenceEquals(c.m_GameObject, null) && !(c is Transform)) c.m_GameObject.m_Components.Remove(c);
        }

        /// <summary>The subtree of root became active (Awake/OnEnable) or inactive (OnDisable, coroutines stop).</summary>
        internal static void ActivationChanged(GameObject root, bool now)
        {
            if (s_Suspend > 0 || root.m_IsAsset) return;
            List<GameObject> nodes = new List<GameObject>();
            Collect(root, root, nodes);
            foreach (GameObject go in nodes)
            {
                foreach (Component c in go.m_Components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb == null || mb.m_Destroyed) continue;
                    if (now)
                    {
                        if (!go.activeInHierarchy) break;
                        if (!mb.m_Awoken) { mb.m_Awoken = true; CallMessage(mb, "Awake"); }
                        if (mb.m_Enabled && !mb.m_OnEnableCalled && !mb.m_Destroyed && go.activeInHierarchy)
                        {
                            mb.m_OnEnableCalled = true;
                            CallMessage(mb, "OnEnable");
                        }
                    }
                    else
                    {
                        if (mb.m_OnEnableCalled) { mb.m_OnEnableCalled = false; CallMessage(mb, "OnDisable"); }
                        StopAllCoroutines(mb);
                    }
                }
            }
        }

        static void Collect(GameObject go, GameObject root, List<GameObject> nodes)
        {
            if (!ReferenceEquals(go, root) && !go.m_ActiveSelf) return;
            nodes.Add(go);
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) Collect(t.m_GameObject, root, nodes);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || mb.m_Destroyed || ReferenceEquals(mb.m_GameObject, null) || !mb.m_GameObject.IsInScene) return;
            if (s_Suspend > 0 || !mb.m_GameObject.activeInHierarchy) return;
            if (mb.m_Enabled && !mb.m_OnEnableCalled)
            {
                if (!mb.m_Awoken) { mb.m_Awoken = true; CallMessage(mb, "Awake"); }
                mb.m_OnEnableCalled = true;
                CallMessage(mb, "OnEnable");
            }
            else if (!mb.m_Enabled && mb.m_OnEnableCalled)
            {
                mb.m_OnEnableCalled = false;
                CallMessage(mb, "OnDisable");
            }
        }

        internal static void ParentChanged(Transform t) { }

        internal static void Suspend() { s_Suspend++; }
        internal static void Resume() { s_Suspend--; }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj is GameObject go && go.m_IsAsset) { go.DestroyNow(); return; }
            s_PendingDestroys.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
        }

        static void RunDestroys()
        {
            for (int i = 0; i < s_PendingDestroys.Count; i++)
            {
                KeyValuePair<Object, float> p = s_PendingDestroys[i];
                if (p.Value <= Time.time)
                {
                    s_PendingDestroys.RemoveAt(i--);
                    if (!p.Key.m_Destroyed) p.Key.DestroyNow();
                }
            }
        }

        // ---------------- levels ----------------

        internal static AsyncOperation QueueLevelLoad(int index, string name, bool additive)
        {
            AsyncOperation op = new AsyncOperation { m_LevelIndex = index, m_LevelName = name, m_Additive = additive };
            s_PendingLoads.Add(op);
            return op;
        }

        internal static bool LevelLoadPending { get { return s_PendingLoads.Count > 0; } }

        /// <summary>No scenes are written: a replacing load destroys the objects not kept by DontDestroyOnLoad.</summary>
        static void RunLevelLoads()
        {
            if (s_PendingLoads.Count == 0) return;
            AsyncOperation[] loads = s_PendingLoads.ToArray();
            s_PendingLoads.Clear();
            foreach (AsyncOperation op in loads)
            {
                if (!op.m_Additive)
                {
                    foreach (GameObject go in s_Objects.ToArray())
                        if (!go.m_Destroyed && ReferenceEquals(go.transform.m_Parent, null) && !go.m_DontDestroyOnLoad) go.DestroyNow();
                    Time.LevelLoaded();
                }
                Application.LevelLoaded(op.m_LevelIndex, op.m_LevelName);
                op.m_Progress = 1f;
                op.m_Done = true;
                foreach (MonoBehaviour mb in s_Behaviours.ToArray())
                    if (!mb.m_Destroyed && mb.m_Awoken) InvokeMessage(mb, "OnLevelWasLoaded", op.m_LevelIndex);
            }
        }

        // ---------------- messages ----------------

        static MethodInfo FindMethod(Type type, string name, int maxArgs)
        {
            var key = (type, name, maxArgs);
            lock (s_MethodCache)
            {
                if (s_MethodCache.TryGetValue(key, out MethodInfo cached)) return cached;
            }
            MethodInfo found = null;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition) continue;
                    int n = m.GetParameters().Length;
                    if (n > maxArgs) continue;
                    if (found == null || n > found.GetParameters().Length) found = m;
                }
            }
            lock (s_MethodCache) s_MethodCache[key] = found;
            return found;
        }

        /// <summary>Calls an engine message with no argument; exceptions are logged and kept in Errors.</summary>
        internal static object CallMessage(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 0);
            if (m == null) return null;
            return Call(mb, m, null);
        }

        static object Call(MonoBehaviour mb, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(mb, args);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException ?? e, mb);
            }
            catch (Exception e)
            {
                Report(e, mb);
            }
            return null;
        }

        /// <summary>Logs a script's exception and keeps it in Errors (the UI kit's events report theirs here).</summary>
        public static void Report(Exception e, Object context)
        {
            Errors.Add(e);
            Debug.LogException(e, context);
        }

        /// <summary>SendMessage: calls the method (with the value when it takes one). True when it exists.</summary>
        internal static bool InvokeMessage(MonoBehaviour mb, string name, object value)
        {
            object r = CallByName(mb, name, value, out bool found);
            return found;
        }

        internal static object CallByName(MonoBehaviour mb, string name, object value, out bool found)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, 1);
            found = m != null;
            if (m == null) return null;
            int n = m.GetParameters().Length;
            return Call(mb, m, n == 0 ? null : new object[] { value });
        }

        /// <summary>The animators of the active scene objects play on: their states' events fire (Animator.FireEvents).</summary>
        static void PlayAnimators()
        {
            foreach (GameObject go in s_Objects.ToArray())
            {
                if (!go.IsInScene || !go.activeInHierarchy) continue;
                foreach (Component c in go.m_Components.ToArray())
                    if (c is Animator a && !a.m_Destroyed && a.enabled) a.FireEvents();
            }
        }

        /// <summary>
        /// An animation event: calls the function on each behaviour of the object that has it, with the event's
        /// argument converted to the function's parameter (int, float or string); exceptions are script errors.
        /// </summary>
        internal static void AnimationEvent(GameObject go, string function, string argument)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.m_Destroyed || !mb.m_Enabled) continue;
                MethodInfo m = FindMethod(mb.GetType(), function, 1);
                if (m == null) continue;
                ParameterInfo[] ps = m.GetParameters();
                object[] args = ps.Length == 0 ? null
                    : new object[] { Convert.ChangeType(argument ?? "0", ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) };
                Call(mb, m, args);
            }
        }

        internal static Type FindType(string name)
        {
            lock (s_TypeCache)
            {
                if (s_TypeCache.TryGetValue(name, out Type cached)) return cached;
            }
            Type found = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                try
                {
                    found = a.GetType(name) ?? a.GetType("UnityEngine." + name);
                }
                catch (Exception) { }
                if (found != null) break;
            }
            if (found != null) lock (s_TypeCache) s_TypeCache[name] = found;
            return found;
        }

        // ---------------- coroutines ----------------

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (!ReferenceEquals(owner.m_GameObject, null) && (!owner.m_GameObject.activeInHierarchy || owner.m_Destroyed))
            {
                // This is logged as a warning here, whereas Unity reports it as an error.
                Debug.LogWarning("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_Owner = owner, m_Root = routine, m_MethodName = methodName };
            co.m_Stack.Push(routine);
            Advance(co);
            if (!co.m_Done) s_Coroutines.Add(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                IEnumerator top = co.m_Stack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e, co.m_Owner);
                    co.m_Done = true;
                    return;
                }
                if (!moved)
                {
                    co.m_Stack.Pop();
                    if (co.m_Stack.Count == 0) co.m_Done = true;
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction))
                {
                    co.m_Stack.Push(nested);
                    continue;
                }
                co.m_Wait = y;
                co.m_WaitFrame = Time.frameCount;
                co.m_WaitStart = Time.time;
                return;
            }
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.m_Wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is WaitForSeconds ws) return Time.time - co.m_WaitStart >= ws.m_Seconds - 1e-6f && Time.frameCount > co.m_WaitFrame;
            if (w is Coroutine other) return other.m_Done;
            if (w is AsyncOperation op) return op.isDone;
            if (w is CustomYieldInstruction cy) return !cy.keepWaiting;
            return Time.frameCount > co.m_WaitFrame;
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                MonoBehaviour o = co.m_Owner;
                if (o.m_Destroyed || (!ReferenceEquals(o.m_GameObject, null) && !o.m_GameObject.activeInHierarchy))
                {
                    co.m_Done = true;
                    continue;
                }
                if (Ready(co, endOfFrame)) Advance(co);
            }
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine co in s_Coroutines)
                if (ReferenceEquals(co.m_Owner, owner) && ReferenceEquals(co.m_Root, routine)) co.m_Done = true;
        }

        internal static void StopCoroutine(MonoBehaviour owner, Coroutine routine)
        {
            if (routine != null && ReferenceEquals(routine.m_Owner, owner)) routine.m_Done = true;
        }

        internal static void StopCoroutine(MonoBehaviour owner, string methodName)
        {
            foreach (Coroutine co in s_Coroutines)
                if (ReferenceEquals(co.m_Owner, owner) && co.m_MethodName == methodName) co.m_Done = true;
        }

        internal static void StopAllCoroutines(MonoBehaviour owner)
        {
            foreach (Coroutine co in s_Coroutines)
                if (ReferenceEquals(co.m_Owner, owner)) co.m_Done = true;
        }

        // ---------------- Invoke ----------------

        sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Due;
            public float Repeat;
        }

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            s_Invokes.Add(new InvokeEntry { Owner = owner, Method = method, Due = Time.time + delay, Repeat = repeat });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(e => ReferenceEquals(e.Owner, owner) && (method == null || e.Method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Invokes.Exists(e => ReferenceEquals(e.Owner, owner) && (method == null || e.Method == method));
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (!s_Invokes.Contains(e)) continue;
                if (e.Owner.m_Destroyed) { s_Invokes.Remove(e); continue; }
                if (e.Due > Time.time + 1e-6f) continue;
                if (e.Repeat > 0f) e.Due += e.Repeat;
                else s_Invokes.Remove(e);
                if (!ReferenceEquals(e.Owner.m_GameObject, null) && !e.Owner.m_GameObject.activeInHierarchy) continue;
                CallByName(e.Owner, e.Method, null, out bool found);
                if (!found) Debug.LogError("Trying to Invoke method: " + e.Owner.GetType().Name + "." + e.Method + " couldn't be called.");
            }
        }
    }
}
