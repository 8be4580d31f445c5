/*
 * Tests C# classes that call into the native slua library: each test builds its input bytes in
 * memory, passes them through the class and checks the result either in C# or on a private
 * LuaState that Dispose releases after each test. Index and Archive build the asset index text and
 * the Lua archive blob in the layouts the loaders read. The protocol, meta table and Json4Lua
 * checks push values onto the raw Lua stack and set the top back afterwards, so later steps see
 * the stack as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using LuaInterface;
using SLua;
using UnityEngine;
using Xunit;

namespace AlraRio.Tests
{
    /// <summary>
    /// The game's classes over the native library "slua": asset index tables and the bundle cache,
    /// protocol bodies, the Lua archive, the meta table and Json4Lua.
    /// </summary>
    [Collection("Engine")]
    public class NativeTests : IDisposable
    {
        /// <summary>
        /// Calls the native response decoder directly; it returns the new stack top, and the test
        /// expects a status flag and a message table pushed above the old top.
        /// </summary>
        [DllImport("slua", CallingConvention = CallingConvention.Cdecl)]
        private static extern unsafe int HeProtocol_ProcessResponse(IntPtr luaState, int type, byte* msg, int msgLen);

        private readonly LuaState _State = new LuaState();

        public void Dispose()
        {
            _State.Dispose();
        }

        private static byte[] Index(params string[] lines)
        {
            // The index is a header line, then one name:ver:crc:len line per entry, joined by CRLF
            // with a trailing CRLF.
            return Encoding.UTF8.GetBytes("# asset_info\r\n" + string.Join("\r\n", lines) + "\r\n");
        }

        [Fact]
        public void AssetInfoTable_LoadsIndexTextLooksUpAndMergesLocations()
        {
            AssetInfoTable table = AssetInfoTable._Create(AssetQuality.AQ_Low);
            try
            {
                // Clear empties the table so that only the lines loaded below count.
                table.Clear();
                table.LoadFromData(Index("ui/title:0a1b2c:305419896:1200", "Archive/Lua:ffee01:0:64", "", "after/blank:1:1:1"));

                // The size is 2 because the blank third line ends loading, so after/blank is never
                // read.
                Assert.Equal(2u, table.GetSize());
                AssetInfo title = table.GetAt("ui/title");
                Assert.Equal("0a1b2c", title.ver);
                Assert.Equal(305419896u, title.crc);
                Assert.Equal(1200u, title.len);
                // Entries that come from an index start at the Server location.
                Assert.Equal((byte)AssetLocation.Server, title.loc);
                // The entry loaded as Archive/Lua is found by its lower-case name.
                Assert.Equal("ffee01", table.GetVersion("archive/lua"));
                Assert.False(table.Exists("after/blank"));
                // A missing key gives an AssetInfo with an empty version rather than an error.
                Assert.Equal(string.Empty, table.GetAt("missing/one").ver);

                table.SetLoc("ui/title", AssetLocation.FileCached);
                table.SetLoc("archive/lua", AssetLocation.FileCached);
                table.SetAt("config/own_entry", new AssetInfo { ver = "77", crc = 0, len = 5, loc = (byte)AssetLocation.FileCached });
                Assert.Equal(AssetLocation.FileCached, table.GetLoc("ui/title"));

                // A new index keeps the cached location of an unchanged version, drops it for a new
                // version, and keeps entries it does not list.
                table.LoadFromData(Index("ui/title:0a1b2c:305419896:1200", "archive/lua:ffee02:0:70"));
                // archive/lua changed from ffee01 to ffee02, so it goes back to Server and takes
                // the new length 70, while ui/title keeps FileCached.
                Assert.Equal(AssetLocation.FileCached, table.GetLoc("ui/title"));
                Assert.Equal(AssetLocation.Server, table.GetLoc("archive/lua"));
                Assert.Equal(70u, table.GetFileSize("archive/lua"));
                Assert.True(table.Exists("config/own_entry"));

                // The callback may change the table it walks.
                var seen = new List<string>();
                table.Foreach((key, info) =>
                {
                    seen.Add(key + "=" + info.ver);
                    table.SetLoc(key, AssetLocation.Server);
                });
                // Sorting makes the check independent of the order in which Foreach visits
                // entries.
                seen.Sort(StringComparer.Ordinal);
                Assert.Equal(new[] { "archive/lua=ffee02", "config/own_entry=77", "ui/title=0a1b2c" }, seen.ToArray());
                Assert.Equal(AssetLocation.Server, table.GetLoc("config/own_entry"));
            }
            finally
            {
                table.Destroy();
            }
        }

        [Fact]
        public void AssetCache_SavedFileNeedsNoDownloadAndBadCrcIsDetected()
        {
            // A unique folder per run, so no cache file from an earlier run can make the entry
            // look saved.
            string persist = Path.Combine(Path.GetTempPath(), "alrario-cache-" + Guid.NewGuid().ToString("N")) + "/";
            // The private static _PersistDir is set by reflection before InitAssetInfoTable, so
            // the cache works under the temporary folder.
            typeof(AssetManager).GetField("_PersistDir", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, persist);
            try
            {
                AssetCache.InitAssetInfoTable(() => { });

                byte[] bundle = Encoding.UTF8.GetBytes("bundle bytes of chara/c001");
                string name = "chara/c001";
                // The entry's crc is the CRC-32 of these exact bytes, which IsFileValid later
                // compares against; loc Server marks it as not yet cached.
                AssetCache.SetAssetInfo(name, new AssetInfo { ver = "v1", crc = Crc32.CalCrc32(bundle, 0u, (uint)bundle.Length), len = (uint)bundle.Length, loc = (byte)AssetLocation.Server });
                Assert.True(AssetManager.NeedDownload(name));

                // SaveFile writes the bytes and marks the entry FileCached, which is what turns
                // NeedDownload false.
                AssetCache.SaveFile(name, bundle, (uint)bundle.Length);
                string path = AssetManager.GetStorageFileName(name);
                Assert.Equal(bundle, File.ReadAllBytes(path));
                Assert.Equal(AssetLocation.FileCached, AssetCache.GetLoc(name));
                Assert.False(AssetManager.NeedDownload(name));

                Assert.True(AssetCache.IsFileValid(name, bundle, (uint)bundle.Length));
                byte[] damaged = (byte[])bundle.Clone();
                // Flipping one bit in byte 3 changes the CRC, so the damaged copy fails the check.
                damaged[3] ^= 0x40;
                Assert.False(AssetCache.IsFileValid(name, damaged, (uint)damaged.Length));
                // A name with no index entry has no CRC to compare against, and IsFileValid
                // accepts it.
                Assert.True(AssetCache.IsFileValid("chara/unknown", damaged, (uint)damaged.Length));

                // A cached entry whose file went missing is downloaded again.
                File.Delete(path);
                Assert.True(AssetManager.NeedDownload(name));
                // NeedDownload found the file gone and set the location back to Server.
                Assert.Equal(AssetLocation.Server, AssetCache.GetLoc(name));
            }
            finally
            {
                // Shutdown and the folder delete run even when an assert fails, so no cache state
                // or files are left for other tests.
                AssetCache.Shutdown();
                GameFixture.Delete(persist);
            }
        }

        [Fact]
        public unsafe void ProtocolBody_FromNetCryptDecodesIntoALuaTable()
        {
            string json = "{\"cmd\":\"login\",\"items\":[1,2.5,{\"id\":\"\\u00e9t\\u00e9\"}],\"none\":null,\"ok\":true}";
            // ProcessData with type 2 packs the text into a body, and ProcessSimpleData with the
            // same type unpacks it back to the same text.
            byte[] body = NetCrypt.ProcessData(2, json);
            Assert.Equal(0x78, body[0]); // a zlib stream
            Assert.Equal(json, Encoding.UTF8.GetString(NetCrypt.ProcessSimpleData(2, body)));

            IntPtr l = _State.L;
            // The top is saved so the results can be found relative to it and the stack restored
            // afterwards.
            int top = LuaDLL.lua_gettop(l);
            int result;
            fixed (byte* p = body)
            {
                result = HeProtocol_ProcessResponse(l, 102, p, body.Length);
            }
            // Two values are pushed: a success flag at top + 1 and the message table at top + 2.
            Assert.Equal(top + 2, result);
            Assert.True(LuaDLL.lua_toboolean(l, top + 1) != 0);
            var message = (LuaTable)LuaObject.toObject(l, top + 2);
            LuaDLL.lua_settop(l, top);

            Assert.Equal("login", message["cmd"]);
            // A JSON null leaves the key absent from the table, so it reads back as null.
            Assert.Null(message["none"]);
            Assert.Equal(true, message["ok"]);
            var items = (LuaTable)message["items"];
            Assert.Equal(1.0, items[1]);
            Assert.Equal(2.5, items[2]);
            Assert.Equal("été", ((LuaTable)items[3])["id"]);

            // A body that is not a protocol body gives false and an error table.
            byte[] junk = Encoding.UTF8.GetBytes("not zlib");
            fixed (byte* p = junk)
            {
                result = HeProtocol_ProcessResponse(l, 101, p, junk.Length);
            }
            // result is the new top, so the flag sits at result - 1 and the error table at result.
            Assert.True(LuaDLL.lua_toboolean(l, result - 1) == 0);
            Assert.NotNull(((LuaTable)LuaObject.toObject(l, result))["error"]);
            LuaDLL.lua_settop(l, top);
        }

        /// <summary>
        /// Each entry is written as its UTF-8 name, a zero byte, the code length as a four-byte
        /// uint in the machine's byte order, then the code; arguments alternate name and code, so
        /// an odd count throws at nameAndCode[i + 1].
        /// </summary>
        private static byte[] Archive(params string[] nameAndCode)
        {
            var blob = new MemoryStream();
            for (int i = 0; i < nameAndCode.Length; i += 2)
            {
                byte[] name = Encoding.UTF8.GetBytes(nameAndCode[i]);
                byte[] code = Encoding.UTF8.GetBytes(nameAndCode[i + 1]);
                blob.Write(name, 0, name.Length);
                blob.WriteByte(0);
                blob.Write(BitConverter.GetBytes((uint)code.Length), 0, 4);
                blob.Write(code, 0, code.Length);
            }
            return blob.ToArray();
        }

        [Fact]
        public void LuaArchive_RunsMainThatRequiresAnotherEntry()
        {
            var archive = new LuaArchive("");
            // main requires game.helper with a dot and then game/helper with a slash; again is
            // true only if both names resolve to the same loaded module.
            Assert.True(archive.LoadFromData(Archive(
                "main", "local helper = require('game.helper') return { value = helper.twice(21), again = require('game/helper') == helper }",
                "game/helper", "return { twice = function(n) return n * 2 end }",
                "late", "return { x = 'still here' }")));

            // RunMainEntry returns the value main returns, here its table.
            var main = (LuaTable)archive.RunMainEntry(_State);
            Assert.Equal(42.0, main["value"]);
            Assert.Equal(true, main["again"]);

            // RunFile leaves exactly one result above the error handler.
            IntPtr l = _State.L;
            LuaDLL.lua_pushcfunction(l, LuaState.errorReport);
            int errfunc = LuaDLL.lua_gettop(l);
            Assert.Equal(0, archive.RunFile(l, "late", 0, errfunc, true));
            Assert.Equal(errfunc + 1, LuaDLL.lua_gettop(l));
            // Setting the top to errfunc - 1 removes both the result and the error handler.
            LuaDLL.lua_settop(l, errfunc - 1);

            // The entries outlive the archive.
            archive.Destroy();
            // late was never required by main, yet it still resolves after Destroy.
            Assert.Equal("still here", _State.doString("return require('late').x"));

            var broken = new LuaArchive("");
            broken.LoadFromData(Archive("main", "error('boom')"));
            // An error in main makes RunMainEntry return null instead of throwing.
            Assert.Null(broken.RunMainEntry(_State));
            broken.Destroy();
        }

        [Fact]
        public void MetaTable_AnswersKeysFromItsJson()
        {
            byte[] json = Encoding.UTF8.GetBytes("{\"chara\":{\"1\":{\"name\":\"Alra\",\"hp\":120}},\"version\":3,\"tags\":[\"a\",\"b\"]}");
            var meta = new MetaTable();
            Assert.True(meta.LoadFromData(json, (uint)json.Length));
            // GetLuaValue is registered as a global C function so Lua can call it directly.
            LuaDLL.lua_pushcfunction(_State.L, meta.GetLuaValue);
            LuaDLL.lua_setglobal(_State.L, "meta_get");

            // nil is passed first, and each further key gives one result, so meta_get(nil,
            // 'chara', 'version') returns two values.
            var results = (object[])_State.doString(@"
                local chara, version = meta_get(nil, 'chara', 'version')
                local tags = meta_get(nil, 'tags')
                return chara['1'].name, chara['1'].hp, version, #tags, tags[2], meta_get(nil, 'absent')");
            // hp 120, version 3 and the tags length 2 all come back as Lua numbers, hence doubles;
            // the absent key gives nil.
            Assert.Equal(new object[] { "Alra", 120.0, 3.0, 2.0, "b", null }, results);
            meta.Destroy();
        }

        [Fact]
        public void Json4Lua_RoundTripsNestedTablesAndArrays()
        {
            IntPtr l = _State.L;
            // The JSON mixes nested arrays, an escaped quote, an empty object and a null so each
            // case goes through the round trip.
            string json = "{\"list\":[1,2,[3,{\"deep\":\"x\\\"y\"}]],\"map\":{\"a\":true,\"b\":-1.25},\"empty\":{},\"gone\":null}";
            Json4Lua.Deserialize(l, json);
            // Deserialize pushes one value, which is read from the top and popped to keep the
            // stack balanced.
            var table = (LuaTable)LuaObject.toObject(l, -1);
            LuaDLL.lua_pop(l, 1);

            // The table is serialised and parsed again, and both tables must pass the same checks
            // below.
            string again = Json4Lua.Serialize(table);
            Json4Lua.Deserialize(l, again);
            var copy = (LuaTable)LuaObject.toObject(l, -1);
            LuaDLL.lua_pop(l, 1);

            foreach (LuaTable t in new[] { table, copy })
            {
                var list = (LuaTable)t["list"];
                // list holds three elements: 1, 2 and the nested array [3, {...}].
                Assert.Equal(3, list.length());
                Assert.Equal(2.0, list[2]);
                Assert.Equal("x\"y", ((LuaTable)((LuaTable)list[3])[2])["deep"]);
                Assert.Equal(-1.25, ((LuaTable)t["map"])["b"]);
                Assert.Equal(true, ((LuaTable)t["map"])["a"]);
                Assert.Null(t["gone"]);
            }
            Assert.StartsWith("[1,2,[3,{", Json4Lua.Serialize((LuaTable)copy["list"]));
            // A null table serialises to an empty string.
            Assert.Equal(string.Empty, Json4Lua.Serialize((LuaTable)null));

            // Lua's own calls: Serialize takes the value at index 1, Deserialize pushes one value.
            LuaDLL.lua_pushcfunction(l, Lua_Json4Lua.Serialize_s);
            LuaDLL.lua_setglobal(l, "encode");
            LuaDLL.lua_pushcfunction(l, Lua_Json4Lua.Deserialize_s);
            LuaDLL.lua_setglobal(l, "decode");
            // decode('not json') gives nil rather than raising an error, so the chunk still
            // returns all three values.
            var results = (object[])_State.doString("return encode({ 'a', 'b' }), decode('[10, 20]')[2], decode('not json')");
            Assert.Equal("[\"a\",\"b\"]", results[0]);
            Assert.Equal(20.0, results[1]);
            Assert.Null(results[2]);
        }
    }
}
