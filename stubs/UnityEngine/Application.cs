// Part of the stand-in engine: Application (platform, paths, quit flag, level loads, log callback) and its enums.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hugarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown, Hungarian = 18
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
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
        public static bool runInBackground { get; set; }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor || platform == RuntimePlatform.LinuxEditor; } }
        public static bool isMobilePlatform { get { return platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer; } }
        public static string version { get; set; } = "1.0";
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;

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

        public static string temporaryCachePath { get { return Path.Combine(persistentDataPath, "cache"); } }
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string streamingAssetsPath { get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }

        // ---- levels (no scenes are written; see EngineLoop) ----

        public static int loadedLevel { get; private set; }
        public static string loadedLevelName { get; private set; } = "";
        public static bool isLoadingLevel { get { return EngineLoop.LevelLoadPending; } }

        public static AsyncOperation LoadLevelAsync(int index) { return EngineLoop.QueueLevelLoad(index, "Level" + index, false); }
        public static AsyncOperation LoadLevelAsync(string name) { return EngineLoop.QueueLevelLoad(-1, name, false); }
        public static AsyncOperation LoadLevelAdditiveAsync(int index) { return EngineLoop.QueueLevelLoad(index, "Level" + index, true); }
        public static AsyncOperation LoadLevelAdditiveAsync(string name) { return EngineLoop.QueueLevelLoad(-1, name, true); }
        public static void LoadLevel(int index) { LoadLevelAsync(index); }
        public static void LoadLevel(string name) { LoadLevelAsync(name); }
        public static void LoadLevelAdditive(int index) { LoadLevelAdditiveAsync(index); }
        public static void LoadLevelAdditive(string name) { LoadLevelAdditiveAsync(name); }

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

    public enum ScreenOrientation
    {
        Unknown = 0, Portrait = 1, PortraitUpsideDown = 2, LandscapeLeft = 3, LandscapeRight = 4, AutoRotation = 5, Landscape = 3
    }

    /// <summary>The screen: 1280x720 unless SetResolution changes it.</summary>
    public static class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; } = true;
        public static float dpi { get { return 160f; } }
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
        public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;

        public static void SetResolution(int w, int h, bool full)
        {
            if (w > 0) width = w;
            if (h > 0) height = h;
            fullScreen = full;
        }

        public static void SetResolution(int w, int h, bool full, int preferredRefreshRate) { SetResolution(w, h, full); }
    }

    /// <summary>A fixed description of the machine the stand-in runs on.</summary>
    public static class SystemInfo
    {
        public static int systemMemorySize { get { return 4096; } }
        public static int graphicsMemorySize { get { return 1024; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
        public static string deviceModel { get { return "StandIn"; } }
        public static string deviceName { get { return Environment.MachineName; } }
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
        public static bool enableBinaryLog { get; set; }
        public static void BeginSample(string name) { }
        public static void EndSample() { }
    }
}
