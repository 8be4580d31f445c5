using System;
using System.IO;
using System.Linq;
using System.Text;
using AlraRio.Player;
using UnityEngine;
using Xunit;
using static AlraRio.Tests.GameFixture;

namespace AlraRio.Tests
{
    /// <summary>
    /// Game-server calls, asset bundles, background downloads, per-user cache files, game data
    /// tables and the app update, driven from Lua through the registered
    /// wrappers of a game booted against the server stand-in (<see cref="NetAssetGame"/>).
    /// </summary>
    [Collection("Engine")]
    public class NetAssetJobTests : IClassFixture<NetAssetGame>
    {
        /// <summary>
        /// One game instance, shared by every test in this class through the xUnit class fixture.
        /// The "Engine" collection keeps these tests from running in parallel with others in that
        /// collection, so the shared state is changed by one test at a time.
        /// </summary>
        private readonly NetAssetGame _Game;

        public NetAssetJobTests(NetAssetGame game)
        {
            _Game = game;
        }

        /// <summary>
        /// Reads the length of the Lua table Net.got, which gains one entry for each answer
        /// delivered to the receive callback; the tests then index that table as Net.got[count +
        /// 1], Net.got[count + 2] and so on.
        /// </summary>
        private int Answers()
        {
            return (int)Number("#Net.got");
        }

        /// <summary>
        /// Polls until more than count answers exist, or fails after the given seconds. Callers
        /// pass the snapshot taken before sending to wait for the first new answer, then count + 1
        /// for the second, and so on.
        /// </summary>
        private void WaitAnswer(int count, double seconds = 30)
        {
            Assert.True(RunFor(() => Answers() > count, seconds), "no answer reached the Lua callback");
        }

        // ------------------------------------------------------------------ game-server calls

        [Fact]
        public void GameServerCall_ReachesTheLuaCallbackWithSeqOkAndMessage()
        {
            // The snapshot is taken before sending, so the new answer is Net.got[count + 1]
            // whatever earlier tests left in the table.
            int count = Answers();
            // A fresh token, so the echoed muxurou value can only have come from this call.
            string token = "tok-" + Guid.NewGuid().ToString("N");
            // The second send happens while the first call is still outstanding, and the assertion
            // below expects it to be refused with -1 rather than queued.
            Run("NetClient.SetMuXuRou('" + token + "') "
                + "Net.id = NetClient.SendJsonMessage({ header = { v = '1' }, method = 'user.login', events = { 'a', 'b' } }) "
                + "Net.busy = NetClient.SendJsonMessage({ method = 'other' })");
            WaitAnswer(count);

            // The first answer after the snapshot, for example Net.got[4] when three answers
            // already existed.
            string last = "Net.got[" + (count + 1) + "]";
            Assert.Equal(-1, Number("Net.busy"));
            Assert.Equal(Number("Net.id"), Number(last + ".seq"));
            Assert.Equal(true, Lua(last + ".ok"));
            Assert.Equal("user.login", Lua(last + ".msg.echo.method"));
            Assert.Equal(2, Number("#" + last + ".msg.results"));
            Assert.Equal("protocol", Lua(last + ".msg.channel"));
            Assert.Equal(PlayerPrefs.GetString("UserId"), Lua(last + ".msg.uid"));
            Assert.Equal(token, Lua(last + ".msg.muxurou"));

            // The account channel carries the same stored user id.
            Run("Net.aid = NetClient.SendAccountMessage({ method = 'account.bind' })");
            WaitAnswer(count + 1);
            last = "Net.got[" + (count + 2) + "]";
            // Sequence numbers go up by one for each accepted send, across both the protocol
            // channel and the account channel; the refused send did not use one up.
            Assert.Equal(Number("Net.id") + 1, Number("Net.aid"));
            Assert.Equal(Number("Net.aid"), Number(last + ".seq"));
            Assert.Equal("account", Lua(last + ".msg.channel"));
            Assert.False(string.IsNullOrEmpty(PlayerPrefs.GetString("UserId")));
            Assert.Equal(PlayerPrefs.GetString("UserId"), Lua(last + ".msg.uid"));
        }

