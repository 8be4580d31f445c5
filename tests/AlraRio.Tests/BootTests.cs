using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using AlraRio.Player;
using UnityEngine;
using Xunit;

namespace AlraRio.Tests
{
    /// <summary>
    /// Job 2, the boot, as the start runs it: the player's boot scene, GameInit → AppMain → portal →
    /// appInfo from the server stand-in on loopback → asset indexes → archive/lua → the Lua main's
    /// Start and Update; and the appInfo failure path, which shows the retry tip window.
    /// </summary>
    [Collection("Engine")]
    public class BootTests : IDisposable
    {
        private readonly string _GameRoot = BootScene.FindGameRoot(AppDomain.CurrentDomain.BaseDirectory);
        private readonly string _Run = Path.Combine(Path.GetTempPath(), "alrario-boot-" + Guid.NewGuid().ToString("N"));
        private readonly List<string> _ServerLog = new List<string>();
        private Process _Server;

        public BootTests()
        {
            EngineHost.Reset();
            EngineHost.UseRealTime = true;
            ForgetProcessState();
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
                }
                catch (InvalidOperationException)
                {
                }
                _Server.Dispose();
            }
            try
            {
                Directory.Delete(_Run, true);
            }
            catch (IOException)
            {
            }
        }

        [Fact]
        public void Boot_RunsTheLuaMainStartThenUpdateEveryFrame()
        {
            int port = StartServer();
            BootScene.Configure(_GameRoot, _Run, port);
            BootScene.Build();

            Assert.True(RunFor(() => LuaNumber("BootMain and BootMain.frames or 0") >= 1, 60), Log());
            Assert.Equal(true, Lua("BootMain.started"));
            Assert.Equal("http://127.0.0.1:" + port + "/", AppMain.Instance.GetAppConfigValue("static"));
            Assert.Contains(ServerLines(), l => l.StartsWith("GET /appInfo?") && l.EndsWith("-> 200"));
            Assert.Contains(ServerLines(), l => l.StartsWith("GET /archive/lua.") && l.EndsWith("-> 200"));

            double frames = LuaNumber("BootMain.frames");
            EngineHost.RunFrames(3);
            Assert.Equal(frames + 3, LuaNumber("BootMain.frames"));
        }

        [Fact]
        public void AppInfoFailure_ShowsTheRetryTipWindow_AndRetryAsksAgain()
        {
            int port = StartServer("--fail-appinfo");
            BootScene.Configure(_GameRoot, _Run, port);
            BootScene.Build();

            const string path = "UI Root/BasicTipWindow(Clone)";
            Assert.True(RunFor(() => GameObject.Find(path) != null && ServerLines().Any(l => l.StartsWith("GET /appInfo?")), 30), Log());
            GameObject window = GameObject.Find(path);
            Assert.NotNull(window.GetComponent<BasicTipWindow>());
            Assert.Equal(BootStringTable.Get("AppInfoGetError"), Label(window, "Content"));
            Assert.Equal(BootStringTable.Get("ErrorTitle"), Label(window, "Title"));
            Assert.Equal(BootStringTable.Get("BtnRetry"), Label(window, "BtnConfirm/Label"));
            Assert.True(window.transform.Find("BtnConfirm").gameObject.activeSelf);
            Assert.False(window.transform.Find("BtnOK").gameObject.activeSelf);
            Assert.False(window.transform.Find("BtnCancel").gameObject.activeSelf);
            Assert.Equal(1, ServerLines().Count(l => l.StartsWith("GET /appInfo?") && l.EndsWith("-> 500")));

            // Retry closes the window and asks the portal again, which fails again: a new window.
            Assert.True(BootScene.Tap(path + "/BtnConfirm"));
            Assert.True(RunFor(() => window == null && GameObject.Find(path) != null
                && ServerLines().Count(l => l.StartsWith("GET /appInfo?")) == 2, 30), Log());
            Assert.Null(AppMain.LuaServer);
        }

        /// <summary>
        /// The game boots once per process: AppMain and its portal config (each boot here has its own
        /// server port), the asset tables, the asset manager's maps and the download task are set once.
        /// Every boot in the tests starts from none of them.
        /// </summary>
        internal static void ForgetProcessState()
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

        private int StartServer(params string[] flags)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.exe");
            string data = Path.Combine(Path.GetDirectoryName(_GameRoot), "stubs", "GameServer", "data");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" --port " + port + " --data \"" + data + "\" " + string.Join(" ", flags))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            _Server = Process.Start(info);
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
                Assert.True(clock.Elapsed.TotalSeconds < 30 && !_Server.HasExited, "the server stand-in did not start: " + Log());
                Thread.Sleep(20);
            }
            return port;
        }

        private List<string> ServerLines()
        {
            lock (_ServerLog)
            {
                return _ServerLog.ToList();
            }
        }

        private string Log()
        {
            return "server: " + string.Join("\n", ServerLines());
        }

        // Frames on the wall clock (UseRealTime) until done, false after the given seconds.
        private static bool RunFor(Func<bool> done, double seconds)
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

        private static object Lua(string expression)
        {
            return AppMain.Instance == null || AppMain.LuaServer == null ? null : AppMain.LuaServer.luaState.doString("return " + expression);
        }

        private static double LuaNumber(string expression)
        {
            object value = Lua(expression);
            return value == null ? 0 : Convert.ToDouble(value);
        }

        private static string Label(GameObject window, string path)
        {
            return window.transform.Find(path).GetComponent<UILabel>().text;
        }
    }
}
