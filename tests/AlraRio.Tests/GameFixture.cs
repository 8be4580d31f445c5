using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using AlraRio.Player;
using UnityEngine;
using Xunit;

namespace AlraRio.Tests
{
    /// <summary>
    /// The game as the start runs it: the server stand-in as a process on a free loopback port, with
    /// a copy of its data folder to which tests add their bundles (the server packs each folder into
    /// a bundle), and the player's boot scene. Dispose stops the server.
    /// </summary>
    public class GameFixture : IDisposable
    {
        public static readonly string GameRoot = BootScene.FindGameRoot(AppDomain.CurrentDomain.BaseDirectory);
        public readonly string Root = Path.Combine(Path.GetTempPath(), "alrario-" + Guid.NewGuid().ToString("N"));
        public readonly string Data;
        public int Port;
        private static readonly List<string> Roots = new List<string>();
        private readonly List<string> _ServerLog = new List<string>();
        private Process _Server;

        static GameFixture()
        {
            // A boot writes its asset tables into its folder again at the next boot in the process
            // (the game boots once per process): the folders go when the process ends.
            EventHandler clean = (sender, e) => Roots.ForEach(Delete);
            AppDomain.CurrentDomain.DomainUnload += clean;
            AppDomain.CurrentDomain.ProcessExit += clean;
        }

        public GameFixture()
        {
            Roots.Add(Root);
            Data = Path.Combine(Root, "data");
            string from = Path.Combine(Path.GetDirectoryName(GameRoot), "stubs", "GameServer", "data");
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                Write(file.Substring(from.Length + 1), File.ReadAllBytes(file));
            }
        }

        /// <summary>
        /// A file of the data folder: bytes, or text written as UTF-8.
        /// </summary>
        public void Write(string path, object content)
        {
            string file = Path.Combine(Data, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, content as byte[] ?? Encoding.UTF8.GetBytes((string)content));
        }

