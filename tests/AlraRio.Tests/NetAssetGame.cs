using System;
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
    /// One boot of the game, as the start runs it, against the server stand-in with a data folder of
    /// its own: the stand-in's data plus the bundles the network and asset jobs load.
    /// </summary>
    public class NetAssetGame : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "alrario-net-" + Guid.NewGuid().ToString("N"));
        public readonly string Data;
        public readonly string Words = "words " + Guid.NewGuid().ToString("N");
        public readonly string Title = "title " + Guid.NewGuid().ToString("N");
        public readonly byte[] Png;
        public int Port;
        public int PreloadSessions;
        private readonly List<string> _ServerLog = new List<string>();
        private Process _Server;

        public NetAssetGame()
        {
            string gameRoot = BootScene.FindGameRoot(AppDomain.CurrentDomain.BaseDirectory);
            Data = Path.Combine(Root, "data");
            Copy(Path.Combine(Path.GetDirectoryName(gameRoot), "stubs", "GameServer", "data"), Data);
            string appInfo = Path.Combine(Data, "appInfo.json");
            File.WriteAllText(appInfo, File.ReadAllText(appInfo).Replace("\"use_httpdns\": \"false\"", "\"use_httpdns\": \"true\", \"server_ip\": \"127.0.0.1\""));
            File.WriteAllText(Path.Combine(Data, "archive", "meta", "meta.json"), "{\"boot\": {\"title\": \"" + Title + "\", \"screens\": [\"a\", \"b\"]}}");

            var texture = new Texture2D(3, 2);
            Png = texture.EncodeToPNG();
            Write("test/pack/icon.png", Png);
            Write("test/pack/note.bytes", Encoding.UTF8.GetBytes(Words));
            Write("test/pack/table.bytes", Encoding.UTF8.GetBytes("{\"n\": [4, 5, 6], \"name\": \"" + Words + "\"}"));
            Write("test/pack/beep.wav", Wav(8000, 2000));
            Write("test/pack/card.prefab", Encoding.UTF8.GetBytes("{\"name\": \"card\"}"));
            Write("test/font/font.ttf", File.ReadAllBytes(Path.Combine(gameRoot, "Resources", "Replace", "MRazor_HKS_Xbold.ttf")));
            Write("test/panel/panel.prefab", Encoding.UTF8.GetBytes("{\"name\": \"panel\"}"));
            Write("test/crc/note.bytes", Encoding.UTF8.GetBytes(Words));
            Write("test/words/words.bytes", Encoding.UTF8.GetBytes(Words));
            Write("test/qa/note.bytes", Encoding.UTF8.GetBytes(Words));
            Write("test/big/blob.bytes", Random(400000, 1));
            Write("test/col/col.prefab", Encoding.UTF8.GetBytes("{\"name\": \"col\", \"components\": [{\"type\": \"AssetCollection\", "
                + "\"fields\": {\"assetRefKeys\": [\"pic\", \"words\"], \"assetRefPath\": [\"test/pack\", \"test/words\"]}}]}"));
            foreach (string name in new[] { "a", "b", "c", "d" })
            {
                Write("chara/" + name + "/" + name + ".bytes", Random(30000, name[0]));
            }

            ResetStatics();
            StartServer(gameRoot);
            BootScene.Configure(gameRoot, Path.Combine(Root, "run"), Port);
            BootScene.Build();
            Assert.True(RunUntil(() =>
            {
                if (HttpDownloadWrap.IsRunning())
                {
                    PreloadSessions = HttpDownloadWrap.MaxLoadingSession;
                }
                return AppMain.Instance != null && AppMain.LuaServer != null && Equals(AppMain.LuaServer.luaState.doString("return BootMain.started"), true);
            }, 60), "the boot did not reach the Lua main: " + string.Join("\n", ServerLines()));
            Lua(@"
                Net = { got = {} }
                NetClient.SetReceiveJsonMessageCallback(function(seq, ok, msg) Net.got[#Net.got + 1] = { seq = seq, ok = ok, msg = msg } end)
                function LoadB(path, keep, extra)
                    local box = {}
                    box.ref = AssetManager.AsyncLoadAssetBundle(path, function(ref)
                        if keep then ref:ManualGrab() end
                        if extra then extra(ref, box) end
                        box.done = true
                    end)
                    return box
                end");
        }

        public string PersistDir
        {
            get { return AssetManager.persistDir; }
        }

        public GameServer.Bundle Bundle(string name)
        {
            return new GameServer.Content(Data, Port).Bundles[name];
        }

        public object Lua(string code)
        {
            return AppMain.LuaServer.luaState.doString(code);
        }

        public int Requests(string start)
        {
            return ServerLines().Count(l => l.StartsWith(start));
        }

        /// <summary>
        /// Frames (game time 1/60 s each) until done, false after the given wall-clock seconds.
        /// </summary>
        public bool RunUntil(Func<bool> done, double seconds = 30)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > seconds)
                {
                    return false;
                }
                EngineHost.RunFrame();
                Thread.Sleep(1);
            }
            return true;
        }

        public bool RunUntilLua(string condition, double seconds = 30)
        {
            return RunUntil(() => Equals(Lua("return (" + condition + ") == true"), true), seconds);
        }

        public void Dispose()
        {
            ResetStatics();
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
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }

        // A boot leaves the asset statics behind for the next boot in this process; each starts from none.
        private static void ResetStatics()
        {
            EngineHost.Reset();
            BootTests.ForgetProcessState();
        }

        private void StartServer(string gameRoot)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GameServer.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" --port " + Port + " --data \"" + Data + "\"")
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
                Assert.True(clock.Elapsed.TotalSeconds < 30 && !_Server.HasExited, "the server stand-in did not start");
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

        private void Write(string path, byte[] bytes)
        {
            string file = Path.Combine(Data, path);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllBytes(file, bytes);
        }

        private static void Copy(string from, string to)
        {
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                string target = Path.Combine(to, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }

        private static byte[] Random(int length, int seed)
        {
            var bytes = new byte[length];
            new System.Random(seed).NextBytes(bytes);
            return bytes;
        }

        // 16-bit mono PCM of the given rate and sample count.
        private static byte[] Wav(int rate, int samples)
        {
            var output = new MemoryStream();
            var writer = new BinaryWriter(output);
            writer.Write(Encoding.ASCII.GetBytes("RIFF"));
            writer.Write(36 + samples * 2);
            writer.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)1);
            writer.Write(rate);
            writer.Write(rate * 2);
            writer.Write((short)2);
            writer.Write((short)16);
            writer.Write(Encoding.ASCII.GetBytes("data"));
            writer.Write(samples * 2);
            writer.Write(new byte[samples * 2]);
            writer.Flush();
            return output.ToArray();
        }
    }

    /// <summary>
    /// A loopback HTTP/1.1 server whose answer to each request the test chooses (null: no answer).
    /// </summary>
    public sealed class ScriptedServer : IDisposable
    {
        public class Request
        {
            public string Line;
            public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            public byte[] Body;
        }

        private readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Func<Request, int, byte[]> _Answer;
        private readonly List<Request> _Requests = new List<Request>();
        private readonly List<TcpClient> _Clients = new List<TcpClient>();

        public ScriptedServer(Func<Request, int, byte[]> answer)
        {
            _Answer = answer;
            _Listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port
        {
            get { return ((IPEndPoint)_Listener.LocalEndpoint).Port; }
        }

        public List<Request> Requests
        {
            get
            {
                lock (_Requests)
                {
                    return _Requests.ToList();
                }
            }
        }

        public static byte[] Response(int status, byte[] body, string headers = "")
        {
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " X\r\nContent-Length: " + body.Length + "\r\n" + headers + "Connection: close\r\n\r\n");
            return head.Concat(body).ToArray();
        }

        public void Dispose()
        {
            _Listener.Stop();
            lock (_Clients)
            {
                _Clients.ForEach(c => c.Close());
            }
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = _Listener.AcceptTcpClient();
                    lock (_Clients)
                    {
                        _Clients.Add(client);
                    }
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                NetworkStream stream = client.GetStream();
                var head = new List<byte>();
                while (head.Count < 4 || Encoding.ASCII.GetString(head.Skip(head.Count - 4).ToArray()) != "\r\n\r\n")
                {
                    int b = stream.ReadByte();
                    if (b < 0)
                    {
                        return;
                    }
                    head.Add((byte)b);
                }
                string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                var request = new Request { Line = lines[0] };
                foreach (string line in lines.Skip(1))
                {
                    int colon = line.IndexOf(':');
                    request.Headers[line.Substring(0, colon)] = line.Substring(colon + 1).Trim();
                }
                string length;
                request.Body = new byte[request.Headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0];
                for (int read = 0; read < request.Body.Length;)
                {
                    read += stream.Read(request.Body, read, request.Body.Length - read);
                }
                int index;
                lock (_Requests)
                {
                    index = _Requests.Count;
                    _Requests.Add(request);
                }
                byte[] answer = _Answer(request, index);
                if (answer != null)
                {
                    stream.Write(answer, 0, answer.Length);
                    client.Close();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
