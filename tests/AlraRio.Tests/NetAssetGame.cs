/*
 * Prepares a game fixture whose data folder is filled with known files before the game boots, plus
 * a scripted loopback HTTP server for tests that need to choose each answer. NetAssetGame switches
 * httpdns on with a loopback server IP in appInfo.json, writes the meta file and files of several
 * kinds under test/ and chara/, then starts the game with Lua helpers that record network messages
 * and load bundles. ScriptedServer accepts connections on a background thread, serves each on its
 * own thread, records every request in arrival order and writes whatever the answer function
 * returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;

namespace AlraRio.Tests
{
    /// <summary>
    /// One boot of the game against the server stand-in whose data folder holds the bundles the
    /// network and asset jobs load.
    /// </summary>
    public class NetAssetGame : GameFixture
    {
        /// <summary>
        /// Words and Title carry a fresh Guid so a test can tell this boot's content apart from
        /// anything seen before.
        /// </summary>
        public readonly string Words = "words " + Guid.NewGuid().ToString("N");
        public readonly string Title = "title " + Guid.NewGuid().ToString("N");
        /// <summary>
        /// PreloadSessions holds HttpDownloadWrap's session limit, read on boot frames while the
        /// downloader runs.
        /// </summary>
        public int PreloadSessions;
        private GameServer.Content _Content;

        public NetAssetGame()
        {
            string appInfo = Path.Combine(Data, "appInfo.json");
            // Only the exact text "use_httpdns": "false" is replaced; if the file spells it
            // differently, it stays unchanged.
            File.WriteAllText(appInfo, File.ReadAllText(appInfo).Replace("\"use_httpdns\": \"false\"", "\"use_httpdns\": \"true\", \"server_ip\": \"127.0.0.1\""));
            Write("archive/meta/meta.json", "{\"boot\": {\"title\": \"" + Title + "\", \"screens\": [\"a\", \"b\"]}}");
            Write("test/pack/icon.png", new Texture2D(3, 2).EncodeToPNG());
            Write("test/pack/note.bytes", Words);
            Write("test/pack/table.bytes", "{\"n\": [4, 5, 6], \"name\": \"" + Words + "\"}");
            Write("test/pack/beep.wav", Wav(0.25));
            Write("test/pack/card.prefab", "{\"name\": \"card\"}");
            Write("test/font/font.ttf", File.ReadAllBytes(Path.Combine(GameRoot, "Resources", "Replace", "MRazor_HKS_Xbold.ttf")));
            Write("test/panel/panel.prefab", "{\"name\": \"panel\"}");
            Write("test/crc/note.bytes", Words);
            Write("test/words/words.bytes", Words);
            Write("test/qa/note.bytes", Words);
            // 400000 bytes seeded with 1, so the content is the same on every boot.
            Write("test/big/blob.bytes", Random(400000, 1));
            Write("test/col/col.prefab", "{\"name\": \"col\", \"components\": [{\"type\": \"AssetCollection\", "
                + "\"fields\": {\"assetRefKeys\": [\"pic\", \"words\"], \"assetRefPath\": [\"test/pack\", \"test/words\"]}}]}");
            // Four chara bundles of 30000 random bytes each, seeded by the character code of their
            // name.
            foreach (string name in new[] { "a", "b", "c", "d" })
            {
                Write("chara/" + name + "/" + name + ".bytes", Random(30000, name[0]));
            }

            // Net.record stores each received message as seq, ok and msg in order; LoadB starts an
            // asynchronous bundle load and returns a box whose done flag the callback sets, after
            // an optional ManualGrab to keep the reference and an optional extra callback.
            Start(() => Run(@"
                Net = { got = {} }
                function Net.record(seq, ok, msg) Net.got[#Net.got + 1] = { seq = seq, ok = ok, msg = msg } end
                NetClient.SetReceiveJsonMessageCallback(Net.record)
                function LoadB(path, keep, extra)
                    local box = {}
                    box.ref = AssetManager.AsyncLoadAssetBundle(path, function(ref)
                        if keep then ref:ManualGrab() end
                        if extra then extra(ref, box) end
                        box.done = true
                    end)
                    return box
                end"));
        }

        protected override void OnBootFrame()
        {
            // Only frames where the downloader is running update the value, so it keeps the last
            // one seen.
            if (HttpDownloadWrap.IsRunning())
            {
                PreloadSessions = HttpDownloadWrap.MaxLoadingSession;
            }
        }

        /// <summary>
        /// A bundle as the server packs it; the data folder does not change after the boot, so it is
        /// packed once.
        /// </summary>
        public GameServer.Bundle Bundle(string name)
        {
            // Content is built on the first call and kept in _Content, reading Data and Port at
            // that moment.
            return (_Content ?? (_Content = new GameServer.Content(Data, Port))).Bundles[name];
        }

        private static byte[] Random(int length, int seed)
        {
            var bytes = new byte[length];
            // A seeded System.Random gives the same bytes for the same length and seed.
            new System.Random(seed).NextBytes(bytes);
            return bytes;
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

        /// <summary>
        /// Port 0 lets the system choose a free port, which Port reads back.
        /// </summary>
        private readonly TcpListener _Listener = new TcpListener(IPAddress.Loopback, 0);
        private readonly Func<Request, int, byte[]> _Answer;
        private readonly List<Request> _Requests = new List<Request>();
        private readonly List<TcpClient> _Clients = new List<TcpClient>();

        public ScriptedServer(Func<Request, int, byte[]> answer)
        {
            _Answer = answer;
            _Listener.Start();
            // Listening starts before the thread accepts, so Port is valid as soon as the
            // constructor returns.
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
                    // A copy taken under the lock, so callers can read it while serve threads add
                    // more requests.
                    return _Requests.ToList();
                }
            }
        }

        public static byte[] Response(int status, byte[] body, string headers = "")
        {
            // Each response has Content-Length and Connection: close; extra headers go in as
            // given, so each must end in CRLF.
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + " X\r\nContent-Length: " + body.Length + "\r\n" + headers + "Connection: close\r\n\r\n");
            return head.Concat(body).ToArray();
        }

        public void Dispose()
        {
            // Stopping the listener makes AcceptTcpClient throw, which ends the accept loop
            // through its empty catch, and closing the clients ends serve threads waiting on a
            // read.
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
                // Reads one byte at a time until the last four bytes are the blank line ending the
                // headers; if the connection closes first, it returns without recording anything.
                while (head.Count < 4 || Encoding.ASCII.GetString(head.Skip(head.Count - 4).ToArray()) != "\r\n\r\n")
                {
                    int b = stream.ReadByte();
                    if (b < 0)
                    {
                        return;
                    }
                    head.Add((byte)b);
                }
                // Empty entries are dropped, so the blank closing line yields no header.
                string[] lines = Encoding.ASCII.GetString(head.ToArray()).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                var request = new Request { Line = lines[0] };
                foreach (string line in lines.Skip(1))
                {
                    int colon = line.IndexOf(':');
                    // Header names match ignoring case, and a repeated header keeps its last
                    // value.
                    request.Headers[line.Substring(0, colon)] = line.Substring(colon + 1).Trim();
                }
                string length;
                request.Body = new byte[request.Headers.TryGetValue("Content-Length", out length) ? int.Parse(length) : 0];
                // Loops because Read can return fewer bytes than asked for.
                for (int read = 0; read < request.Body.Length;)
                {
                    read += stream.Read(request.Body, read, request.Body.Length - read);
                }
                int index;
                lock (_Requests)
                {
                    // index is the request's arrival order, passed to the answer so a test can
                    // answer the first and later requests differently.
                    index = _Requests.Count;
                    _Requests.Add(request);
                }
                byte[] answer = _Answer(request, index);
                // A null answer leaves the connection open with no reply until Dispose closes it.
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
