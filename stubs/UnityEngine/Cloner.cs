// Part of the stand-in engine: the copying behind Object.Instantiate (hierarchy, components, references).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Copies a game object with its children and components. Component fields are copied as they
    /// are (a shallow copy); fields that point at objects inside the copied tree are pointed at their
    /// copies, arrays, lists and dictionaries are copied the same way, and delegate fields start empty
    /// (the engine does not copy handlers).
    /// </summary>
    internal static class Cloner
    {
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        internal static Object Clone(Object original, Transform parent, bool setPose, Vector3 pos, Quaternion rot, bool worldSpace)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            Component srcComp = original as Component;
            if (ReferenceEquals(srcGo, null) && !ReferenceEquals(srcComp, null)) srcGo = srcComp.gameObject;
            if (ReferenceEquals(srcGo, null))
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }

            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            List<Component> copies = new List<Component>();
            GameObject root;
            EngineLoop.Suspend();
            try
            {
                root = CloneTree(srcGo, map, copies);
                foreach (Component c in copies) FixFields(c, map);
                root.name = srcGo.name + "(Clone)";
                if (!ReferenceEquals(parent, null))
                {
                    root.transform.SetParent(parent, worldSpace);
                }
                if (setPose)
                {
                    root.transform.position = pos;
                    root.transform.rotation = rot;
                }
            }
            finally
            {
                EngineLoop.Resume();
            }
            if (root.activeInHierarchy) EngineLoop.ActivationChanged(root, true);
            if (!ReferenceEquals(srcComp, null)) return map.TryGetValue(srcComp, out Object mc) ? mc : null;
            return root;
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<Component> copies)
        {
            GameObject dst = new GameObject(src.name, src.m_Placeholder, false);
            dst.m_ActiveSelf = src.m_ActiveSelf;
            dst.tag = src.tag;
            dst.layer = src.layer;
            map[src] = dst;
            map[src.transform] = dst.transform;
            dst.transform.localPosition = src.transform.localPosition;
            dst.transform.localRotation = src.transform.localRotation;
            dst.transform.localScale = src.transform.localScale;
            foreach (Component c in src.m_Components.ToArray())
            {
                if (c is Transform || Object.IsNull(c)) continue;
                Component cc = (Component)c.ShallowCopy();
                cc.m_GameObject = dst;
                if (cc is MonoBehaviour mb)
                {
                    mb.m_Awoken = false;
                    mb.m_Started = false;
                    mb.m_OnEnableCalled = false;
                }
                map[c] = cc;
                copies.Add(cc);
                dst.m_Components.Add(cc);
                EngineLoop.ComponentAdded(cc);
            }
            foreach (Transform child in src.transform.m_Children.ToArray())
            {
                GameObject cg = CloneTree(child.gameObject, map, copies);
                cg.transform.m_Parent = dst.transform;
                dst.transform.m_Children.Add(cg.transform);
            }
            return dst;
        }

        static FieldInfo[] FieldsOf(Type type)
        {
            lock (s_Fields)
            {
                if (s_Fields.TryGetValue(type, out FieldInfo[] f)) return f;
            }
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            FieldInfo[] res = list.ToArray();
            lock (s_Fields) s_Fields[type] = res;
            return res;
        }

        static void FixFields(Component c, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in FieldsOf(c.GetType()))
            {
                Type ft = f.FieldType;
                // Every instance field is copied by the shallow copy, private or not. Unity copies
                // only serialized fields and leaves the rest at their initial values.
                if (ft.IsPrimitive || ft.IsEnum || ft == typeof(string) || (ft.IsValueType && !ft.IsGenericType)) continue;
                object v = f.GetValue(c);
                if (v == null) continue;
                if (v is Delegate) { f.SetValue(c, null); continue; }
                object nv = Remap(v, map);
                if (!ReferenceEquals(nv, v)) f.SetValue(c, nv);
            }
        }

        static object Remap(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o) return map.TryGetValue(o, out Object m) ? m : v;
            if (v is Array arr)
            {
                // Multi-dimensional arrays stay shared with the original here; Unity does not
                // serialize them.
                if (arr.Rank != 1) return v;
                Array copy = (Array)arr.Clone();
                if (!arr.GetType().GetElementType().IsValueType)
                    for (int i = 0; i < copy.Length; i++)
                    {
                        object e = copy.GetValue(i);
                        if (e is Object eo && map.TryGetValue(eo, out Object me)) copy.SetValue(me, i);
                    }
                return copy;
            }
            Type t = v.GetType();
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList src = (IList)v;
                IList copy = (IList)Activator.CreateInstance(t, src.Count);
                foreach (object e in src) copy.Add(e is Object eo && map.TryGetValue(eo, out Object me) ? me : e);
                return copy;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                IDictionary src = (IDictionary)v;
                IDictionary copy = (IDictionary)Activator.CreateInstance(t);
                foreach (DictionaryEntry e in src)
                {
                    object k = e.Key is Object ko && map.TryGetValue(ko, out Object mk) ? mk : e.Key;
                    object val = e.Value is Object vo && map.TryGetValue(vo, out Object mv) ? mv : e.Value;
                    copy[k] = val;
                }
                return copy;
            }
            // Any other reference object, such as a plain serializable class, stays shared with
            // the original here. Unity gives the clone its own instance.
            return v;
        }

        sealed class ReferenceComparer : IEqualityComparer<Object>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public bool Equals(Object a, Object b) { return ReferenceEquals(a, b); }
            public int GetHashCode(Object o) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
        }
    }
}
