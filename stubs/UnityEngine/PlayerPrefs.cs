// Part of the stand-in engine: PlayerPrefs, kept in a file in the folder named by GAME_PREFS_DIR.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{

    /// <summary>
    /// Typed key/value settings stored in "playerprefs.txt" in the folder named by the environment
    /// variable GAME_PREFS_DIR (default: a "game-prefs" folder under the temp folder). Every change
    /// is written to the file at once; Save writes it too.
    /// </summary>
    public static class PlayerPrefs
    {
        public const string FolderVariable = "GAME_PREFS_DIR";
        const string FileName = "playerprefs.txt";

        static readonly object s_Lock = new object();
        static Dictionary<string, object> s_Values;
        static string s_Folder;

        /// <summary>The folder holding the file; set it (or GAME_PREFS_DIR) before first use to move it.</summary>
        public static string Folder
        {
            get
            {
                lock (s_Lock)
                {
                    if (s_Folder == null)
                    {
                        string dir = Environment.GetEnvironmentVariable(FolderVariable);
                        if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "game-prefs");
                        s_Folder = dir;
                    }
                    return s_Folder;
                }
            }
            set { lock (s_Lock) { s_Folder = value; s_Values = null; } }
        }

        public static string FilePath { get { return Path.Combine(Folder, FileName); } }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values == null) s_Values = Load();
                return s_Values;
            }
        }

        static Dictionary<string, object> Load()
        {
            Dictionary<string, object> d = new Dictionary<string, object>();
            string path = FilePath;
            if (!File.Exists(path)) return d;
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                string[] p = line.Split('\t');
                if (p.Length != 3) continue;
                string key = Unescape(p[1]), val = Unescape(p[2]);
                switch (p[0])
                {
                    case "i": if (int.TryParse(val, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i)) d[key] = i; break;
                    case "f": if (float.TryParse(val, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) d[key] = f; break;
                    case "s": d[key] = val; break;
                }
            }
            return d;
        }

        static void Write()
        {
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string type = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string val = kv.Value is float fv ? fv.ToString("R", CultureInfo.InvariantCulture)
                    : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                sb.Append(type).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(val)).Append('\n');
            }
            Directory.CreateDirectory(Folder);
            string tmp = FilePath + ".tmp";
            File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
            File.Move(tmp, FilePath, true);
        }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        static void Set(string key, object value)
        {
            if (key == null) throw new ArgumentNullException(nameof(key));
            // Each Set rewrites the whole file at once, whereas Unity keeps changes in memory and
            // writes them to disk on Save or when the application quits.
            lock (s_Lock) { Values[key] = value; Write(); }
        }

        static T Get<T>(string key, T defaultValue)
        {
            if (key == null) return defaultValue;
            lock (s_Lock) { return Values.TryGetValue(key, out object v) && v is T t ? t : defaultValue; }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return Get(key, 0); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

        public static bool HasKey(string key)
        {
            if (key == null) return false;
            lock (s_Lock) return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (key == null) return;
            lock (s_Lock) { if (Values.Remove(key)) Write(); }
        }

        public static void Save()
        {
            lock (s_Lock) Write();
        }
    }
}
