// Stand-in for UnityEngine (Debug): log lines to the console (EngineHost.LogToConsole) and
// Application.logMessageReceived (raised on the main thread; messages from other threads are delivered at the next frame).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace UnityEngine
{
    public sealed class Debug
    {
        static readonly List<string[]> s_Pending = new List<string[]>();

        static string Text(object message) { return message == null ? "Null" : message.ToString(); }

        static void Write(LogType type, string message, string stackTrace)
        {
            if (EngineHost.LogToConsole)
            {
                string prefix = type == LogType.Log ? "" : type == LogType.Warning ? "Warning: " : type == LogType.Exception ? "Exception: " : type == LogType.Assert ? "Assert: " : "Error: ";
                Console.Out.WriteLine(prefix + (type == LogType.Exception && stackTrace != null ? stackTrace : message));
            }
            if (!Application.HasLogHandlers) return;
            bool main = Thread.CurrentThread.ManagedThreadId == EngineHost.MainThreadId;
            if (stackTrace == null)
                stackTrace = type == LogType.Log && Application.stackTraceLogType == StackTraceLogType.None ? "" : new StackTrace(2, false).ToString();
            if (!main)
            {
                lock (s_Pending) s_Pending.Add(new[] { message, stackTrace, ((int)type).ToString() });
            }
            if (s_InHandler) return; // a handler that logs does not call itself again
            s_InHandler = true;
            try { Application.RaiseLog(message, stackTrace, type, true, main); }
            catch (Exception e) { if (EngineHost.LogToConsole) Console.Out.WriteLine("Exception in a log handler: " + e); }
            finally { s_InHandler = false; }
        }

        [ThreadStatic] static bool s_InHandler;

        // Delivers logMessageReceived for messages logged on other threads (called by the frame loop).
        internal static void FlushThreaded()
        {
            string[][] pending;
            lock (s_Pending)
            {
                if (s_Pending.Count == 0) return;
                pending = s_Pending.ToArray();
                s_Pending.Clear();
            }
            foreach (string[] p in pending)
            {
                try { Application.RaiseLog(p[0], p[1], (LogType)int.Parse(p[2]), false, true); }
                catch (Exception) { }
            }
        }

        static void Format(LogType type, string format, object[] args)
        {
            // With no arguments the format text is logged as it is, so "{{" stays doubled and a
            // stray "{0}" raises no error; Unity always passes the text through string.Format,
            // which unescapes braces and throws FormatException there.
            Write(type, args == null || args.Length == 0 ? format : string.Format(format, args), null);
        }

        public static void Log(object message) { Write(LogType.Log, Text(message), null); }
        /// <summary>
        /// The context argument of this and the other overloads is ignored here, while Unity uses
        /// it to pick the object the Editor console selects for the message.
        /// </summary>
        public static void Log(object message, Object context) { Write(LogType.Log, Text(message), null); }
        public static void LogFormat(string format, params object[] args) { Format(LogType.Log, format, args); }
        public static void LogWarning(object message) { Write(LogType.Warning, Text(message), null); }
        public static void LogWarning(object message, Object context) { Write(LogType.Warning, Text(message), null); }
        public static void LogWarningFormat(string format, params object[] args) { Format(LogType.Warning, format, args); }
        public static void LogError(object message) { Write(LogType.Error, Text(message), null); }
        public static void LogError(object message, Object context) { Write(LogType.Error, Text(message), null); }
        public static void LogErrorFormat(string format, params object[] args) { Format(LogType.Error, format, args); }
        public static void LogException(Exception exception) { LogException(exception, null); }
        public static void LogException(Exception exception, Object context)
        {
            Write(LogType.Exception, exception.GetType().Name + ": " + exception.Message, exception.ToString());
        }
    }
}
