// Part of the stand-in engine: Object, the base of every engine object (name, destroy, instantiate, null-equality).
using System;
using System.Collections.Generic;
using System.Threading;

namespace UnityEngine
{

    /// <summary>
    /// Base of every engine object. A destroyed object compares equal to null (==, != and the bool
    /// conversion), as the engine's objects do.
    /// </summary>
    public class Object
    {
        static int s_NextId;
        int m_InstanceId = Interlocked.Increment(ref s_NextId);
        string m_Name = "";
        internal bool m_Destroyed;

        public Object() { }

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value ?? ""; }
        }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override int GetHashCode() { return m_InstanceId; }
        public override bool Equals(object other)
        {
            if (other == null) return IsNull(this);
            Object o = other as Object;
            return !ReferenceEquals(o, null) && this == o;
        }

        internal static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_Destroyed; }

        public static bool operator ==(Object x, Object y)
        {
            bool xn = IsNull(x), yn = IsNull(y);
            if (xn || yn) return xn && yn;
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) { return !(x == y); }

        public static implicit operator bool(Object exists) { return !IsNull(exists); }

        /// <summary>Shallow copy of the object's fields, used by Instantiate.</summary>
        internal Object ShallowCopy()
        {
            Object o = (Object)MemberwiseClone();
            o.m_InstanceId = Interlocked.Increment(ref s_NextId);
            o.m_Destroyed = false;
            return o;
        }

        /// <summary>Called once when the object is torn down; GameObject and Component extend it.</summary>
        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }

        /// <summary>Destroys obj at the end of the frame (or t seconds later).</summary>
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj)) return;
            EngineLoop.ScheduleDestroy(obj, t);
        }

        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }

        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            obj.DestroyNow();
        }

        /// <summary>Keeps a root game object (with its children) across replacing level loads; one under another is not kept.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            if (IsNull(target)) return;
            GameObject go = target as GameObject;
            if (ReferenceEquals(go, null) && target is Component c) go = c.gameObject;
            if (ReferenceEquals(go, null) || !ReferenceEquals(go.transform.m_Parent, null)) return;
            go.m_DontDestroyOnLoad = true;
        }

        public static Object Instantiate(Object original)
        {
            return Cloner.Clone(original, null, false, default(Vector3), default(Quaternion), false);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Cloner.Clone(original, null, true, position, rotation, false);
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent)
        {
            return Cloner.Clone(original, parent, true, position, rotation, true);
        }

        public static Object Instantiate(Object original, Transform parent)
        {
            return Cloner.Clone(original, parent, false, default(Vector3), default(Quaternion), false);
        }

        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace)
        {
            return Cloner.Clone(original, parent, false, default(Vector3), default(Quaternion), instantiateInWorldSpace);
        }

        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }

        /// <summary>Active scene objects (or their components) of the type.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> res = new List<Object>();
            foreach (GameObject go in EngineLoop.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) { res.Add(go); continue; }
                foreach (Component c in go.m_Components)
                {
                    if (!IsNull(c) && type.IsInstanceOfType(c))
                    {
                        if (c is Behaviour b && !b.enabled) continue;
                        res.Add(c);
                    }
                }
            }
            return res.ToArray();
        }
    }
}
