// Stand-in for UnityEngine's immediate-mode GUI, Gizmos, Network, Handheld, QualitySettings and SceneManager: no screen, plain state.
using System;
using System.Net;
using System.Net.Sockets;

namespace UnityEngine
{
    public class GUIContent
    {
        public GUIContent() : this("", null, "") { }
        public GUIContent(string text) : this(text, null, "") { }
        public GUIContent(Texture image) : this("", image, "") { }
        public GUIContent(string text, Texture image) : this(text, image, "") { }
        public GUIContent(string text, string tooltip) : this(text, null, tooltip) { }

        public GUIContent(string text, Texture image, string tooltip)
        {
            this.text = text;
            this.image = image;
            this.tooltip = tooltip;
        }

        public string text { get; set; }
        public Texture image { get; set; }
        public string tooltip { get; set; }
        public static GUIContent none { get { return new GUIContent(); } }
    }

    public class GUIStyle
    {
        public GUIStyle() { }
        public GUIStyle(GUIStyle other) { if (other != null) { fontSize = other.fontSize; fontStyle = other.fontStyle; wordWrap = other.wordWrap; } }

        public int fontSize { get; set; }
        public FontStyle fontStyle { get; set; }
        public bool wordWrap { get; set; }
        public Font font { get; set; }
        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public sealed class GUILayoutOption
    {
    }