        public void StartServer(params string[] flags)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.exe");
            _Server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + Port + " --data \"" + Data + "\" " + string.Join(" ", flags))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            });
            DataReceivedEventHandler collect = (sender, e) =>
            {
                if (e.Data != null)
                {
                    lock (_ServerLog)
                    {
                        _ServerLog.Add(e.Data);
                    }
                }
            };
            _Server.OutputDataReceived += collect;
            _Server.ErrorDataReceived += collect;
            _Server.BeginOutputReadLine();
            _Server.BeginErrorReadLine();
            var clock = Stopwatch.StartNew();
            while (!ServerLines().Any(l => l.Contains("listening")))
            {
                if (clock.Elapsed.TotalSeconds > 30 || _Server.HasExited)
                {
                    Dispose();
                    Assert.Fail("the server stand-in did not start: " + Log());
                }
                Thread.Sleep(20);
            }
        }

        public List<string> ServerLines()
        {
            lock (_ServerLog)
            {
                return _ServerLog.ToList();
            }
        }

        public int Requests(string start)
        {
            return ServerLines().Count(l => l.StartsWith(start));
        }

        public string Log()
        {
            return "server: " + string.Join("\n", ServerLines());
        }

        /// <summary>
        /// The boot from none of the state an earlier boot left: the boot scene on the server's port,
        /// whose first frame starts the boot; frames on the wall clock.
        /// </summary>
        public void Boot()
        {
            EngineHost.Reset();
            EngineHost.UseRealTime = true;
            ForgetProcessState();
            BootScene.Configure(GameRoot, Path.Combine(Root, "run"), Port);
            BootScene.Build();
        }

        /// <summary>
        /// Boots and runs until the Lua main has started, confirming a tip window (the download
        /// dialog) as a player would; then game time is the fixed 1/60 s a frame.
        /// </summary>
        public void BootToMain()
        {
            Boot();
            Assert.True(RunFor(() =>
            {
                BootScene.Tap(GameObject.Find("UI Root/BasicTipWindow(Clone)/BtnOK"));
                OnBootFrame();
                return Equals(Lua("BootMain and BootMain.started"), true);
            }, 60), "the boot did not reach the Lua main: " + Log());
            EngineHost.UseRealTime = false;
            EngineHost.FixedFrameTime = 1f / 60f;
        }

        protected virtual void OnBootFrame()
        {
        }

        /// <summary>
        /// The server, the boot to the Lua main, then the fixture's setup. On a failure the server is
        /// stopped first: xunit does not dispose a fixture whose constructor failed.
        /// </summary>
        protected void Start(Action setup = null)
        {
            StartServer();
            try
            {
                BootToMain();
                setup?.Invoke();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        public void Dispose()
        {
            Application.Quit();
            EngineHost.Reset();
            ForgetProcessState();
            EngineHost.UseRealTime = false;
            if (_Server != null)
            {
                try
                {
                    _Server.Kill();
                    _Server.WaitForExit();
                }
                catch (InvalidOperationException)
                {
                }
                _Server.Dispose();
                _Server = null;
            }
            Delete(Root);
        }

        /// <summary>
        /// Deletes a folder with what is in it; one that is gone or still in use is left as it is.
        /// </summary>
        internal static void Delete(string folder)
        {
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The game boots once per process: AppMain and its portal config (each boot here has its own
        /// server port), the asset tables, the asset manager's maps and the download task are set once.
        /// Every boot in the tests starts from none of them.
        /// </summary>
        public static void ForgetProcessState()
        {
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static;
            typeof(AppMain).GetField("_Intance", flags).SetValue(null, null);
            typeof(AppMain).GetField("_portalConfig", flags).SetValue(null, null);
            AssetCache.Shutdown();
            ((IDictionary)typeof(AssetCache).GetField("_CachedAssetTable", flags).GetValue(null)).Clear();
            typeof(AssetCache).GetField("_CurrentQuality", flags).SetValue(null, AssetQuality.AQ_NONE);
            ((IDictionary)typeof(AssetManager).GetField("_AssetMap", flags).GetValue(null)).Clear();
            ((Queue<AssetReference>)typeof(AssetManager).GetField("_WaitingAssetReferences", flags).GetValue(null)).Clear();
            typeof(AssetManager).GetField("_LoadingAssetReferences", flags).SetValue(null, new AssetReference[4]);
            typeof(AssetManager).GetField("_CurLoadingCount", flags).SetValue(null, 0);
            typeof(HttpDownloadWrap).GetField("_Task", flags).SetValue(null, null);
            typeof(SimpleIocManager).GetField("S_LuaDispatcher", flags).SetValue(null, null);
            typeof(AudioManager).GetField("_Instance", flags).SetValue(null, null);
        }

        /// <summary>
        /// Runs a chunk in the game's Lua state and gives its results (null before there is one); a
        /// Lua error fails the test.
        /// </summary>
        public static object Run(string chunk)
        {
            object result = null;
            Assert.True(AppMain.Instance == null || AppMain.LuaServer == null
                || AppMain.LuaServer.luaState.doBuffer(Encoding.UTF8.GetBytes(chunk), "test", out result), "Lua error in: " + chunk);
            return result;
        }

        public static object Lua(string expression)
        {
            return Run("return " + expression);
        }

        public static double Number(string expression)
        {
            return Convert.ToDouble(Lua(expression));
        }

        /// <summary>
        /// Frames until done, false after the given wall-clock seconds or a quit; the sleep lets
        /// network answers arrive.
        /// </summary>
        public static bool RunFor(Func<bool> done, double seconds = 30)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds || EngineHost.QuitRequested)
                {
                    return false;
                }
                EngineHost.RunFrame();
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>
        /// Frames until the Lua condition is true.
        /// </summary>
        public static bool RunFor(string condition, double seconds = 30)
        {
            return RunFor(() => Equals(Lua("(" + condition + ") == true"), true), seconds);
        }

        /// <summary>
        /// The text of the label at the path under a window.
        /// </summary>
        public static string Label(GameObject window, string path)
        {
            return window.transform.Find(path).GetComponent<UILabel>().text;
        }

        /// <summary>
        /// A WAV file of 8-bit mono samples at 1000 Hz lasting the given seconds.
        /// </summary>
        public static byte[] Wav(double seconds)
        {
            int n = (int)Math.Round(seconds * 1000);
            var output = new MemoryStream();
            var w = new BinaryWriter(output);
            w.Write(Encoding.ASCII.GetBytes("RIFF"));
            w.Write(36 + n);
            w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            w.Write(16);
            w.Write((short)1);
            w.Write((short)1);
            w.Write(1000);
            w.Write(1000);
            w.Write((short)1);
            w.Write((short)8);
            w.Write(Encoding.ASCII.GetBytes("data"));
            w.Write(n);
            w.Write(new byte[n]);
            w.Flush();
            return output.ToArray();
        }
    }

    /// <summary>
    /// A UI root of 960 x 640 units with its UI camera on a screen of the given pixels, the prefabs
    /// as Resources, and the game's Lua state as AppMain.InitLua makes it (the wraps find it through
    /// AppMain). No boot, no server.
    /// </summary>
    public sealed class UiScene : IDisposable
    {
        public readonly Camera Camera;
        private readonly string _Run = Path.Combine(Path.GetTempPath(), "alrario-ui-" + Guid.NewGuid().ToString("N"));
        private readonly GameObject _Root;

        public UiScene(int width, int height, Dictionary<string, string> prefabs)
        {
            EngineHost.Reset();
            EngineHost.UseRealTime = false;
            EngineHost.FixedFrameTime = 1f / 60f;
            string resources = Path.Combine(_Run, "Resources");
            Directory.CreateDirectory(resources);
            foreach (KeyValuePair<string, string> prefab in prefabs)
            {
                File.WriteAllText(Path.Combine(resources, prefab.Key + ".prefab"), prefab.Value);
            }
            EngineHost.Configure(Path.Combine(_Run, "Data"), Path.Combine(_Run, "StreamingAssets"), Path.Combine(_Run, "Persistent"), resources);

            Screen.SetResolution(width, height, false);
            _Root = new GameObject("UI Root");
            UIRoot root = _Root.AddComponent<UIRoot>();
            root.manualWidth = 960;
            root.manualHeight = 640;
            GameObject cameraObject = new GameObject("Camera");
            cameraObject.transform.parent = _Root.transform;
            Camera = cameraObject.AddComponent<Camera>();
            Camera.orthographic = true;
            Camera.orthographicSize = 1f;
            Camera.nearClipPlane = -10f;
            Camera.farClipPlane = 10f;
            cameraObject.AddComponent<UICamera>();
            EngineHost.RunFrame();

            var manager = new LuaScriptManager();
            manager.Init();
            AppMain app = (AppMain)Activator.CreateInstance(typeof(AppMain), true);
            typeof(AppMain).GetField("_LuaSvr", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, manager.LuaServer);
            typeof(AppMain).GetField("_Intance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, app);
        }

        public void Dispose()
        {
            GameFixture.ForgetProcessState();
            Input.ClearTouches();
            Input.SetMouse(Vector3.zero, false);
            EngineHost.Reset();
            GameFixture.Delete(_Run);
        }

        /// <summary>
        /// Instantiates a prefab under the UI root and registers it as a window, as
        /// GameWindowWrap.AsyncShowWindow does once a window is loaded; Lua's global w is its handle
        /// and each named child's handle the global of the child's last path part.
        /// </summary>
        public GameObject Open(string name, params string[] controls)
        {
            GameObject prefab = Resources.Load<GameObject>(name);
            Assert.NotNull(prefab);
            GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
            go.transform.parent = _Root.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;
            GameWindow wnd = new GameWindow();
            int handle = wnd.AddObject(go);
            var windows = (Dictionary<int, GameWindow>)typeof(GameWindow)
                .GetField("gameWindowsIndices", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            windows[handle] = wnd;
            GameFixture.Run("w = " + handle);
            foreach (string path in controls)
            {
                Transform t = go.transform.Find(path);
                Assert.NotNull(t);
                GameFixture.Run(path.Substring(path.LastIndexOf('/') + 1) + " = " + wnd.AddObject(t.gameObject));
            }
            return go;
        }

        public static void Mouse(float x, float y, bool down)
        {
            Input.SetMouse(new Vector3(x, y, 0f), down);
            EngineHost.RunFrame();
        }

        public static void TapAt(float x, float y)
        {
            Mouse(x, y, true);
            Mouse(x, y, false);
            // Apart from the next tap by more than the double-click time.
            EngineHost.RunFrames(30);
        }

        public static void Swipe(float x0, float y0, float x1, float y1)
        {
            Mouse(x0, y0, true);
            Mouse((x0 + x1) / 2, (y0 + y1) / 2, true);
            Mouse(x1, y1, true);
            Mouse(x1, y1, false);
            EngineHost.RunFrames(30);
        }
    }
}
