// Part of the stand-in engine: GameObject, a named node of the scene holding a Transform and components.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public enum SendMessageOptions
    {
        RequireReceiver = 0    }

    /// <summary>
    /// A game object. Objects that code makes behave as the engine's do. Objects that stand for scene
    /// content or prefabs nobody wrote (GameObject.Find, Transform.Find, Resources.Load of unknown
    /// names) are placeholders: GetComponent on them adds a blank component of the asked type.
    /// </summary>
    public sealed class GameObject : Object
    {
        internal readonly Transform m_Transform;
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_ActiveSelf = true;
        /// <summary>Stands for content that no code made (scene object or prefab art).</summary>
        internal bool m_Placeholder;
        /// <summary>A prefab held by Resources: not in the scene, its behaviours never run.</summary>
        internal bool m_IsAsset;
        internal bool m_DontDestroyOnLoad;
        string m_Tag = "Untagged";

        public GameObject() : this("New Game Object") { }

        public GameObject(string name) : this(name, false, false) { }

        public GameObject(string name, params Type[] components) : this(name, false, false)
        {
            foreach (Type t in components) AddComponent(t);
        }

        internal GameObject(string name, bool placeholder, bool asset)
        {
            this.name = name;
            m_Placeholder = placeholder;
            m_IsAsset = asset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
            if (!asset) EngineLoop.Register(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }

        public string tag { get { return m_Tag; } set { m_Tag = value ?? "Untagged"; } }
        public int layer { get; set; }

        public bool activeSelf { get { return m_ActiveSelf; } }

        public bool activeInHierarchy
        {
            get
            {
                if (!m_ActiveSelf) return false;
                Transform p = m_Transform.m_Parent;
                return ReferenceEquals(p, null) || p.m_GameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            if (m_Destroyed || m_ActiveSelf == value) return;
            bool was = activeInHierarchy;
            m_ActiveSelf = value;
            bool now = activeInHierarchy;
            if (was != now) EngineLoop.ActivationChanged(this, now);
        }

        internal bool IsInScene { get { return !m_IsAsset && !m_Destroyed; } }

        // ---- components ----

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type componentType) { return AddComponentCore(componentType, -1); }

        /// <summary>
        /// Adds a component; fillDepth >= 0 first gives it placeholder content (see Placeholders) and marks it
        /// blank. A blank game component that it derives from is replaced (see BlankComponent).
        /// </summary>
        internal Component AddComponentCore(Type componentType, int fillDepth)
        {
            if (componentType == typeof(Transform)) return m_Transform;
            if (componentType.IsAbstract || componentType.IsInterface || !typeof(Component).IsAssignableFrom(componentType))
            {
                Debug.LogError("AddComponent: cannot add " + componentType);
                return null;
            }
            foreach (RequireComponent rc in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (req != null && !req.IsAbstract && GetComponentNoAdd(req) == null) AddComponentCore(req, fillDepth);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            c.m_GameObject = this;
            m_Components.Add(c);
            if (fillDepth < 0 && typeof(MonoBehaviour).IsAssignableFrom(componentType) && Placeholders.IsGameType(componentType))
                lock (s_AddedByCode) s_AddedByCode.Add(componentType);
            if (fillDepth >= 0)
            {
                c.m_Blank = true;
                Placeholders.Fill(c, fillDepth);
                Component baseBlank = m_Components.Find(b => b.m_Blank && !IsNull(b) && !ReferenceEquals(b, c) && b.GetType() != componentType
                    && b.GetType().IsAssignableFrom(componentType) && Placeholders.IsGameType(b.GetType()));
                if (baseBlank != null) TakeOver(baseBlank, c);
            }
            EngineLoop.ComponentAdded(c);
            return c;
        }

        /// <summary>
        /// A prefab holds one component where its code asks for a base class first and later for the class
        /// itself (a list row: UIListItem asks for cUIScrollListBase, the list's own code for its row class).
        /// The blank base component made for the first ask gives its values to the derived one and goes.
        /// </summary>
        static void TakeOver(Component from, Component to)
        {
            for (Type t = from.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (!f.IsInitOnly) f.SetValue(to, f.GetValue(from));
            EngineLoop.ComponentDestroyed(from);
        }

        /// <summary>Old string form: the component type named typeName.</summary>
        public Component AddComponent(string className)
        {
            Type t = EngineLoop.FindType(className);
            return t == null ? null : AddComponent(t);
        }

        internal Component GetComponentNoAdd(Type type)
        {
            foreach (Component c in m_Components)
                if (!IsNull(c) && type.IsInstanceOfType(c)) return c;
            return null;
        }

        /// <summary>
        /// Game behaviours that the game's code adds itself (AddComponent): parts made at run time, which no
        /// prefab holds (a model's LobbyChr, a battle unit's CBattleChr).
        /// </summary>
        static readonly HashSet<Type> s_AddedByCode = new HashSet<Type>();

        internal static void ResetAddedByCode() { lock (s_AddedByCode) s_AddedByCode.Clear(); }

        /// <summary>Whether a placeholder, standing for unwritten content, holds a blank component of the type.</summary>
        static bool HoldsBlank(Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract) return false;
            lock (s_AddedByCode) return !s_AddedByCode.Contains(type);
        }

        /// <summary>
        /// The first component of the type; on a placeholder a missing one is added blank, except a game behaviour
        /// that code adds at run time (the placeholder's content would not hold it).
        /// </summary>
        public Component GetComponent(Type type)
        {
            Component c = GetComponentNoAdd(type);
            if (c == null && m_Placeholder && !m_Destroyed && HoldsBlank(type))
                c = AddComponentCore(type, 0);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

        public Component GetComponent(string type)
        {
            Type t = EngineLoop.FindType(type);
            return t == null ? null : GetComponent(t);
        }

        public Component[] GetComponents(Type type)
        {
            List<Component> res = new List<Component>();
            foreach (Component c in m_Components) if (!IsNull(c) && type.IsInstanceOfType(c)) res.Add(c);
            return res.ToArray();
        }

        public T[] GetComponents<T>()
        {
            List<T> res = new List<T>();
            foreach (Component c in m_Components) if (!IsNull(c) && c is T t) res.Add(t);
            return res.ToArray();
        }

        public void GetComponents<T>(List<T> results)
        {
            results.Clear();
            results.AddRange(GetComponents<T>());
        }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }

        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            Component c = FindInChildren(this, type, includeInactive);
            if (c == null && m_Placeholder && !m_Destroyed && HoldsBlank(type))
                c = AddComponentCore(type, 0);
            return c;
        }

        static Component FindInChildren(GameObject go, Type type, bool includeInactive)
        {
            if (!includeInactive && !go.activeInHierarchy) return null;
            Component c = go.GetComponentNoAdd(type);
            if (c != null) return c;
            foreach (Transform t in go.m_Transform.m_Children)
            {
                c = FindInChildren(t.m_GameObject, type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }

        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }

        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive)
        {
            List<Component> res = new List<Component>();
            CollectInChildren(this, type, includeInactive, res);
            return res.ToArray();
        }

        static void CollectInChildren(GameObject go, Type type, bool includeInactive, List<Component> res)
        {
            if (!includeInactive && !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components) if (!IsNull(c) && type.IsInstanceOfType(c)) res.Add(c);
            foreach (Transform t in go.m_Transform.m_Children.ToArray()) CollectInChildren(t.m_GameObject, type, includeInactive, res);
        }

        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            Component[] all = GetComponentsInChildren(typeof(T), includeInactive);
            T[] res = new T[all.Length];
            for (int i = 0; i < all.Length; i++) res[i] = (T)(object)all[i];
            return res;
        }

        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result)
        {
            result.Clear();
            result.AddRange(GetComponentsInChildren<T>(includeInactive));
        }

        // ---- messages ----

        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }

        /// <summary>Calls the method of that name on every behaviour of this object (inactive objects get no messages).</summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            if (m_Destroyed || m_IsAsset || !activeInHierarchy) return;
            bool received = false;
            foreach (Component c in m_Components.ToArray())
            {
                if (c is MonoBehaviour mb && !IsNull(mb) && EngineLoop.InvokeMessage(mb, methodName, value)) received = true;
            }
            if (!received && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver on " + name);
        }

        // ---- old shortcut properties ----

        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Camera camera { get { return GetComponent<Camera>(); } }
        public Animation animation { get { return GetComponent<Animation>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public Light light { get { return GetComponent<Light>(); } }

        // ---- finding ----

        /// <summary>
        /// The active scene object of that name (a path "a/b/c" walks children). When no object of
        /// that name exists at all, the scene content is not written, so a blank placeholder (and
        /// for a path its chain of children) is made and returned.
        /// </summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rootOnly = name.StartsWith("/");
            string[] parts = name.Trim('/').Split('/');
            bool anyExists = false;
            foreach (GameObject go in EngineLoop.SceneObjects())
            {
                if (go.name != parts[0]) continue;
                if (rootOnly && !ReferenceEquals(go.m_Transform.m_Parent, null)) continue;
                Transform t = go.m_Transform;
                for (int i = 1; i < parts.Length && !ReferenceEquals(t, null); i++) t = t.FindDirect(parts[i]);
                if (ReferenceEquals(t, null)) continue;
                anyExists = true;
                if (t.m_GameObject.activeInHierarchy) return t.m_GameObject;
            }
            if (anyExists) return null;
            return EngineLoop.MakePlaceholderPath(parts);
        }

        /// <summary>Tears down this object, its children and its components now.</summary>
        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            if (activeInHierarchy && !m_IsAsset) EngineLoop.ActivationChanged(this, false);
            foreach (Transform child in m_Transform.m_Children.ToArray()) child.m_GameObject.DestroyNow();
            for (int i = m_Components.Count - 1; i >= 0; i--)
            {
                Component c = m_Components[i];
                if (!IsNull(c)) EngineLoop.ComponentDestroyed(c);
            }
            m_Transform.DetachFromParent();
            m_Destroyed = true;
            EngineLoop.Unregister(this);
        }
    }
}
