// Stand-in for UnityEngine (Application, Screen, SystemInfo, SleepTimeout): a Linux desktop player.
// The start sets the paths through EngineHost.Configure, the screen through Screen.SetResolution / Screen.dpi.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Desktop-player values for the stubbed engine. Paths fall back to folders under the working
    /// directory until EngineHost sets them, and Screen and SystemInfo hold or read fixed Linux
    /// values.
    /// </summary>
    public sealed class Application
    {
        internal static string s_DataPath, s_StreamingAssetsPath, s_PersistentDataPath;
        static NetworkReachability s_Reachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        static Application()
        {
            version = "1.0";
            productName = "AlraRio";
            companyName = "";
            identifier = "";
        }

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;
        public static event LogCallback logMessageReceivedThreaded;

        internal static bool HasLogHandlers
        {
            get { return logMessageReceived != null || logMessageReceivedThreaded != null; }
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type, bool raiseThreaded, bool raiseMain)
        {
            LogCallback threaded = logMessageReceivedThreaded;
            if (raiseThreaded && threaded != null) threaded(condition, stackTrace, type);
            if (!raiseMain) return;
            LogCallback h = logMessageReceived;
            if (h != null) h(condition, stackTrace, type);
        }

        // Raised by EngineHost every frame after LateUpdate, where Unity raises it before rendering.
        public static event Action onBeforeRender;

        internal static void RaiseBeforeRender() { EngineHost.Raise(onBeforeRender); }

        public static string dataPath { get { return s_DataPath ?? Path.GetFullPath("Data"); } }
        public static string streamingAssetsPath { get { return s_StreamingAssetsPath ?? Path.Combine(dataPath, "StreamingAssets"); } }
        public static string persistentDataPath { get { return s_PersistentDataPath ?? Path.GetFullPath("persistent"); } }

        /// <summary>
        /// Always LinuxPlayer. Unity reports the platform the player actually runs on.
        /// </summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isMobilePlatform { get { return false; } }
        /// <summary>
        /// These properties have setters here. Unity's version, productName and companyName are
        /// read-only.
        /// </summary>
        public static string version { get; set; }
        public static string productName { get; set; }
        public static string companyName { get; set; }
        public static string identifier { get; set; }
        public static int targetFrameRate { get; set; }
        public static StackTraceLogType stackTraceLogType { get; set; }

        /// <summary>
        /// Always a local network here. Unity reports the device's real reachability.
        /// </summary>
        public static NetworkReachability internetReachability { get { return s_Reachability; } }

        // Sends OnApplicationQuit to every active component, saves PlayerPrefs and sets EngineHost.QuitRequested.
        public static void Quit() { EngineHost.Quit(); }

        /// <summary>
        /// Only logs the URL. Unity opens it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
    }

    public sealed class SleepTimeout
    {
        public const int SystemSetting = -2;
    }

    public sealed class Screen
    {
        static int s_Width = 1280, s_Height = 720;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
        /// <summary>
        /// Settable so the start can fill it in. Unity's Screen.dpi is read-only.
        /// </summary>
        public static float dpi { get; set; }
        public static ScreenOrientation orientation { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static int sleepTimeout { get; set; }
        public static bool showCursor { get; set; }

        static Screen()
        {
            dpi = 96f;
            orientation = ScreenOrientation.LandscapeLeft;
            autorotateToLandscapeLeft = true;
            autorotateToLandscapeRight = true;
            sleepTimeout = SleepTimeout.SystemSetting;
            showCursor = true;
        }

        // Also what the start calls to size the screen.
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            // Only stores the size, clamped to at least 1, and ignores fullscreen. Unity resizes
            // the window.
            s_Width = Math.Max(1, width);
            s_Height = Math.Max(1, height);
        }
    }

    public sealed class SystemInfo
    {
        public static string deviceModel { get { return ReadFirst("/sys/devices/virtual/dmi/id/product_name", "PC"); } }
        public static string operatingSystem { get { return "Linux " + Environment.OSVersion.Version + " " + (Environment.Is64BitOperatingSystem ? "64bit" : "32bit"); } }
        public static int systemMemorySize { get { return (int)(MemInfoKb("MemTotal") / 1024); } }

        static string ReadFirst(string path, string fallback)
        {
            try
            {
                if (File.Exists(path))
                {
                    string s = File.ReadAllText(path).Trim();
                    if (s.Length > 0) return s;
                }
            }
            catch (Exception) { }
            return fallback;
        }

        static long MemInfoKb(string key)
        {
            try
            {
                foreach (string line in File.ReadAllLines("/proc/meminfo"))
                {
                    if (!line.StartsWith(key + ":")) continue;
                    string[] parts = line.Substring(key.Length + 1).Trim().Split(' ');
                    long kb;
                    if (long.TryParse(parts[0], out kb)) return kb;
                }
            }
            catch (Exception) { }
            return 0;
        }
    }
}