        [Fact]
        public void HttpErrorThenRetry_AnswersLuaWithNetError_AndResendsTheSameBody()
        {
            // The configured server URL is saved so that the finally block can point the shared
            // client back at the fixture's server.
            string logic = AppMain.Instance.GetAppConfigValue("server");
            // Answers by request index: the first gets HTTP 500, the second gets 200 with a
            // DAPANJI header, the third gets 200 with an empty body, and any later request gets
            // null, which the last step expects to end in a timeout.
            using (var server = new ScriptedServer((request, index) => index == 0
                ? ScriptedServer.Response(500, Encoding.ASCII.GetBytes("down"))
                : index == 1 ? ScriptedServer.Response(200, new byte[] { 1 }, "DAPANJI: \"busy\"\r\n")
                : index == 2 ? ScriptedServer.Response(200, new byte[0]) : null))
            {
                NetClient.Instance.LogicURL = "http://127.0.0.1:" + server.Port;
                try
                {
                    int count = Answers();
                    Run("Net.id = NetClient.SendJsonMessage({ method = 'shop.buy' })");
                    WaitAnswer(count);
                    string last = "Net.got[" + (count + 1) + "]";
                    Assert.Equal(false, Lua(last + ".ok"));
                    Assert.Equal(true, Lua(last + ".msg.net_error"));
                    // A failed HTTP status reaches Lua as a network error whose text begins with
                    // the status code.
                    Assert.StartsWith("500", (string)Lua(last + ".msg.error_msg"));

                    // The retry resends the held request; a DAPANJI answer reaches Lua as its error.
                    Assert.Equal(true, Lua("NetClient.RetrySendMsg()"));
                    WaitAnswer(count + 1);
                    last = "Net.got[" + (count + 2) + "]";
                    // The retry answer keeps the sequence number of the original send, so a Lua
                    // handler can match it to its request.
                    Assert.Equal(Number("Net.id"), Number(last + ".seq"));
                    Assert.Equal(false, Lua(last + ".ok"));
                    Assert.Equal("busy", Lua(last + ".msg.error"));
                    // Both requests seen by the server carry the same bytes, so the retry resends
                    // the stored body rather than building a new one.
                    Assert.Equal(server.Requests[0].Body, server.Requests[1].Body);
                    // A second retry returns false, because the answered retry left no request
                    // held.
                    Assert.Equal(false, Lua("NetClient.RetrySendMsg()"));

                    // An empty body reaches Lua as a decode error.
                    Run("Net.id = NetClient.SendJsonMessage({ method = 'empty' })");
                    WaitAnswer(count + 2);
                    last = "Net.got[" + (count + 3) + "]";
                    Assert.Equal(Number("Net.id"), Number(last + ".seq"));
                    Assert.Equal(false, Lua(last + ".ok"));
                    // Successful bodies are expected as zlib-compressed JSON (the other servers
                    // use GameServer.Zlib.Compress), so a zero-length body fails to decode.
                    Assert.Equal("response body is not a zlib stream", Lua(last + ".msg.error"));

                    // No answer within 20 seconds is a timeout.
                    Run("Net.id = NetClient.SendJsonMessage({ method = 'slow' })");
                    // A longer 60-second wait leaves room for the 20-second timeout as well as
                    // polling slack.
                    WaitAnswer(count + 3, 60);
                    last = "Net.got[" + (count + 4) + "]";
                    Assert.Equal(Number("Net.id"), Number(last + ".seq"));
                    Assert.Equal(true, Lua(last + ".msg.over_time"));
                    Assert.Equal(true, Lua(last + ".msg.net_error"));
                }
                finally
                {
                    // Put back even when an assertion fails, so later tests reach the fixture's
                    // server again.
                    NetClient.Instance.LogicURL = logic;
                }
            }
        }

