using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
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
    /// One boot of the game as the start runs it (the player's boot scene, the server stand-in on
    /// loopback) with a data folder holding the media bundles the tests load: the server packs each
    /// folder into a bundle zip. After the boot, game time is the fixed 1/60 s per frame.
    /// </summary>
    public sealed class MediaGame : IDisposable
    {
        private readonly string _Run = Path.Combine(Path.GetTempPath(), "alrario-media-" + Guid.NewGuid().ToString("N"));
        private readonly Process _Server;

        public MediaGame()
        {
            EngineHost.Reset();
            EngineHost.UseRealTime = true;
            BootTests.ForgetProcessState();
            string gameRoot = BootScene.FindGameRoot(AppDomain.CurrentDomain.BaseDirectory);
            string data = Path.Combine(_Run, "data");
            Directory.CreateDirectory(data);
            File.Copy(Path.Combine(Path.GetDirectoryName(gameRoot), "stubs", "GameServer", "data", "appInfo.json"), Path.Combine(data, "appInfo.json"));
            Write(data, "lua/main.lua", "local main = { started = false } function main:Start() self.started = true end function main:Update() end BootMain = main return main");
            foreach (KeyValuePair<string, object> file in Files)
            {
                Write(data, file.Key, file.Value);
            }

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.exe");
            _Server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" --port " + port + " --data \"" + data + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            bool listening = false;
            _Server.OutputDataReceived += (sender, e) => listening |= e.Data != null && e.Data.Contains("listening");
            _Server.BeginOutputReadLine();
            try
            {
                Assert.True(RunFor(() => listening, 30, false), "the server stand-in did not start");
                BootScene.Configure(gameRoot, _Run, port);
                BootScene.Build();
                Assert.True(RunFor(() => AppMain.Instance != null && AppMain.LuaServer != null && Equals(Lua("BootMain.started"), true), 60, true), "no boot");
                EngineHost.UseRealTime = false;
                EngineHost.FixedFrameTime = 1f / 60f;

                // The window the widgets go into, opened as the game's Lua opens its windows.
                Run("media = {} function media:__OnNativeShow(h) self.shown = h end wnd = GameWindowWrap.AsyncShowWindow('wnd/media', 'media', media, false)");
                Assert.True(RunUntil(() => Lua("media.shown") != null), "no window");
                Run("stage = GameWindowWrap.GetControlByKey(wnd, 'Stage')");
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mNk+M9QDwADhgGAWjR9awAAAABJRU5ErkJggg==");

        public static readonly byte[] VoiceArchive = Archive(new[] { "Hello.wav", "empty.wav", "bye.wav" }, new[] { Wav(1.5), new byte[0], Wav(0.8) });

        /// <summary>
        /// The data folder's files beside appInfo.json and the Lua main: one bundle per folder.
        /// </summary>
        private static readonly Dictionary<string, object> Files = new Dictionary<string, object>
        {
            { "sound/se/click.wav", Wav(0.5) },
            { "sound/se/Bell.wav", Wav(1.0) },
            { "sound/se/camera_shutter.wav", Wav(0.3) },
            { "sound/bgm/title.wav", Wav(3.0) },
            { "sound/bgm/battle.wav", Wav(2.0) },
            { "superpowered/voice/voice.bytes", VoiceArchive },
            { "wnd/media/media.prefab", @"{ ""name"": ""media"", ""components"": [ { ""type"": ""UIPanel"" } ], ""children"": [ { ""name"": ""Stage"" },
                { ""name"": ""Quick"", ""components"": [ { ""type"": ""SSQuickTexture"", ""fields"": { ""width"": 200, ""height"": 100, ""TargetSSWidgetList"": [""QuickStar""] } } ] },
                { ""name"": ""QuickStar"", ""components"": [ { ""type"": ""SSUIWidget"" } ] },
                { ""name"": ""Quad"", ""active"": false, ""components"": [ { ""type"": ""MeshFilter"" }, { ""type"": ""MeshRenderer"", ""fields"": { ""sharedMaterial"": ""quad"" } } ] } ] }" },
            { "wnd/media/quad.mat", "{ \"shader\": \"Custom/Scene\" }" },
            { "wnd/physics/physics.prefab", @"{ ""name"": ""physics"", ""components"": [ { ""type"": ""UIPanel"" } ], ""children"": [
                { ""name"": ""Floor"", ""position"": [0, -100, 0], ""components"": [ { ""type"": ""BoxCollider2D"", ""fields"": { ""size"": [400, 20] } } ] },
                { ""name"": ""Zone"", ""position"": [0, -50, 0], ""components"": [ { ""type"": ""BoxCollider2D"", ""fields"": { ""size"": [400, 10], ""isTrigger"": true } } ] },
                { ""name"": ""Ball"", ""components"": [ { ""type"": ""Rigidbody2D"", ""fields"": { ""gravityScale"": 0 } }, { ""type"": ""CircleCollider2D"", ""fields"": { ""radius"": 10 } } ],
                    ""children"": [ { ""name"": ""Paw"", ""position"": [30, 0, 0], ""components"": [ { ""type"": ""CircleCollider2D"", ""fields"": { ""radius"": 5 } } ] } ] } ] }" },
            { "uiss/star/star.prefab", @"{ ""name"": ""star"", ""components"": [ { ""type"": ""Script_SpriteStudio_PartsRoot"", ""fields"": {
                ""ListInformationPlay"": [ { ""Name"": ""appear"", ""FramePerSecond"": 30, ""FrameStart"": 0, ""FrameEnd"": 29, ""Labels"": [ { ""Name"": ""loop"", ""Frame"": 10 } ],
                    ""UserData"": [ { ""Frame"": 5, ""Text"": ""se_tap\nshake"" } ] }, { ""Name"": ""idle"", ""FramePerSecond"": 30, ""FrameStart"": 0, ""FrameEnd"": 14 } ],
                ""TableMaterial"": [""fx_fire_01"", ""fx_glow_01""] } } ], ""children"": [ { ""name"": ""arm"" }, { ""name"": ""head"" } ] }" },
            { "uiss/star/fx_fire_01.mat", "{ \"shader\": \"Custom/SS\", \"mainTexture\": \"fire_a\" }" },
            { "uiss/star/fx_glow_01.mat", "{ \"shader\": \"Custom/SS\" }" },
            { "uiss/star/fire_a.png", Png },
            { "uiss/star/fire_b.png", Png },
            { "uiss/nova/nova.prefab", @"{ ""name"": ""nova"", ""components"": [ { ""type"": ""Script_SpriteStudio_Root"", ""fields"": {
                ""ListInformationPlay"": [ { ""Name"": ""shine"", ""FramePerSecond"": 30, ""FrameStart"": 0, ""FrameEnd"": 14, ""UserData"": [ { ""Frame"": 3, ""Text"": ""flash"" } ] } ],
                ""TableMaterial"": [""nova_01"", ""nova_01"", ""nova_01"", ""nova_01""] } } ] }" },
            { "uiss/nova/nova_01.mat", "{ \"shader\": \"Custom/SS\" }" },
            { "uiss/nova/glow.png", Png },
            { "live2d/hiyori/model.moc.bytes", @"{ ""canvas"": [1000, 1000],
                ""params"": [ { ""id"": ""PARAM_EYE_L_OPEN"", ""default"": 1, ""min"": 0, ""max"": 1 }, { ""id"": ""PARAM_EYE_R_OPEN"", ""default"": 1, ""min"": 0, ""max"": 1 },
                    { ""id"": ""PARAM_MOUTH_OPEN_Y"", ""min"": 0, ""max"": 1 }, { ""id"": ""PARAM_ANGLE_X"", ""min"": -30, ""max"": 30 } ],
                ""drawData"": [ { ""id"": ""D_REF.HAIR"", ""box"": [100, 0, 800, 300] }, { ""id"": ""D_REF.FACE"", ""box"": [300, 200, 400, 300] },
                    { ""id"": ""D_REF.BODY"", ""box"": [250, 500, 500, 400] } ] }" },
            { "live2d/hiyori/texture_00.png", Png },
            { "live2d/hiyori/meta/config.model.json.bytes", @"{ ""model"": ""model.moc"", ""textures"": [""texture_00.png""], ""scale"": 20, ""position_y"": ""-30.5"",
                ""hitarea"": ""hit/hitarea.json"", ""motionfiles"": { ""tap_00"": ""motions/tap_00.mtn"" },
                ""motionlist"": { ""tap"": [""tap_00"", ""missing""] } }" },
            { "live2d/hiyori/meta/hitarea.json.bytes", @"[ { ""name"": ""Face"", ""id"": ""D_REF.FACE"" }, { ""name"": ""Hair"", ""id"": ""D_REF.HAIR"" }, { ""name"": ""Chest"", ""id"": ""D_REF.BODY"" } ]" },
            { "live2d/hiyori/motions/tap_00.mtn.bytes", "$fps=10\nPARAM_ANGLE_X=0,10,20,30,30,30,30,30,30,30\n" },
        };

        public void Dispose()
        {
            EngineHost.Reset();
            try
            {
                _Server.Kill();
            }
            catch (InvalidOperationException)
            {
            }
            _Server.Dispose();
            try
            {
                Directory.Delete(_Run, true);
            }
            catch (IOException)
            {
            }
        }

        public object Lua(string expression)
        {
            return AppMain.LuaServer.luaState.doString("return " + expression);
        }

        /// <summary>
        /// Runs a chunk; a Lua error fails the test.
        /// </summary>
        public void Run(string chunk)
        {
            Assert.Equal("", AppMain.LuaServer.luaState.doString("local ok, e = pcall(function() " + chunk + "\nend) return ok and '' or tostring(e)"));
        }

        /// <summary>
        /// Frames (fixed game time) until done, with the wall clock running for loads; false after the given seconds.
        /// </summary>
        public bool RunUntil(Func<bool> done, double seconds = 20)
        {
            return RunFor(done, seconds, true);
        }

        private static bool RunFor(Func<bool> done, double seconds, bool frames)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    return false;
                }
                if (frames)
                {
                    EngineHost.RunFrame();
                }
                Thread.Sleep(1);
            }
            return true;
        }

        private static void Write(string root, string path, object content)
        {
            string file = Path.Combine(root, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            byte[] bytes = content as byte[] ?? Encoding.UTF8.GetBytes((string)content);
            File.WriteAllBytes(file, bytes);
        }

        /// <summary>
        /// A SimpleArchive blob: version, data offset, entry count, the entries (name, start, end
        /// exclusive, crc, directory flag), then the bodies in entry order.
        /// </summary>
        public static byte[] Archive(string[] names, byte[][] bodies)
        {
            var output = new MemoryStream();
            var w = new BinaryWriter(output);
            w.Write(1);
            w.Write(0L);
            w.Write(names.Length);
            long start = 0;
            for (int i = 0; i < names.Length; i++)
            {
                w.Write(names[i]);
                w.Write(start);
                w.Write(start += bodies[i].Length);
                w.Write(0u);
                w.Write(false);
            }
            foreach (byte[] body in bodies)
            {
                w.Write(body);
            }
            w.Flush();
            return output.ToArray();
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
}
