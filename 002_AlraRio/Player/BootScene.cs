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
        /// StreamingAssets to runDir/StreamingAssets with portal_url on the given port, and tells the
        /// native library that folder.
        /// </summary>
        public static void Configure(string gameRoot, string runDir, int port)
        {
            runDir = Path.GetFullPath(runDir);
            string streaming = Path.Combine(runDir, "StreamingAssets");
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
        /// The boot scene: cameras, the SDK manager, and "UI Root" (UIRoot, GameInit, CatchException)
        /// with its UI camera and the inactive preloader window. GameInit's fields are set before it
        /// wakes; its Start (the first frame) boots the game.
        /// </summary>
        public static GameInit Build()
        {
            Camera mainCamera = new GameObject("Main Camera").AddComponent<Camera>();
            mainCamera.gameObject.tag = "MainCamera";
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
        /// A tap through NGUI on the active object at path ("UI Root/BasicTipWindow(Clone)/BtnConfirm"):
        /// press, release, click. False when there is no such object or touches are blocked.
        /// </summary>
        public static bool Tap(string path)
        {
            return UICamera.SimulateTap(GameObject.Find(path));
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