        [Fact]
        public void RetryFromInsideTheCallback_GetsItsAnswer_AndLaterSendsGoOn()
        {
            string logic = AppMain.Instance.GetAppConfigValue("server");
            // The first request fails with 500; every later request answers with {"n": index}, so
            // the retry gets n = 1 and the next send gets n = 2.
            using (var server = new ScriptedServer((request, index) => index == 0 ? ScriptedServer.Response(500, Encoding.ASCII.GetBytes("down"))
                : ScriptedServer.Response(200, GameServer.Zlib.Compress(Encoding.UTF8.GetBytes("{\"n\": " + index + "}")))))
            {
                NetClient.Instance.LogicURL = "http://127.0.0.1:" + server.Port;
                // The callback records each answer and then retries from inside itself when the
                // answer is a network error, which is a re-entrant call into the client.
                Run("NetClient.SetReceiveJsonMessageCallback(function(seq, ok, msg) Net.record(seq, ok, msg) if msg.net_error then NetClient.RetrySendMsg() end end)");
                try
                {
                    int count = Answers();
                    Run("Net.id = NetClient.SendJsonMessage({ method = 'shop.buy' })");
                    // Waits for two answers: the 500 failure and then the answer to the retry
                    // issued within the callback.
                    WaitAnswer(count + 1);
                    Assert.Equal(Number("Net.id"), Number("Net.got[" + (count + 2) + "].seq"));
                    // n = 1 shows that the retry was the server's second request (index 1).
                    Assert.Equal(1, Number("Net.got[" + (count + 2) + "].msg.n"));

                    // A positive id shows that the client is not still marked busy after a retry
                    // started from within the callback.
                    Assert.True(Number("NetClient.SendJsonMessage({ method = 'next' })") > 0);
                    WaitAnswer(count + 2);
                    Assert.Equal(2, Number("Net.got[" + (count + 3) + "].msg.n"));
                }
                finally
                {
                    // The plain recorder is restored first, so later network errors do not set off
                    // automatic retries.
                    Run("NetClient.SetReceiveJsonMessageCallback(Net.record)");
                    NetClient.Instance.LogicURL = logic;
                }
            }
        }

        [Fact]
        public void HttpDnsFailover_SendsTheRetryToTheServerIp()
        {
            string logic = AppMain.Instance.GetAppConfigValue("server");
            string named = null;
            // Echoes the Host header back, so the answer shows which address the request was sent
            // to.
            using (var server = new ScriptedServer((request, index) =>
                ScriptedServer.Response(200, GameServer.Zlib.Compress(Encoding.UTF8.GetBytes("{\"via\": \"" + request.Headers["Host"] + "\"}")))))
            {
                // The .invalid top-level domain never resolves, so the first send cannot connect,
                // and the server must see no request at all.
                named = "http://nohost.invalid:" + server.Port;
                NetClient.Instance.LogicURL = named;
                try
                {
                    int count = Answers();
                    Run("NetClient.SendJsonMessage({ method = 'hello' })");
                    WaitAnswer(count);
                    Assert.Equal(true, Lua("Net.got[" + (count + 1) + "].msg.net_error"));
                    Assert.Empty(server.Requests);

                    Assert.Equal(true, Lua("NetClient.RetrySendMsg()"));
                    WaitAnswer(count + 1);
                    Assert.Equal(true, Lua("Net.got[" + (count + 2) + "].ok"));
                    // The retry reached the server through its IP and port rather than the host
                    // name, so a failed lookup switches the next send to the server IP.
                    Assert.Equal("127.0.0.1:" + server.Port, Lua("Net.got[" + (count + 2) + "].msg.via"));
                    // Single() also proves that exactly one request arrived, on the protocol path
                    // with the stored user id in the query.
                    Assert.StartsWith("POST /protocol?uid=" + PlayerPrefs.GetString("UserId"), server.Requests.Single().Line);
                }
                finally
                {
                    HttpDNSUtils.SwitchDns(named);
                    NetClient.Instance.LogicURL = logic;
                }
            }
        }

        // ------------------------------------------------------------------ asset bundles

