// The start: the host's part of Unity's boot (paths, StreamingAssets, the boot scene's objects), shared with the tests.
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using UnityEngine;

namespace AlraRio.Player
{
    /// <summary>
    /// What the boot scene of the Unity project holds, made in code, and the paths the player sets.
    /// </summary>
    public static class BootScene
    {
        public const int UILayer = 25;
        public const int DragFrames = 10;

        [DllImport("slua", CallingConvention = CallingConvention.Cdecl)]
        private static extern void Native_SetStreamingAssetsPath([MarshalAs(UnmanagedType.LPStr)] string path);

        /// <summary>
        /// The game's folder (002_AlraRio, holding Resources and StreamingAssets) at or above dir.
        /// </summary>
        public static string FindGameRoot(string dir)
        {
            for (string d = Path.GetFullPath(dir); d != null; d = Path.GetDirectoryName(d))
            {
                if (Directory.Exists(Path.Combine(d, "Resources")) && Directory.Exists(Path.Combine(d, "StreamingAssets")))
                {
                    return d;
                }
                if (Directory.Exists(Path.Combine(d, "002_AlraRio", "Resources")))
                {
                    return Path.Combine(d, "002_AlraRio");
                }
            }
            throw new DirectoryNotFoundException("no game folder (Resources, StreamingAssets) at or above " + dir);
        }

        /// <summary>
        /// Sets the engine's paths under runDir (persistent data and PlayerPrefs in runDir, the game's
        /// data folder runDir/App/Data so that its persist folder is runDir/App/__tmp), copies the game's
        /// StreamingAssets with portal_url on the given port to runDir/AssetBundle/Android, where
        /// AssetManager looks for them on this platform, and tells the native library that folder.
        /// </summary>
        public static void Configure(string gameRoot, string runDir, int port)
        {
            runDir = Path.GetFullPath(runDir);
            string streaming = Path.Combine(runDir, "AssetBundle", "Android");
            string source = Path.Combine(gameRoot, "StreamingAssets");
            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(streaming, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target, true);
            }
            string portal = Path.Combine(streaming, "portal.bytes");
            File.WriteAllText(portal, Regex.Replace(File.ReadAllText(portal), @"(?m)^portal_url\s*=.*$", "portal_url=http://127.0.0.1:" + port + "/"));

            Directory.CreateDirectory(Path.Combine(runDir, "App", "Data"));
            EngineHost.Configure(Path.Combine(runDir, "App", "Data"), streaming, runDir, Path.Combine(gameRoot, "Resources"));

            Native_SetStreamingAssetsPath(streaming);
        }

        /// <summary>
        /// The boot scene: cameras (2D, of NGUI's orthographic size 1, so that the main camera and the
        /// UI camera put a screen point at the same world point), the SDK manager, and "UI Root"
        /// (UIRoot, GameInit, CatchException) with its UI camera and the inactive preloader window.
        /// GameInit's fields are set before it wakes; its Start (the first frame) boots the game.
        /// </summary>
        public static GameInit Build()
        {
            Camera mainCamera = new GameObject("Main Camera").AddComponent<Camera>();
            mainCamera.gameObject.tag = "MainCamera";
            mainCamera.orthographic = true;
            mainCamera.orthographicSize = 1f;
            Camera subCamera = new GameObject("Sub Camera").AddComponent<Camera>();
            SdkPlatformManager sdkManager = new GameObject("SdkPlatformManager").AddComponent<SdkPlatformManager>();

            GameObject root = new GameObject("UI Root");
            root.SetActive(false);
            root.layer = UILayer;
            root.AddComponent<UIRoot>();
            root.AddComponent<CatchException>();
            GameInit gameInit = root.AddComponent<GameInit>();

            GameObject cameraObject = Child(root, "Camera");
            Camera uiCamera = cameraObject.AddComponent<Camera>();
            uiCamera.orthographic = true;
            uiCamera.orthographicSize = 1f;
            uiCamera.cullingMask = (1 << UILayer) | (1 << 26);
            cameraObject.AddComponent<UICamera>();

            GameObject preloader = Child(root, "PreloaderWindow");
            preloader.SetActive(false);
            preloader.AddComponent<UIPanel>();
            PreloadManager preloadManager = preloader.AddComponent<PreloadManager>();
            UITexture bg = Child(preloader, "Bg").AddComponent<UITexture>();
            GameObject bar = Child(preloader, "ProgressBar");
            bar.transform.localPosition = new Vector3(0f, -250f, 0f);
            UIProgressBar progressBar = bar.AddComponent<UIProgressBar>();
            progressBar.backgroundWidget = bar.AddComponent<UISprite>();
            progressBar.foregroundWidget = Child(bar, "Foreground").AddComponent<UISprite>();
            progressBar.gameObject.SetActive(false);
            Set(preloadManager, "BgTexture", bg);
            Set(preloadManager, "ProgressBar", progressBar);
            Set(preloadManager, "LabelProgress", Child(preloader, "LabelProgress").AddComponent<UILabel>());
            Set(preloadManager, "LabelVersion", Child(preloader, "LabelVersion").AddComponent<UILabel>());

            gameInit.PreloaderWindow = preloader;
            gameInit.MainCamera = mainCamera;
            gameInit.SubCamera = subCamera;
            gameInit.sdkManager = sdkManager;
            root.SetActive(true);
            return gameInit;
        }

        /// <summary>
        /// A tap as a finger gives it: the mouse at the screen point of the object's centre (its
        /// widget's centre where it has one), button 0 down for one frame and up on the next, so that
        /// NGUI's UICamera delivers it to what its raycast finds there. False when the object is
        /// missing or inactive or touches are blocked.
        /// </summary>
        public static bool Tap(GameObject go)
        {
            return Drag(go, 0f, 0f);
        }

        /// <summary>
        /// As Tap, with the button held while the mouse moves by (dx, dy) screen pixels over
        /// DragFrames frames before it goes up.
        /// </summary>
        public static bool Drag(GameObject go, float dx, float dy)
        {
            if (go == null || !go.activeInHierarchy || UICamera.isRaycastDepressed)
            {
                return false;
            }
            UIWidget widget = go.GetComponent<UIWidget>();
            Vector2 at = NGUITools.FindCameraForLayer(go.layer).WorldToScreenPoint(widget != null ? widget.worldCenter : go.transform.position);
            Vector2 move = new Vector2(dx, dy);
            int frames = move == Vector2.zero ? 0 : DragFrames;
            Input.SetMouse(at, true);
            EngineHost.RunFrame();
            for (int i = 1; i <= frames; i++)
            {
                Input.SetMouse(at + move * i / frames, true);
                EngineHost.RunFrame();
            }
            Input.SetMouse(at + move, false);
            EngineHost.RunFrame();
            return true;
        }

        private static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.layer = parent.layer;
            go.transform.SetParent(parent.transform, false);
            return go;
        }

        // A private [SerializeField] field, as the scene file would set it.
        private static void Set(object target, string field, object value)
        {
            target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }
    }
}
