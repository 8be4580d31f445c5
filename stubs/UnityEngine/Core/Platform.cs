// Stand-in for UnityEngine (Application, Screen, Resolution, SystemInfo, SleepTimeout): a Linux desktop player.
// The start sets the paths through EngineHost.Configure, the screen through Screen.SetResolution / Screen.dpi,
// and the network state through Application.SetInternetReachability (ours, not Unity's).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
    public sealed class Application
    {
        internal static string s_DataPath, s_StreamingAssetsPath, s_PersistentDataPath, s_TemporaryCachePath;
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

        // Unity 4 style registration; one handler at a time.
        static LogCallback s_Registered;
        public static void RegisterLogCallback(LogCallback handler) { s_Registered = handler; }

        internal static bool HasLogHandlers
        {
            get { return logMessageReceived != null || logMessageReceivedThreaded != null || s_Registered != null; }
        }

        internal static void RaiseLog(string condition, string stackTrace, LogType type, bool raiseThreaded, bool raiseMain)
        {
            LogCallback threaded = logMessageReceivedThreaded;
            if (raiseThreaded && threaded != null) threaded(condition, stackTrace, type);
            if (!raiseMain) return;
            LogCallback h = logMessageReceived;
            if (h != null) h(condition, stackTrace, type);
            LogCallback r = s_Registered;
            if (r != null) r(condition, stackTrace, type);
        }

        public static string dataPath { get { return s_DataPath ?? Path.GetFullPath("Data"); } }
        public static string streamingAssetsPath { get { return s_StreamingAssetsPath ?? Path.Combine(dataPath, "StreamingAssets"); } }
        public static string persistentDataPath { get { return s_PersistentDataPath ?? Path.GetFullPath("persistent"); } }
        public static string temporaryCachePath { get { return s_TemporaryCachePath ?? Path.Combine(persistentDataPath, "Cache"); } }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static bool isMobilePlatform { get { return false; } }
        public static bool isFocused { get { return true; } }
        public static string version { get; set; }
        public static string unityVersion { get { return "5.6.0f3"; } }
        public static string productName { get; set; }
        public static string companyName { get; set; }
        public static string identifier { get; set; }
        public static int targetFrameRate { get; set; }
        public static bool runInBackground { get; set; }
        public static StackTraceLogType stackTraceLogType { get; set; }

        public static NetworkReachability internetReachability { get { return s_Reachability; } }

        // Ours: the start (or a test) sets what internetReachability answers.
        public static void SetInternetReachability(NetworkReachability value) { s_Reachability = value; }

        // Sends OnApplicationQuit to every active component, saves PlayerPrefs and sets EngineHost.QuitRequested.
        public static void Quit() { EngineHost.Quit(); }

        public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
        public int refreshRate { get; set; }
        public override string ToString() { return string.Format("{0} x {1} @ {2}Hz", width, height, refreshRate); }
    }

    public sealed class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }

    public sealed class Screen
    {
        static int s_Width = 1280, s_Height = 720;
        static bool s_FullScreen;

        public static int width { get { return s_Width; } }
        public static int height { get { return s_Height; } }
        public static float dpi { get; set; }
        public static bool fullScreen { get { return s_FullScreen; } set { s_FullScreen = value; } }
        public static ScreenOrientation orientation { get; set; }
        public static bool autorotateToPortrait { get; set; }
        public static bool autorotateToPortraitUpsideDown { get; set; }
        public static bool autorotateToLandscapeLeft { get; set; }
        public static bool autorotateToLandscapeRight { get; set; }
        public static int sleepTimeout { get; set; }
        public static bool showCursor { get; set; }
        public static bool lockCursor { get; set; }

        public static Resolution currentResolution
        {
            get { Resolution r = new Resolution(); r.width = s_Width; r.height = s_Height; r.refreshRate = 60; return r; }
        }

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
            s_Width = Math.Max(1, width);
            s_Height = Math.Max(1, height);
            s_FullScreen = fullscreen;
        }

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate) { SetResolution(width, height, fullscreen); }
    }

    public sealed class SystemInfo
    {
        public const string unsupportedIdentifier = "n/a";
        static string s_DeviceId;

        public static string deviceModel { get { return ReadFirst("/sys/devices/virtual/dmi/id/product_name", "PC"); } }
        public static string deviceName { get { return Environment.MachineName; } }
        public static DeviceType deviceType { get { return DeviceType.Desktop; } }
        public static string operatingSystem { get { return "Linux " + Environment.OSVersion.Version + " " + (Environment.Is64BitOperatingSystem ? "64bit" : "32bit"); } }
        public static OperatingSystemFamily operatingSystemFamily { get { return OperatingSystemFamily.Linux; } }
        public static int processorCount { get { return Environment.ProcessorCount; } }
        public static string processorType { get { return CpuInfo("model name") ?? CpuInfo("CPU implementer") ?? "unknown"; } }
        public static int processorFrequency { get { float f; string s = CpuInfo("cpu MHz"); return s != null && float.TryParse(s, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? (int)f : 0; } }
        public static int systemMemorySize { get { return (int)(MemInfoKb("MemTotal") / 1024); } }
        public static int graphicsMemorySize { get { return 0; } }
        public static string graphicsDeviceName { get { return "Null Device"; } }
        public static string graphicsDeviceVendor { get { return "Unity"; } }
        public static int graphicsDeviceID { get { return 0; } }
        public static int graphicsDeviceVendorID { get { return 0; } }
        public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
        public static int graphicsShaderLevel { get { return 0; } }
        public static bool graphicsMultiThreaded { get { return false; } }
        public static int maxTextureSize { get { return 8192; } }
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsRenderTextures { get { return true; } }
        public static bool supportsAccelerometer { get { return false; } }
        public static bool supportsGyroscope { get { return false; } }
        public static bool supportsLocationService { get { return false; } }
        public static bool supportsVibration { get { return false; } }
        public static int supportedRenderTargetCount { get { return 1; } }
        public static string deviceUniqueIdentifier
        {
            get
            {
                if (s_DeviceId == null)
                {
                    string id = ReadFirst("/etc/machine-id", null) ?? ReadFirst("/var/lib/dbus/machine-id", null) ?? Environment.MachineName;
                    using (SHA1 sha = SHA1.Create())
                    {
                        StringBuilder sb = new StringBuilder();
                        foreach (byte b in sha.ComputeHash(Encoding.UTF8.GetBytes(id))) sb.Append(b.ToString("x2"));
                        s_DeviceId = sb.ToString();
                    }
                }
                return s_DeviceId;
            }
        }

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

        static string CpuInfo(string key)
        {
            try
            {
                foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
                {
                    int i = line.IndexOf(':');
                    if (i > 0 && line.Substring(0, i).Trim() == key) return line.Substring(i + 1).Trim();
                }
            }
            catch (Exception) { }
            return null;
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
