using System;
using System.Linq;
using AlraRio.Player;
using UnityEngine;
using Xunit;
using static AlraRio.Tests.GameFixture;

namespace AlraRio.Tests
{
    /// <summary>
    /// The boot, as the start runs it: the player's boot scene, GameInit → AppMain → portal →
    /// appInfo from the server stand-in on loopback → asset indexes → archive/lua → the Lua main's
    /// Start and Update; and the appInfo failure path, which shows the retry tip window.
    /// </summary>
    [Collection("Engine")]
    public class BootTests : IDisposable
    {
        private readonly GameFixture _Game = new GameFixture();

        public void Dispose()
        {
            _Game.Dispose();
        }

        [Fact]
        public void Boot_RunsTheLuaMainStartThenUpdateEveryFrame()
        {
            _Game.StartServer();
            _Game.Boot();

            Assert.True(RunFor("(BootMain and BootMain.frames or 0) >= 1", 60), _Game.Log());
            Assert.Equal(true, Lua("BootMain.started"));
            Assert.Equal("http://127.0.0.1:" + _Game.Port + "/", AppMain.Instance.GetAppConfigValue("static"));
            Assert.Contains(_Game.ServerLines(), l => l.StartsWith("GET /appInfo?") && l.EndsWith("-> 200"));
            Assert.Contains(_Game.ServerLines(), l => l.StartsWith("GET /archive/lua.") && l.EndsWith("-> 200"));

            double frames = Number("BootMain.frames");
            EngineHost.RunFrames(3);
            Assert.Equal(frames + 3, Number("BootMain.frames"));
        }

        [Fact]
        public void AppInfoFailure_ShowsTheRetryTipWindow_AndRetryAsksAgain()
        {
            _Game.StartServer("--fail-appinfo");
            _Game.Boot();

            const string path = "UI Root/BasicTipWindow(Clone)";
            Assert.True(RunFor(() => GameObject.Find(path) != null && _Game.Requests("GET /appInfo?") > 0), _Game.Log());
            GameObject window = GameObject.Find(path);
            Assert.NotNull(window.GetComponent<BasicTipWindow>());
            Assert.Equal(BootStringTable.Get("AppInfoGetError"), Label(window, "Content"));
            Assert.Equal(BootStringTable.Get("ErrorTitle"), Label(window, "Title"));
            Assert.Equal(BootStringTable.Get("BtnRetry"), Label(window, "BtnConfirm/Label"));
            Assert.True(window.transform.Find("BtnConfirm").gameObject.activeSelf);
            Assert.False(window.transform.Find("BtnOK").gameObject.activeSelf);
            Assert.False(window.transform.Find("BtnCancel").gameObject.activeSelf);
            Assert.Equal(1, _Game.ServerLines().Count(l => l.StartsWith("GET /appInfo?") && l.EndsWith("-> 500")));

            // Retry closes the window and asks the portal again, which fails again: a new window.
            Assert.True(BootScene.Tap(GameObject.Find(path + "/BtnConfirm")));
            Assert.True(RunFor(() => window == null && GameObject.Find(path) != null && _Game.Requests("GET /appInfo?") == 2), _Game.Log());
            Assert.Null(AppMain.LuaServer);
        }
    }
}
