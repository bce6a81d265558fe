// Part of the stand-in engine: Debug, whose log lines go to standard output (and to the log callbacks).
using System;

namespace UnityEngine
{
    public static class Debug
    {
        [ThreadStatic] static bool s_InCallback;

        /// <summary>Host setting: false keeps log lines off standard output (callbacks still run).</summary>
        public static bool WriteToConsole = true;

        static void Write(LogType type, object message, string stack)
        {
            string text = message == null ? "Null" : message.ToString();
            if (WriteToConsole)
            {
                string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : "Error: ";
                Console.Out.WriteLine(prefix + text);
            }
            if (s_InCallback) return;
            s_InCallback = true;
            try { Application.RaiseLog(text, stack ?? "", type); }
            catch (Exception e) { Console.Out.WriteLine("Error: log callback threw " + e.Message); }
            finally { s_InCallback = false; }
        }

        public static void Log(object message) { Write(LogType.Log, message, null); }
        /// <summary>
        /// The context argument is ignored here, while Unity uses it to link the console entry to
        /// that object.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, message, null); }
        public static void LogWarning(object message) { Write(LogType.Warning, message, null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, message, null); }
        public static void LogError(object message) { Write(LogType.Error, message, null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, message, null); }
        public static void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.StackTrace);
            if (WriteToConsole && exception.StackTrace != null) Console.Out.WriteLine(exception.StackTrace);
        }

        /// <summary>
        /// These draw nothing here; Unity draws the line in the Scene view.
        /// </summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }
    }
}