    /// <summary>Nothing is shown and nothing can be pressed: buttons answer false, fields hand back their text.</summary>
    public class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static bool enabled { get; set; } = true;
        public static int depth { get; set; }
        public static bool changed { get; set; }
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static bool Button(Rect position, string text) { return false; }
        public static bool Button(Rect position, Texture image) { return false; }
        public static bool Button(Rect position, GUIContent content) { return false; }
        public static bool Button(Rect position, string text, GUIStyle style) { return false; }
        public static bool RepeatButton(Rect position, string text) { return false; }
        public static void Label(Rect position, string text) { }
        public static void Label(Rect position, string text, GUIStyle style) { }
        public static void Label(Rect position, GUIContent content) { }
        public static void Box(Rect position, string text) { }
        public static void DrawTexture(Rect position, Texture image) { }
        public static string TextField(Rect position, string text) { return text; }
        public static string TextArea(Rect position, string text) { return text; }
        public static bool Toggle(Rect position, bool value, string text) { return value; }
        public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) { return value; }
        public static void BeginGroup(Rect position) { }
        public static void EndGroup() { }
    }

    public class GUILayout
    {
        public static bool Button(string text, params GUILayoutOption[] options) { return false; }
        public static bool Button(GUIContent content, params GUILayoutOption[] options) { return false; }
        public static void Label(string text, params GUILayoutOption[] options) { }
        public static void Box(string text, params GUILayoutOption[] options) { }
        public static string TextField(string text, params GUILayoutOption[] options) { return text; }
        public static bool Toggle(bool value, string text, params GUILayoutOption[] options) { return value; }
        public static void Space(float pixels) { }
        public static void FlexibleSpace() { }
        public static void BeginHorizontal(params GUILayoutOption[] options) { }
        public static void EndHorizontal() { }
        public static void BeginVertical(params GUILayoutOption[] options) { }
        public static void EndVertical() { }
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static GUILayoutOption Width(float width) { return new GUILayoutOption(); }
        public static GUILayoutOption Height(float height) { return new GUILayoutOption(); }
    }

    public sealed class Gizmos
    {
        public static Color color { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;

        public static void DrawLine(Vector3 from, Vector3 to) { }
        public static void DrawWireCube(Vector3 center, Vector3 size) { }
        public static void DrawCube(Vector3 center, Vector3 size) { }
        public static void DrawWireSphere(Vector3 center, float radius) { }
        public static void DrawSphere(Vector3 center, float radius) { }
        public static void DrawRay(Vector3 from, Vector3 direction) { }
        public static void DrawIcon(Vector3 center, string name) { }
    }

    public struct NetworkPlayer
    {
        /// <summary>This machine's first non-loopback IPv4 address (read from the host's own interfaces), else 127.0.0.1.</summary>
        public string ipAddress
        {
            get
            {
                try
                {
                    foreach (IPAddress a in Dns.GetHostAddresses(Dns.GetHostName()))
                    {
                        if (a.AddressFamily == AddressFamily.InterNetwork && !IPAddress.IsLoopback(a))
                        {
                            return a.ToString();
                        }
                    }
                }
                catch (SocketException)
                {
                }
                return "127.0.0.1";
            }
        }

        public int port { get { return 0; } }
        public string guid { get { return ""; } }
        public string externalIP { get { return ipAddress; } }
    }

    public class Network
    {
        public static NetworkPlayer player { get { return new NetworkPlayer(); } }
    }

    public enum FullScreenMovieControlMode { Full = 0, Minimal = 1, CancelOnInput = 2, Hidden = 3 }

    public enum FullScreenMovieScalingMode { None = 0, AspectFit = 1, AspectFill = 2, Fill = 3 }

    public sealed class Handheld
    {
        public static bool use32BitDisplayBuffer { get; set; } = true;

        public static void Vibrate() { }
        public static void StartActivityIndicator() { }
        public static void StopActivityIndicator() { }
        public static int GetActivityIndicatorStyle() { return -1; }
        public static void SetActivityIndicatorStyle(int style) { }

        public static bool PlayFullScreenMovie(string path) { return false; }
        public static bool PlayFullScreenMovie(string path, Color bgColor) { return false; }
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode) { return false; }
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode) { return false; }
    }

    public enum AnisotropicFiltering { Disable = 0, Enable = 1, ForceEnable = 2 }

    public sealed class QualitySettings
    {
        private static int _Level = 2;

        public static string[] names { get { return new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" }; } }
        public static int GetQualityLevel() { return _Level; }
        public static void SetQualityLevel(int index) { _Level = Mathf.Clamp(index, 0, 5); }
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) { SetQualityLevel(index); }
        public static void IncreaseLevel() { SetQualityLevel(_Level + 1); }
        public static void DecreaseLevel() { SetQualityLevel(_Level - 1); }

        public static int vSyncCount { get; set; } = 1;
        public static int antiAliasing { get; set; }
        public static int pixelLightCount { get; set; } = 1;
        public static float shadowDistance { get; set; } = 20f;
        public static int masterTextureLimit { get; set; }
        public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
        public static float lodBias { get; set; } = 1f;
        public static int maxQueuedFrames { get; set; } = -1;
    }
}

namespace UnityEngine.Rendering
{
    public enum ReflectionProbeUsage { Off = 0, BlendProbes = 1, BlendProbesAndSkybox = 2, Simple = 3 }

    public enum ShadowCastingMode { Off = 0, On = 1, TwoSided = 2, ShadowsOnly = 3 }

    public enum LightProbeUsage { Off = 0, BlendProbes = 1, UseProxyVolume = 2 }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        public string name { get { return "Main"; } }
        public string path { get { return "Assets/Main.unity"; } }
        public int buildIndex { get { return 0; } }
        public bool isLoaded { get { return true; } }
        public bool IsValid() { return true; }
    }

    /// <summary>One scene that is always loaded; loading another one is not possible here.</summary>
    public class SceneManager
    {
        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return 1; } }
        public static Scene GetActiveScene() { return new Scene(); }
        public static Scene GetSceneAt(int index) { return new Scene(); }

        public static void LoadScene(string sceneName)
        {
            Debug.LogError("Scene '" + sceneName + "' couldn't be loaded: the stand-in has one scene");
        }

        public static void LoadScene(int sceneBuildIndex)
        {
            LoadScene(sceneBuildIndex.ToString());
        }
    }
}
