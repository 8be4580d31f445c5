// Stand-in for UnityEngine (PlayerPrefs): key/value store in Application.persistentDataPath/PlayerPrefs.txt,
// read lazily, written by Save (and by Application.Quit). One line per key: kind (i/f/s), tab, escaped key, tab, escaped value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// All values live in one lock-guarded dictionary that is loaded on first access, skipping
    /// lines it cannot parse. Get, Set, HasKey and DeleteKey change only memory. Save rewrites the
    /// whole file through a .tmp file and then moves it into place.
    /// </summary>
    public sealed class PlayerPrefs
    {
        static readonly object s_Lock = new object();
        static Dictionary<string, object> s_Values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        // Forgets the loaded values (EngineHost.Configure: the folder may have changed).
        internal static void Unload()
        {
            lock (s_Lock) s_Values = null;
        }

        static Dictionary<string, object> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, object>();
                string path = FilePath;
                if (!File.Exists(path)) return s_Values;
                foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                {
                    string[] p = line.Split('\t');
                    if (p.Length != 3) continue;
                    string key = Unescape(p[1]), v = Unescape(p[2]);
                    switch (p[0])
                    {
                        case "i": int i; if (int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out i)) s_Values[key] = i; break;
                        case "f": float f; if (float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out f)) s_Values[key] = f; break;
                        case "s": s_Values[key] = v; break;
                    }
                }
                return s_Values;
            }
        }

        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }

        static string Unescape(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length);
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n);
                }
                else sb.Append(c);
            }
            return sb.ToString();
        }

        static void Set(string key, object value)
        {
            if (key == null) throw new ArgumentNullException("key");
            lock (s_Lock) Values[key] = value;
        }

        static T Get<T>(string key, T defaultValue)
        {
            if (key == null) return defaultValue;
            lock (s_Lock)
            {
                object v;
                return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
            }
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key, int defaultValue) { return Get(key, defaultValue); }
        public static string GetString(string key) { return Get(key, ""); }
        public static string GetString(string key, string defaultValue) { return Get(key, defaultValue); }

        public static bool HasKey(string key)
        {
            if (key == null) return false;
            lock (s_Lock) return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            if (key == null) return;
            lock (s_Lock) Values.Remove(key);
        }

        public static void Save()
        {
            lock (s_Lock)
            {
                if (s_Values == null) return;
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, object> kv in s_Values)
                {
                    string kind, v;
                    if (kv.Value is int) { kind = "i"; v = ((int)kv.Value).ToString(CultureInfo.InvariantCulture); }
                    else if (kv.Value is float) { kind = "f"; v = ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture); }
                    else { kind = "s"; v = (string)kv.Value; }
                    sb.Append(kind).Append('\t').Append(Escape(kv.Key)).Append('\t').Append(Escape(v)).Append('\n');
                }
                string path = FilePath;
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                string tmp = path + ".tmp";
                File.WriteAllText(tmp, sb.ToString(), new UTF8Encoding(false));
                if (File.Exists(path)) File.Delete(path);
                File.Move(tmp, path);
            }
        }
    }
}