        [Fact]
        public void AssetBundle_LoadsEachTypeFromTheServer_AndCachesTheFile()
        {
            // Loads two bundles from the fixture's server and reads one asset of each kind into
            // the box tables; the second argument of LoadB is the same flag that the CRC test
            // calls "Grabbed".
            Run(@"
                Pack = LoadB('test/pack', true, function(ref, box)
                    box.tex = ref:LoadFromAssetBundle('icon', AssetResourceType.Texture)
                    box.text = ref:LoadTextFromAssetBundle('note')
                    box.json = ref:LoadJsonAsLuaObject('table')
                    box.len = ref:GetAudioClipLength('beep')
                    box.go = ref:InstantiatePrefab('card')
                end)
                Font = LoadB('test/font', true, function(ref, box) box.font = ref:LoadFromAssetBundle('font', AssetResourceType.FontTTF) end)");
            Assert.True(RunFor("Pack.done and Font.done"));

            var tex = Assert.IsType<Texture2D>(Lua("Pack.tex"));
            // The fixture's texture is 3 by 2 pixels.
            Assert.Equal(3, tex.width);
            Assert.Equal(2, tex.height);
            Assert.Equal(_Game.Words, Lua("Pack.text"));
            Assert.Equal(_Game.Words, Lua("Pack.json.name"));
            Assert.Equal(6, Number("Pack.json.n[3]"));
            // The clip is expected to last 0.25 seconds, compared to three decimal places.
            Assert.Equal(0.25, Number("Pack.len"), 3);
            // Unity names instantiated copies with a "(Clone)" suffix.
            Assert.Equal("card(Clone)", Assert.IsType<GameObject>(Lua("Pack.go")).name);
            Assert.Equal("font", Assert.IsType<Font>(Lua("Font.font")).name);

            GameServer.Bundle bundle = _Game.Bundle("test/pack");
            // Exactly one GET: the bundle's file name carries its MD5, then "9" and ".unity3d".
            Assert.Equal(1, _Game.Requests("GET /test/pack." + bundle.Md5 + "9.unity3d"));
            // The bytes downloaded are written unchanged to the storage file, which is then
            // recorded as FileCached.
            Assert.Equal(bundle.Bytes, File.ReadAllBytes(AssetManager.GetStorageFileName("test/pack")));
            Assert.Equal(AssetLocation.FileCached, AssetCache.GetLoc("test/pack"));
        }

        [Fact]
        public void ReleasedBundle_ReloadsFromTheCache_AndACorruptCacheFromTheServer()
        {
            // {0} is filled with the LoadB flag: false for a plain load, true for a grabbed one.
            const string load = "LoadB('test/crc', {0}, function(ref, box) box.text = ref:LoadTextFromAssetBundle('note') end)";
            Run("Crc = " + string.Format(load, "false"));
            Assert.True(RunFor("Crc.done"));
            // Two frames pass before the collection, so that the load has fully settled.
            EngineHost.RunFrames(2);
            Assert.Equal(false, Lua("Crc.ref.isUnloaded"));
            // A trivial collection unloads a reference that was loaded without the flag.
            Run("AssetManager.GarbageCollection(GCLevel.Trivial, false)");
            Assert.Equal(true, Lua("Crc.ref.isUnloaded"));

            // Grabbed: it stays until the last UnGrab; it came from the cached file.
            Run("Crc = " + string.Format(load, "true"));
            Assert.True(RunFor("Crc.done"));
            EngineHost.RunFrames(2);
            Run("AssetManager.GarbageCollection(GCLevel.Trivial, false)");
            Assert.Equal(_Game.Words, Lua("Crc.text"));
            Assert.Equal(false, Lua("Crc.ref.isUnloaded"));
            // UnGrab is expected to return false here, and the reference is unloaded straight
            // after it.
            Assert.Equal(false, Lua("Crc.ref:UnGrab()"));
            Assert.Equal(true, Lua("Crc.ref.isUnloaded"));
            // There is still a single server request, so the second load was read from the cached
            // file.
            Assert.Equal(1, _Game.Requests("GET /test/crc."));

            // A cached copy whose CRC does not match is fetched again.
            string file = AssetManager.GetStorageFileName("test/crc");
            byte[] bytes = File.ReadAllBytes(file);
            // Flips every bit of the middle byte, for example 0x3A becomes 0xC5, so the file no
            // longer matches its CRC.
            bytes[bytes.Length / 2] ^= 0xFF;
            File.WriteAllBytes(file, bytes);
            Run("Crc = " + string.Format(load, "false"));
            Assert.True(RunFor("Crc.done"));
            Assert.Equal(_Game.Words, Lua("Crc.text"));
            Assert.Equal(2, _Game.Requests("GET /test/crc."));
            // The refetch replaced the corrupt file with the server's bytes.
            Assert.Equal(_Game.Bundle("test/crc").Bytes, File.ReadAllBytes(file));
        }

        [Fact]
        public void PrecachedMainPrefab_IsTakenFromThePool()
        {
            // Asks for a pool of the bundle's main prefab; the three frames give the pool time to
            // fill.
            Run("Panel = LoadB('test/panel', true, function(ref) ref:PrecacheMainGameObject(3, 2) end)");
            Assert.True(RunFor("Panel.done"));
            EngineHost.RunFrames(3);

            Transform pool = AppMain.Instance.InstancePoolRoot.transform;
            // Pooled copies are children of the instance pool root, named "panel(Clone)"; three of
            // them are expected.
            var pooled = pool.Cast<Transform>().Where(t => t.name == "panel(Clone)").Select(t => t.gameObject).ToList();
            Assert.Equal(3, pooled.Count);
            Assert.Contains(Assert.IsType<GameObject>(Lua("Panel.ref:GetPoolGameObject('')")), pooled);
        }

        [Fact]
        public void AssetLoadQueue_AStaleRunDoesNotFinishANewOne()
        {
            // The first run of the queue is cleared before it can finish, then the same queue is
            // reused for a single item. The finished callback must run after that item's own
            // callback, and the stale run must not end the new one.
            Run(@"
                Stale = {}
                local q = AssetLoadQueue()
                q:Add('test/qa', AssetResourceType.Unknown)
                q:AsyncLoadAll(nil)
                q:Clear()
                q:Add1('test/big', AssetResourceType.Unknown, function(ref) Stale.loaded = true end)
                q:AsyncLoadAll(function() Stale.finished = true; Stale.loadedFirst = Stale.loaded == true end)
                Stale.q = q");
            Assert.True(RunFor("Stale.finished and Stale.loaded"));
            // Ten more frames give any late completion of the cleared run a chance to show up as
            // an extra ready count.
            EngineHost.RunFrames(10);
            Assert.Equal(true, Lua("Stale.loadedFirst"));
            // Only the item added after Clear counts as ready.
            Assert.Equal(1, Number("Stale.q.ReadyCount"));
        }

        [Fact]
        public void AssetCollection_LoadsItsKeyedBundles()
        {
            Run("Col = LoadB('test/col', true, function(ref, box) box.go = ref:InstantiatePrefab('') end)");
            Assert.True(RunFor("Col.done"));
            // The prefab carries an AssetCollection component; each instance built from it loads
            // the bundles it maps to by key.
            AssetCollectionInstance instance = Assert.IsType<GameObject>(Lua("Col.go")).GetComponent<AssetCollection>().CreateInstance();
            bool done = false;
            instance.AsyncLoad(() => done = true);
            Assert.True(RunFor(() => done));

            Assert.IsType<Texture2D>(instance.GetAssetReference("pic").LoadFromAssetBundle("icon", AssetResourceType.Texture));
            Assert.Equal(_Game.Words, instance.GetAssetReference("words").LoadTextFromAssetBundle("words"));
        }

        [Fact]
        public void CacheManagement_SizesByQuality_AndClearBundleCacheReportsTheFreedBytes()
        {
            // The size for normal quality equals the bundle's byte length, both for a test bundle
            // and for a downloadable one.
            Assert.Equal((uint)_Game.Bundle("test/pack").Bytes.Length, AssetCache.GetFileSize("test/pack", AssetQuality.AQ_Normal));
            Assert.Equal((uint)_Game.Bundle("chara/a").Bytes.Length, AssetCache.GetFileSize("chara/a", AssetQuality.AQ_Normal));

            // Fake files in the "high" and "decache" trees, 100 and 50 bytes, so that the freed
            // total is known.
            string high = Path.Combine(AssetManager.persistDir, "high", "x", "h.unity3d");
            string decache = Path.Combine(AssetManager.persistDir, "decache", "y", "1.unity3d");
            Directory.CreateDirectory(Path.GetDirectoryName(high));
            Directory.CreateDirectory(Path.GetDirectoryName(decache));
            File.WriteAllBytes(high, new byte[100]);
            File.WriteAllBytes(decache, new byte[50]);
            Run("Cleared = nil AssetManager.ClearBundleCache(0, 1, function(size) Cleared = size end)");
            Assert.True(RunFor("Cleared ~= nil"));

            // 100 + 50 = 150 bytes are reported freed, and both folders are removed while "normal"
            // stays.
            Assert.Equal(150, Number("Cleared"));
            Assert.False(Directory.Exists(Path.Combine(AssetManager.persistDir, "high")));
            Assert.False(Directory.Exists(Path.Combine(AssetManager.persistDir, "decache")));
            Assert.True(Directory.Exists(Path.Combine(AssetManager.persistDir, "normal")));
        }

        // ------------------------------------------------------------------ background downloads

        [Fact]
        public void BackgroundDownload_PausesContinues_AndStoresEveryFile()
        {
            // Pause is called right after Run, so nothing may be downloaded until Continue is
            // called.
            Run(@"
                D = { items = {} }
                HttpDownloadWrap.InitTask()
                HttpDownloadWrap.AddFileInfo({ ['chara/a'] = 'unity3d', ['chara/b'] = 'unity3d' })
                D.total, D.count = HttpDownloadWrap.TotalFileSize, HttpDownloadWrap.TotalFileCount
                HttpDownloadWrap.AddProcessEvent(function(done, total, speed) D.done, D.ptotal = done, total end)
                HttpDownloadWrap.AddFinishedItemEvent(function(name) D.items[#D.items + 1] = name end)
                HttpDownloadWrap.AddFinishedEvent(function() D.finished = true end)
                HttpDownloadWrap.Run()
                HttpDownloadWrap.Pause()");
            // Thirty frames with no progress report and chara/a still on the server confirm that
            // the pause holds.
            EngineHost.RunFrames(30);
            Assert.Null(Lua("D.done"));
            Assert.Equal(AssetLocation.Server, AssetCache.GetLoc("chara/a"));

            Run("HttpDownloadWrap.Continue()");
            Assert.True(RunFor("D.finished"));

            GameServer.Bundle a = _Game.Bundle("chara/a"), b = _Game.Bundle("chara/b");
            // The total size is the sum of both bundles' lengths, and the final progress report
            // equals that total.
            Assert.Equal(a.Bytes.Length + b.Bytes.Length, Number("D.total"));
            Assert.Equal(2, Number("D.count"));
            Assert.Equal(Number("D.total"), Number("D.done"));
            Assert.Equal(Number("D.total"), Number("D.ptotal"));
            // Items can finish in either order, so the names are sorted before they are compared.
            Assert.Equal(new[] { "chara/a", "chara/b" }, new[] { Lua("D.items[1]"), Lua("D.items[2]") }.Cast<string>().OrderBy(n => n));
            foreach (GameServer.Bundle bundle in new[] { a, b })
            {
                string file = AssetManager.GetStorageFileName(bundle.Name);
                Assert.Equal(bundle.Bytes, File.ReadAllBytes(file));
                Assert.Equal(AssetLocation.FileCached, AssetCache.GetLoc(bundle.Name));
            }
            // After finishing, the task is no longer initialised and no errors were listed.
            Assert.Equal(false, Lua("HttpDownloadWrap.IsInit()"));
            Assert.Equal(0, HttpDownloadWrap.ErrorList.Count);
        }

        [Fact]
        public void BackgroundDownload_ListsAnMd5Failure_AndCancelReachesLua()
        {
            string resServer = AssetManager.resServerUrl;
            // Every request gets the same wrong body, so the MD5 check fails each time.
            using (var server = new ScriptedServer((request, index) => ScriptedServer.Response(200, Encoding.ASCII.GetBytes("not the bundle"))))
            {
                AssetManager.resServerUrl = "http://127.0.0.1:" + server.Port + "/";
                try
                {
                    Run(@"
                        E = {}
                        HttpDownloadWrap.InitTask()
                        HttpDownloadWrap.AddFileInfo({ ['chara/c'] = 'unity3d' })
                        HttpDownloadWrap.AddDownloadErrorEvent(function(name) E.failed = name end)
                        HttpDownloadWrap.AddFinishedEvent(function() E.finished = true end)
                        HttpDownloadWrap.Run()");
                    Assert.True(RunFor("E.finished"));
                }
                finally
                {
                    AssetManager.resServerUrl = resServer;
                }
                Assert.Equal("chara/c", Lua("E.failed"));
                // Three requests are expected for the one failing file before it is given up as
                // failed.
                Assert.Equal(3, server.Requests.Count);
                // The error entry names the bundle and the MD5 that the download was checked
                // against.
                Assert.Equal("Failed Download chara/c at " + _Game.Bundle("chara/c").Md5, HttpDownloadWrap.ErrorList.Single());
                Assert.False(File.Exists(AssetManager.GetStorageFileName("chara/c")));
                // A failed file is not stored and its location stays Server.
                Assert.Equal(AssetLocation.Server, AssetCache.GetLoc("chara/c"));
            }

            // Runs against the restored resource server; Cancel straight after Run raises the
            // cancel event and leaves chara/d on the server.
            Run(@"
                C = {}
                HttpDownloadWrap.InitTask()
                HttpDownloadWrap.AddFileInfo({ ['chara/d'] = 'unity3d' })
                HttpDownloadWrap.AddCancelEvent(function() C.cancelled = true end)
                HttpDownloadWrap.Run()
                HttpDownloadWrap.Cancel()");
            Assert.True(RunFor("C.cancelled"));
            Assert.Equal(false, Lua("HttpDownloadWrap.IsInit()"));
            Assert.Equal(AssetLocation.Server, AssetCache.GetLoc("chara/d"));
        }

        [Fact]
        public void Preload_DownloadsWithTheFiveSessionsItSets_AndReleasesTheTask()
        {
            // The fixture's boot-time preload is expected to have used five download sessions and
            // to have released its task afterwards.
            Assert.Equal(5, _Game.PreloadSessions);
            Assert.False(HttpDownloadWrap.IsInit());
        }

        // ------------------------------------------------------------------ per-user cache files

        [Fact]
        public void PerUserCacheFiles_WriteReadTableAndDelete()
        {
            Run(@"
                FileWrap.WriteCacheFile('Notes.TXT', 'abc')
                AssetCache.WriteTableToCacheFile('t.json', { a = 1, b = { 'x', 'y' } })");
            // Cache files live under _cache in a folder named by the stored user id.
            string folder = Path.Combine(AssetManager.persistDir, "_cache", PlayerPrefs.GetString("UserId"));
            // 'Notes.TXT' was stored as notes.txt, so cache file names are lowercased on write.
            Assert.Equal("abc", File.ReadAllText(Path.Combine(folder, "notes.txt")));
            Assert.Equal("abc", Lua("FileWrap.ReadCacheFile('notes.txt')"));
            Assert.Equal(1, Number("AssetCache.ReadCacheFileToTable('t.json').a"));
            // Lua arrays start at 1, so b[2] is "y".
            Assert.Equal("y", Lua("AssetCache.ReadCacheFileToTable('t.json').b[2]"));

            Run("AssetCache.DeleteCacheFile('notes.txt')");
            Assert.False(File.Exists(Path.Combine(folder, "notes.txt")));
            // Reading a deleted or missing cache file returns nil rather than raising an error.
            Assert.Null(Lua("FileWrap.ReadCacheFile('notes.txt')"));
            Assert.Null(Lua("AssetCache.ReadCacheFileToTable('missing.json')"));
        }

        // ------------------------------------------------------------------ game data tables

        [Fact]
        public void MetaTable_LoadedInABatch_IsReadFromLua()
        {
            // One meta table and one text asset share a queue, and the finished callback records
            // the queue's ready count and progress.
            Run(@"
                M = {}
                local q = AssetLoadQueue()
                q:Add1('archive/meta', AssetResourceType.MetaTable, function(ref)
                    local boot = ref.metaTable:GetLuaValue('boot')
                    M.title, M.screen = boot.title, boot.screens[2]
                end)
                q:Add1('test/words', AssetResourceType.TextAsset, function(ref) M.words = ref:LoadTextFromAssetBundle('words') end)
                q:AsyncLoadAll(function() M.done, M.ready, M.progress = true, q.ReadyCount, q.Progress end)");
            Assert.True(RunFor("M.done"));

            Assert.Equal(_Game.Title, Lua("M.title"));
            Assert.Equal("b", Lua("M.screen"));
            Assert.Equal(_Game.Words, Lua("M.words"));
            // Both items are ready and the progress is 1 once the queue's finished callback runs.
            Assert.Equal(2, Number("M.ready"));
            Assert.Equal(1, Number("M.progress"));
        }

        // ------------------------------------------------------------------ app update

        [Fact]
        public void ForceUpdate_ShowsTheProgressWindow_DrivenBySdkCallbacks()
        {
            // The raycast force-enable count is saved so that the end of the test can check that
            // closing the window restored it.
            int force = UICamera.raycastForceEnableCount;
            Run("AppMain.Instance:ForceUpdate()");
            GameObject window = GameObject.Find("UI Root/ProgressWindow(Clone)");
            Assert.NotNull(window);
            Assert.Equal(BootStringTable.Get("UpdateApkContent"), Label(window, "Content"));
            Assert.Equal(BootStringTable.Get("UpdateApkVersionTip"), Label(window, "Tip"));

            // State 101 switches the tip to the downloading text.
            SdkPlatformManager.instance.OnDownloadAppStateChanged("{\"state\": 101}");
            Assert.Equal(BootStringTable.Get("SaveUpdateApkTip_DownLoading"), Label(window, "Tip"));
            // 5242880 / 1048576 = 5.00 and 20971520 / 1048576 = 20.00, so the tip shows megabytes
            // with two decimals, and the bar is expected at 5 / 20 = 0.25.
            SdkPlatformManager.instance.OnDownloadAppProgressChanged("{\"receiveDataLen\": 5242880, \"totalDataLen\": 20971520}");
            Assert.Equal(string.Format(BootStringTable.Get("SaveUpdateApkTip_Progress"), "5.00", "20.00"), Label(window, "Tip"));
            // Sixty frames give the bar time to reach 0.25, checked to two decimals.
            EngineHost.RunFrames(60);
            Assert.Equal(0.25f, window.transform.Find("ProgressBar").GetComponent<UIProgressBar>().value, 2);

            // State 100 closes the window by the next frame.
            SdkPlatformManager.instance.OnDownloadAppStateChanged("{\"state\": 100}");
            EngineHost.RunFrame();
            // Unity's == reports a destroyed object as equal to null, which Assert.Null would not
            // detect.
            Assert.True(window == null);
            Assert.Equal(force, UICamera.raycastForceEnableCount);
        }

        [Fact]
        public void UpdateWindow_OneAndTwoButtonLayouts_RunTheTappedAction()
        {
            int one = 0, three = 0;
            // In the one-button layout exactly one button is active, and it is labelled with the
            // first text, "Go".
            UpdateWindow window = UpdateWindow.ShowDialog(UpdateWindowType.One, "content", "title", "Go", "Store", "Later",
                () => one++, null, () => three++);
            GameObject button = new[] { window.BtnOne, window.BtnTwo, window.BtnThree }.Single(b => b.activeSelf);
            Assert.Equal("Go", button.transform.Find("Label").GetComponent<UILabel>().text);

            // Tapping it runs only the first action; the third action stays at zero.
            Assert.True(BootScene.Tap(button));
            Assert.Equal(1, one);
            Assert.Equal(0, three);

            // The two-button layout offers the second choice too.
            int two = 0;
            // The two-button layout shows a second button whose tap runs the second action.
            window = UpdateWindow.ShowDialog(UpdateWindowType.Two, "content", "title", "Go", "Store", "Later", null, () => two++, null);
            Assert.True(BootScene.Tap(window.BtnTwo));
            Assert.Equal(1, two);
        }
    }
}
