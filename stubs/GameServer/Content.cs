// Stand-in for the game's servers: what the resource server holds, built from the data folder (bundles, Lua archive, asset indexes, appInfo).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;

namespace GameServer
{
    public class Bundle
    {
        public string Name;
        public byte[] Bytes;
        public string Md5;
        public uint Crc;

        public Bundle(string name, byte[] bytes)
        {
            Name = name;
            Bytes = bytes;
            using (MD5 md5 = MD5.Create())
            {
                Md5 = BitConverter.ToString(md5.ComputeHash(bytes)).Replace("-", string.Empty).ToLowerInvariant();
            }
            Crc = Crc32.Compute(bytes);
        }

        /// <summary>
        /// One line of an asset index: name:ver:crc:len.
        /// </summary>
        public string IndexLine
        {
            get { return Name + ":" + Md5 + ":" + Crc + ":" + Bytes.Length; }
        }
    }

    /// <summary>
    /// One snapshot of the data folder:
    /// - every folder that holds files directly is a bundle named by its path ("archive/meta"),
    ///   packed with the files below it as Assets/LiveData/&lt;bundle&gt;/&lt;file&gt;, in name order
    ///   (the first is the main asset);
    /// - the .lua files of the folder "lua" make the Lua archive blob, the TextAsset of
    ///   "archive/lua" (module names: path without .lua, '/' as '.', "main" first);
    /// - the asset indexes list the bundles: config/asset_info_android_ui the UI bundles (the
    ///   prefixes the client counts as UI), config/asset_info_android_high/normal/low the others;
    /// - appInfo is appInfo.json with {port}/{base} filled in and the index and meta md5/crc/len
    ///   added from the bundles above.
    /// </summary>
    public class Content
    {
        public const string UIIndexName = "config/asset_info_android_ui";
        public static readonly string[] Qualities = { "high", "normal", "low" };

        /// <summary>
        /// The prefixes AssetCache.IsUIBundle counts as UI bundles.
        /// </summary>
        private static readonly string[] _UIPrefixes =
        {
            "acommon/", "archive/", "languages/", "ui/", "uiss/", "uiss2", "config/", "mini_game/", "replace/",
            "school/", "superpowered/", "uitex/", "chat/", "uiasset/", "test/", "room/", "decorationsuitcoord/",
        };

        private static readonly DateTime _EntryTime = new DateTime(2000, 1, 1, 0, 0, 0);

        public readonly Dictionary<string, Bundle> Bundles = new Dictionary<string, Bundle>();
        public readonly string AppInfoJson;

        public Content(string dataDir, int port)
        {
            string root = Path.GetFullPath(dataDir);
            string luaDir = Path.Combine(root, "lua");
            foreach (string dir in Directory.GetDirectories(root, "*", SearchOption.AllDirectories).OrderBy(d => d, StringComparer.Ordinal))
            {
                string name = Relative(root, dir).ToLowerInvariant();
                if (IsUnder(dir, luaDir) || Bundles.Keys.Any(b => name.StartsWith(b + "/")) || !VisibleFiles(dir, SearchOption.TopDirectoryOnly).Any())
                {
                    continue;
                }
                var entries = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
                foreach (string file in VisibleFiles(dir, SearchOption.AllDirectories))
                {
                    entries[Relative(dir, file)] = File.ReadAllBytes(file);
                }
                Add(name, entries);
            }
            if (Directory.Exists(luaDir))
            {
                var entries = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
                entries["lua.bytes"] = LuaArchive(luaDir);
                Add("archive/lua", entries);
            }

            // Quality indexes first: the UI index lists them.
            var others = Bundles.Values.Where(b => !IsUI(b.Name)).ToList();
            foreach (string quality in Qualities)
            {
                AddIndex("config/asset_info_android_" + quality, others);
            }
            AddIndex(UIIndexName, Bundles.Values.Where(b => IsUI(b.Name)).ToList());

            AppInfoJson = BuildAppInfo(File.ReadAllText(Path.Combine(root, "appInfo.json")), port);
        }

