// Part of the stand-in engine: the content given to blank components on placeholders (objects no code made).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// A component added to a placeholder stands for one that the unwritten scene or prefab held, whose
    /// saved fields the engine would have loaded before Awake. The game's own saved (public) fields
    /// are given what loading gives: "" for strings, empty arrays and lists,
    /// and for references to game objects, transforms and components a placeholder child named after
    /// the field (with a blank component of the field's type), two levels deep at most. Fields declared
    /// by the engine and the UI kit are left as their classes set them.
    /// </summary>
    internal static class Placeholders
    {
        const int MaxDepth = 2;
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] SavedFields(Type type)
        {
            lock (s_Fields)
            {
                if (s_Fields.TryGetValue(type, out FieldInfo[] cached)) return cached;
            }
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                string asm = t.Assembly.GetName().Name;
                if (t.Assembly == typeof(Object).Assembly || asm == "NGUI") continue;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute))) continue;
                    if (!f.IsPublic) continue;
                    list.Add(f);
                }
            }
            FieldInfo[] res = list.ToArray();
            lock (s_Fields) s_Fields[type] = res;
            return res;
        }

        internal static void Fill(Component c, int depth)
        {
            foreach (FieldInfo f in SavedFields(c.GetType()))
            {
                Type ft = f.FieldType;
                object v = f.GetValue(c);
                if (v != null && !(v is Object o && Object.IsNull(o))) continue;
                object nv = null;
                if (ft == typeof(string)) nv = "";
                else if (ft.IsArray && ft.GetArrayRank() == 1) nv = Array.CreateInstance(ft.GetElementType(), 0);
                else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) nv = Activator.CreateInstance(ft);
                else if (ft == typeof(GameObject) || ft == typeof(Transform) || (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract))
                {
                    if (depth >= MaxDepth) continue;
                    Transform child = c.transform.FindDirect(f.Name) ?? EngineLoop.MakePlaceholderChild(c.transform, f.Name);
                    if (ft == typeof(GameObject)) nv = child.gameObject;
                    else if (ft == typeof(Transform)) nv = child;
                    else nv = child.gameObject.GetComponentNoAdd(ft) ?? child.gameObject.AddComponentCore(ft, depth + 1);
                }
                if (nv != null) f.SetValue(c, nv);
            }
        }
    }
}
