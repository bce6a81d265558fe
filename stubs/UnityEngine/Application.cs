// Part of the stand-in engine: Application (platform, paths, quit flag, level loads, log callback) and its enums.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13    }

    public enum SystemLanguage
    {
English, Unknown    }

    public enum LogType
    {
        Error = 0,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    /// <summary>
    /// The running application. The host reads QuitRequested (set by Quit). The platform is
    /// LinuxPlayer unless the host sets another. persistentDataPath is the folder named by the
    /// environment variable GAME_DATA_DIR (default: a "game-data" folder under the temp folder).
    /// </summary>
    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static string s_PersistentDataPath;
        static LogCallback s_LogCallback;

        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
        public static SystemLanguage systemLanguage { get; set; } = SystemLanguage.English;
        public static int targetFrameRate { get; set; } = -1;
        public static bool isPlaying { get { return true; } }

        /// <summary>Set once the game called Quit; the host stops its loop on it.</summary>
        public static bool QuitRequested { get; private set; }

        /// <summary>Addresses the game asked to open (no browser is started).</summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        public static void Quit() { QuitRequested = true; }

        public static void OpenURL(string url) { OpenedUrls.Add(url); Debug.Log("[OpenURL] " + url); }

        public static string persistentDataPath
        {
            get
            {
                if (s_PersistentDataPath == null)
                {
                    string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Path.GetTempPath(), "game-data");
                    Directory.CreateDirectory(dir);
                    s_PersistentDataPath = dir;
                }
                return s_PersistentDataPath;
            }
            set { s_PersistentDataPath = value; }
        }

        // ---- levels (no scenes are written; see EngineLoop) ----

        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; } = "";
        public static bool isLoadingLevel { get { return EngineLoop.LevelLoadPending; } }

        public static AsyncOperation LoadLevelAsync(int index) { return EngineLoop.QueueLevelLoad(index, "Level" + index, false); }
        public static AsyncOperation LoadLevelAsync(string name) { return EngineLoop.QueueLevelLoad(-1, name, false); }
        public static AsyncOperation LoadLevelAdditiveAsync(int index) { return EngineLoop.QueueLevelLoad(index, "Level" + index, true); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return EngineLoop.QueueLevelLoad(-1, name, true); }

        internal static void LevelLoaded(int index, string name) { loadedLevel = index; loadedLevelName = name; }

        // ---- log callback ----

        public static void RegisterLogCallback(LogCallback handler) { s_LogCallback = handler; }

        public static event LogCallback logMessageReceived;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            s_LogCallback?.Invoke(condition, stackTrace, type);
            logMessageReceived?.Invoke(condition, stackTrace, type);
        }

        internal static void ResetState()
        {
            QuitRequested = false;
            OpenedUrls.Clear();
            loadedLevel = 0;
            loadedLevelName = "";
            s_LogCallback = null;
            logMessageReceived = null;
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    /// <summary>The screen: 1280x720 unless SetResolution changes it.</summary>
    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; } = true;
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        public static void SetResolution(int w, int h, bool full)
        {
            if (w > 0) width = w;
            if (h > 0) height = h;
            fullScreen = full;
        }

        public static void SetResolution(int w, int h, bool full, int preferredRefreshRate) { SetResolution(w, h, full); }

        internal static void ResetState() { width = 1280; height = 720; fullScreen = true; }
    }

    /// <summary>
    /// A fixed description of the machine the stand-in runs on: 4096 MB of memory, or the megabytes that the
    /// setting GAME_DEVICE_MEMORY_MB gives (a smaller device).
    /// </summary>
    public static class SystemInfo
    {
        public static int systemMemorySize
        {
            get
            {
                int mb;
                return int.TryParse(Environment.GetEnvironmentVariable("GAME_DEVICE_MEMORY_MB"), out mb) ? mb : 4096;
            }
        }
    }

    /// <summary>No device: vibration does nothing.</summary>
    public static class Handheld
    {
        public static void Vibrate() { }
    }

    /// <summary>No profiler runs; the settings are kept.</summary>
    public static class Profiler
    {
        public static string logFile { get; set; }
        public static bool enabled { get; set; }
    }
}