        private string BuildAppInfo(string text, int port)
        {
            text = text.Replace("{port}", port.ToString()).Replace("{base}", "http://127.0.0.1:" + port + "/");
            JObject info = JObject.Parse(text);
            Bundle ui = Bundles[UIIndexName];
            info["ui_asset_md5"] = ui.Md5;
            info["ui_asset_crc"] = ui.Crc.ToString();
            foreach (string quality in Qualities)
            {
                Bundle index = Bundles["config/asset_info_android_" + quality];
                info[quality + "_md5"] = index.Md5;
                info[quality + "_crc"] = index.Crc.ToString();
            }
            Bundle meta;
            if (Bundles.TryGetValue("archive/meta", out meta))
            {
                info["meta_md5"] = meta.Md5;
                info["meta_crc"] = meta.Crc.ToString();
                info["meta_len"] = meta.Bytes.Length.ToString();
            }
            return info.ToString(Newtonsoft.Json.Formatting.Indented);
        }

        private void AddIndex(string name, List<Bundle> listed)
        {
            var text = new StringBuilder("# asset_info\n");
            foreach (Bundle bundle in listed.OrderBy(b => b.Name, StringComparer.Ordinal))
            {
                if (bundle.Name != name)
                {
                    text.Append(bundle.IndexLine).Append('\n');
                }
            }
            var entries = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
            entries[name.Substring(name.LastIndexOf('/') + 1) + ".txt"] = Encoding.UTF8.GetBytes(text.ToString());
            Add(name, entries);
        }

        private void Add(string name, SortedDictionary<string, byte[]> entries)
        {
            using (var output = new MemoryStream())
            {
                using (var zip = new ZipArchive(output, ZipArchiveMode.Create, true))
                {
                    foreach (KeyValuePair<string, byte[]> pair in entries)
                    {
                        ZipArchiveEntry entry = zip.CreateEntry("Assets/LiveData/" + name + "/" + pair.Key, CompressionLevel.Optimal);
                        entry.LastWriteTime = _EntryTime;
                        using (Stream stream = entry.Open())
                        {
                            stream.Write(pair.Value, 0, pair.Value.Length);
                        }
                    }
                }
                Bundles[name] = new Bundle(name, output.ToArray());
            }
        }

        /// <summary>
        /// Repeated [module name UTF-8, '\0', uint32 little-endian length, chunk], "main" first.
        /// </summary>
        public static byte[] LuaArchive(string luaDir)
        {
            var modules = new SortedDictionary<string, byte[]>(StringComparer.Ordinal);
            foreach (string file in Directory.GetFiles(luaDir, "*.lua", SearchOption.AllDirectories))
            {
                string rel = Relative(luaDir, file);
                modules[rel.Substring(0, rel.Length - 4).Replace('/', '.')] = File.ReadAllBytes(file);
            }
            using (var output = new MemoryStream())
            using (var writer = new BinaryWriter(output))
            {
                foreach (KeyValuePair<string, byte[]> module in modules.OrderBy(m => m.Key == "main" ? 0 : 1))
                {
                    writer.Write(Encoding.UTF8.GetBytes(module.Key));
                    writer.Write((byte)0);
                    writer.Write((uint)module.Value.Length);
                    writer.Write(module.Value);
                }
                writer.Flush();
                return output.ToArray();
            }
        }

        public static bool IsUI(string name)
        {
            return _UIPrefixes.Any(p => name.StartsWith(p));
        }

        private static IEnumerable<string> VisibleFiles(string dir, SearchOption option)
        {
            return Directory.GetFiles(dir, "*", option).Where(f => !Path.GetFileName(f).StartsWith("."));
        }

        private static string Relative(string root, string path)
        {
            return path.Substring(root.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
        }

        private static bool IsUnder(string path, string dir)
        {
            return path == dir || path.StartsWith(dir + Path.DirectorySeparatorChar);
        }
    }

    /// <summary>
    /// CRC-32 as zlib's crc32() computes it (reflected polynomial 0xEDB88320).
    /// </summary>
    public static class Crc32
    {
        private static readonly uint[] _Table = MakeTable();

        private static uint[] MakeTable()
        {
            var table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++)
                {
                    c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                }
                table[n] = c;
            }
            return table;
        }

        public static uint Compute(byte[] data)
        {
            uint crc = 0xFFFFFFFFu;
            foreach (byte value in data)
            {
                crc = _Table[(crc ^ value) & 0xFF] ^ (crc >> 8);
            }
            return crc ^ 0xFFFFFFFFu;
        }
    }
}
