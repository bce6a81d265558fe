// Part of the stand-in engine: Resources (blank placeholder assets, since no art is written; data files from the
// folder the setting GAME_ASSETS_DIR names) and TextAsset.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Resources.Load: no art exists, so each path gives a blank placeholder asset, the same one for
    /// the same path and type. An untyped load gives a prefab placeholder (a GameObject outside the
    /// scene whose copies grow the children and components the code asks for), except under
    /// "Textures/" (a blank Texture2D), "Sound/" (an AudioClip) and "EffectAnimation/" (an AnimationClip).
    /// A TextAsset is read from the project's Resources folder when it holds the file: Resources/&lt;path&gt;.bytes
    /// or .txt under the folder that the setting GAME_ASSETS_DIR names (the project's Assets folder; unset: none).
    /// </summary>
    public static class Resources
    {
        public const string AssetsVariable = "GAME_ASSETS_DIR";

        static readonly Dictionary<string, Object> s_Cache = new Dictionary<string, Object>();

        /// <summary>The file of a resource path with one of the extensions, or null.</summary>
        internal static string AssetFile(string relative)
        {
            string dir = Environment.GetEnvironmentVariable(AssetsVariable);
            if (string.IsNullOrEmpty(dir)) return null;
            string file = Path.Combine(dir, relative.Replace('\\', '/'));
            return File.Exists(file) ? file : null;
        }

        public static Object Load(string path)
        {
            return Load(path, GuessType(path));
        }

        static Type GuessType(string path)
        {
            string p = (path ?? "").Replace('\\', '/');
            if (p.StartsWith("Textures/", StringComparison.OrdinalIgnoreCase)) return typeof(Texture2D);
            if (p.StartsWith("Sound/", StringComparison.OrdinalIgnoreCase)) return typeof(AudioClip);
            if (p.StartsWith("EffectAnimation/", StringComparison.OrdinalIgnoreCase)) return typeof(AnimationClip);
            return typeof(GameObject);
        }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Type type = systemTypeInstance ?? typeof(GameObject);
            if (type == typeof(Object)) type = GuessType(path);
            string key = type.FullName + "|" + path;
            if (s_Cache.TryGetValue(key, out Object cached) && !Object.IsNull(cached)) return cached;
            string name = path.Substring(path.LastIndexOf('/') + 1);
            Object asset;
            if (type == typeof(GameObject))
            {
                GameObject model = new GameObject(name, true, true);
                foreach (string child in ModelChildren(path))
                    model.transform.Find(child);
                foreach (string component in Children(path))
                    model.AddComponent(component);
                asset = model;
            }
            else if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = Load(path, typeof(GameObject)) as GameObject;
                asset = go.GetComponent(type);
            }
            else if (type == typeof(TextAsset))
            {
                string file = AssetFile("Resources/" + path + ".bytes") ?? AssetFile("Resources/" + path + ".txt");
                asset = TextAsset.FromBytes(name, file == null ? null : File.ReadAllBytes(file));
            }
            else if (!type.IsAbstract && typeof(Object).IsAssignableFrom(type))
            {
                asset = (Object)Activator.CreateInstance(type, true);
                asset.name = name;
            }
            else return null;
            s_Cache[key] = asset;
            return asset;
        }

        static string s_ModelsDir;
        static Dictionary<string, string[]> s_Models;

        /// <summary>
        /// The named points (children) that the art's prefabs in the path's folder carry, from Models.txt in the
        /// assets folder: one line a resource folder, or a scene object's path after "/", then "=" and the children
        /// separated by commas. A line of a prefab's own path names the components (types) that prefab carries.
        /// </summary>
        static string[] ModelChildren(string path)
        {
            int slash = path.Replace('\\', '/').LastIndexOf('/');
            return slash > 0 ? Children(path.Substring(0, slash)) : new string[0];
        }

        internal static string[] Children(string key)
        {
            string dir = Environment.GetEnvironmentVariable(AssetsVariable);
            if (s_Models == null || dir != s_ModelsDir)
            {
                var models = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);
                string file = AssetFile("Models.txt");
                if (file != null)
                    foreach (string raw in File.ReadAllLines(file))
                    {
                        int eq = raw.IndexOf('=');
                        if (eq > 0 && !raw.TrimStart().StartsWith("#"))
                            models[raw.Substring(0, eq).Trim()] = Array.ConvertAll(raw.Substring(eq + 1).Split(','), c => c.Trim());
                    }
                s_ModelsDir = dir;
                s_Models = models;
            }
            return s_Models.TryGetValue(key, out string[] children) ? children : new string[0];
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            return new AsyncOperation { m_Done = true, m_Progress = 1f };
        }

        public static void UnloadAsset(Object assetToUnload) { }

        internal static void ClearCache() { s_Cache.Clear(); }
    }

    /// <summary>A text or binary data asset.</summary>
    public class TextAsset : Object
    {
        byte[] m_Bytes = new byte[0];

        public TextAsset() { }
        public TextAsset(string text) { m_Bytes = Encoding.UTF8.GetBytes(text ?? ""); }

        public string text { get { return Encoding.UTF8.GetString(m_Bytes); } }
        public byte[] bytes { get { return m_Bytes; } }

        /// <summary>Makes a data asset from bytes (for the asset loaders and tests).</summary>
        public static TextAsset FromBytes(string name, byte[] data)
        {
            return new TextAsset { name = name, m_Bytes = data ?? new byte[0] };
        }

        public override string ToString() { return text; }
    }
}
