// Part of the stand-in engine: the content given to blank components on placeholders (objects no code made).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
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
    /// The layout values a prefab saves (numbers, flags, choices, text) come from the view values file:
    /// Views.txt in the folder that the setting GAME_ASSETS_DIR names, one line a component type,
    /// "TypeName Field=Value ..." (a public field or settable property), applied to a blank component of that type or of a type derived from it
    /// (the file's top says what it holds).
    /// </summary>
    internal static class Placeholders
    {
        const int MaxDepth = 2;
        static readonly Dictionary<Type, FieldInfo[]> s_Fields = new Dictionary<Type, FieldInfo[]>();

        /// <summary>A type of the game's own code (not of the engine or the UI kit).</summary>
        internal static bool IsGameType(Type t)
        {
            return t.Assembly != typeof(Object).Assembly && t.Assembly.GetName().Name != "NGUI";
        }

        static FieldInfo[] SavedFields(Type type)
        {
            lock (s_Fields)
            {
                if (s_Fields.TryGetValue(type, out FieldInfo[] cached)) return cached;
            }
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                if (!IsGameType(t)) continue;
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

        static string s_ViewsDir;
        static Dictionary<string, List<KeyValuePair<string, string>>> s_Views;

        /// <summary>The view values file's lines by component type name (read again when the setting changes).</summary>
        static Dictionary<string, List<KeyValuePair<string, string>>> Views()
        {
            string dir = Environment.GetEnvironmentVariable(Resources.AssetsVariable);
            lock (s_Fields)
            {
                if (s_Views != null && dir == s_ViewsDir) return s_Views;
                string file = Resources.AssetFile("Views.txt");
                var views = new Dictionary<string, List<KeyValuePair<string, string>>>();
                if (file != null)
                {
                    foreach (string raw in File.ReadAllLines(file))
                    {
                        string line = raw.Trim();
                        if (line.Length == 0 || line.StartsWith("#")) continue;
                        string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                        var values = new List<KeyValuePair<string, string>>();
                        for (int i = 1; i < parts.Length; i++)
                        {
                            int eq = parts[i].IndexOf('=');
                            if (eq > 0) values.Add(new KeyValuePair<string, string>(parts[i].Substring(0, eq), parts[i].Substring(eq + 1)));
                        }
                        views[parts[0]] = values;
                    }
                }
                s_ViewsDir = dir;
                s_Views = views;
                return views;
            }
        }

        /// <summary>Gives a blank component the view values of its type (and of the types it derives from), then those
        /// of its type on an object of its name ("TypeName@ObjectName").</summary>
        static void ApplyViews(Component c)
        {
            var views = Views();
            if (views.Count == 0) return;
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
            foreach (string key in new[] { t.Name, t.Name + "@" + c.gameObject.name })
            {
                if (!views.TryGetValue(key, out var values)) continue;
                foreach (var kv in values)
                {
                    FieldInfo f = t.GetField(kv.Key, BindingFlags.Instance | BindingFlags.Public);
                    PropertyInfo p = f == null ? t.GetProperty(kv.Key, BindingFlags.Instance | BindingFlags.Public) : null;
                    Type type = f != null ? f.FieldType : p != null && p.CanWrite ? p.PropertyType : null;
                    if (type == null) { Debug.LogError("Views.txt: " + t.Name + " has no field " + kv.Key); continue; }
                    object v = type.IsEnum ? Enum.Parse(type, kv.Value) : type == typeof(Vector4) ? ParseVector4(kv.Value)
                        : type == typeof(Vector3) ? (object)(Vector3)ParseVector4(kv.Value + ",0")
                        : Convert.ChangeType(kv.Value, type, CultureInfo.InvariantCulture);
                    if (f != null) f.SetValue(c, v);
                    else p.SetValue(c, v);
                }
            }
        }

        /// <summary>A vector value of the view values file: x,y,z,w.</summary>
        static Vector4 ParseVector4(string text)
        {
            string[] n = text.Split(',');
            Func<int, float> at = i => float.Parse(n[i], CultureInfo.InvariantCulture);
            return new Vector4(at(0), at(1), at(2), at(3));
        }

        internal static void Fill(Component c, int depth)
        {
            ApplyViews(c);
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
