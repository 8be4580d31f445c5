// Stand-in for Unity's asset import: turns a file (bundle entry or Resources file) into its asset object by extension.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine.Audio;

namespace UnityEngine
{
    /// <summary>Where the assets a prefab, material or .asset file names come from (its bundle, or Resources).</summary>
    internal interface IAssetSource
    {
        /// <summary>The asset named name (asset name or full path) assignable to type, or null.</summary>
        Object LoadFromSource(string name, Type type);
    }

    internal static class AssetFiles
    {
        /// <summary>Extensions known to the stand-in, in the order Resources tries them.</summary>
        public static readonly string[] Extensions =
        {
            ".prefab", ".txt", ".bytes", ".json", ".lua", ".xml", ".csv", ".png", ".jpg", ".jpeg", ".ttf", ".otf",
            ".mixer", ".ogg", ".wav", ".mp3", ".mat", ".shader", ".asset",
        };

        /// <summary>The asset type a file of this extension loads as, or null when it is not an asset.</summary>
        public static Type TypeOf(string ext)
        {
            switch ((ext ?? "").ToLowerInvariant())
            {
                case ".txt":
                case ".bytes":
                case ".json":
                case ".lua":
                case ".xml":
                case ".csv":
                    return typeof(TextAsset);
                case ".png":
                case ".jpg":
                case ".jpeg":
                    return typeof(Texture2D);
                case ".ogg":
                case ".wav":
                case ".mp3":
                    return typeof(AudioClip);
                case ".ttf":
                case ".otf":
                    return typeof(Font);
                case ".prefab":
                    return typeof(GameObject);
                case ".mat":
                    return typeof(Material);
                case ".shader":
                    return typeof(Shader);
                case ".mixer":
                    return typeof(AudioMixer);
                case ".asset":
                    return typeof(ScriptableObject);
                default:
                    return null;
            }
        }

        /// <summary>True when an asset of the extension can be handed out as requested.</summary>
        public static bool Fits(string ext, Type requested)
        {
            Type t = TypeOf(ext);
            if (t == null)
            {
                return false;
            }
            if (requested == null || requested.IsAssignableFrom(t) || t.IsAssignableFrom(requested))
            {
                return true;
            }
            // A component type asks for the prefab's root component; a sprite comes from a texture.
            return (t == typeof(GameObject) && typeof(Component).IsAssignableFrom(requested))
                || (t == typeof(Texture2D) && requested == typeof(Sprite));
        }

        public static Object Create(string assetName, string ext, byte[] data, IAssetSource source)
        {
            Type t = TypeOf(ext);
            if (t == typeof(TextAsset))
            {
                return Named(new TextAsset(data), assetName);
            }
            if (t == typeof(Texture2D))
            {
                var tex = new Texture2D(2, 2);
                tex.LoadImage(data);
                return Named(tex, assetName);
            }
            if (t == typeof(AudioClip))
            {
                return AudioClip.FromFileBytes(assetName, data);
            }
            if (t == typeof(Font))
            {
                // The file's bytes are ignored, so the font is built from its name alone, whereas
                // Unity imports the font data from the file.
                return new Font(assetName);
            }
            if (t == typeof(GameObject))
            {
                return PrefabReader.Read(assetName, Utf8(data), source);
            }
            if (t == typeof(Material))
            {
                return ReadMaterial(assetName, Utf8(data), source);
            }
            if (t == typeof(Shader))
            {
                return Shader.FromSource(assetName, Utf8(data));
            }
            if (t == typeof(AudioMixer))
            {
                string text = Utf8(data);
                return AudioMixer.FromJson(assetName, string.IsNullOrEmpty(text.Trim()) ? "{}" : text);
            }
            if (t == typeof(ScriptableObject))
            {
                return PrefabReader.ReadScriptableObject(assetName, Utf8(data), source);
            }
            return null;
        }

        private static Object Named(Object o, string assetName)
        {
            o.name = assetName;
            return o;
        }

        internal static string Utf8(byte[] data)
        {
            if (data == null)
            {
                return "";
            }
            int skip = data.Length >= 3 && data[0] == 0xEF && data[1] == 0xBB && data[2] == 0xBF ? 3 : 0;
            return Encoding.UTF8.GetString(data, skip, data.Length - skip);
        }

        /// <summary>
        /// .mat: {"shader": "Unlit/Transparent", "mainTexture": "name", "color": [r,g,b,a], "renderQueue": n,
        /// "properties": {"_Name": number | [x,y,z,w] | "texture name"}}; every key optional, empty text allowed.
        /// </summary>
        private static Material ReadMaterial(string assetName, string text, IAssetSource source)
        {
            var json = (string.IsNullOrEmpty(text.Trim()) ? null : JsonText.Parse(text)) as Dictionary<string, object>;
            json = json ?? new Dictionary<string, object>();
            object v;
            Shader shader = json.TryGetValue("shader", out v) && v is string ? Shader.Find((string)v) : null;
            var mat = new Material(shader ?? Shader.Find("Standard"));
            mat.name = assetName;
            if (json.TryGetValue("mainTexture", out v) && v is string && source != null)
            {
                mat.mainTexture = source.LoadFromSource((string)v, typeof(Texture)) as Texture;
            }
            if (json.TryGetValue("color", out v) && v is List<object>)
            {
                mat.color = (Color)ToVector4((List<object>)v, 1f);
            }
            if (json.TryGetValue("renderQueue", out v) && v is double)
            {
                mat.renderQueue = (int)(double)v;
            }
            if (json.TryGetValue("properties", out v) && v is Dictionary<string, object>)
            {
                foreach (KeyValuePair<string, object> p in (Dictionary<string, object>)v)
                {
                    if (p.Value is double)
                    {
                        mat.SetFloat(p.Key, (float)(double)p.Value);
                    }
                    else if (p.Value is List<object>)
                    {
                        mat.SetVector(p.Key, ToVector4((List<object>)p.Value, 0f));
                    }
                    else if (p.Value is string && source != null)
                    {
                        mat.SetTexture(p.Key, source.LoadFromSource((string)p.Value, typeof(Texture)) as Texture);
                    }
                }
            }
            return mat;
        }

        internal static Vector4 ToVector4(List<object> list, float w)
        {
            var r = new Vector4(0f, 0f, 0f, w);
            for (int i = 0; i < list.Count && i < 4; i++)
            {
                r[i] = Convert.ToSingle(list[i], CultureInfo.InvariantCulture);
            }
            return r;
        }
    }

    /// <summary>Completes at once; the frame loop waits on isDone.</summary>
    public class AsyncOperation : YieldInstruction
    {
        private bool _IsDone = true;

        public bool isDone
        {
            get { return _IsDone; }
            internal set { _IsDone = value; }
        }

        public float progress
        {
            // Progress here is only ever 0 or 1, whereas Unity reports fractional progress while
            // an operation runs.
            get { return _IsDone ? 1f : 0f; }
        }
    }

    /// <summary>
    /// Resources.Load reads the folder EngineHost.Configure named: "UI/BasicTipWindow" finds
    /// UI/BasicTipWindow.prefab (or .txt, .bytes, .json, .png, .ttf, .mixer, ... see AssetFiles). Each file
    /// loads once; later calls give the same object until UnloadAsset.
    /// </summary>
    public static class Resources
    {
        private static readonly Dictionary<string, Object> _Cache = new Dictionary<string, Object>(StringComparer.Ordinal);
        private static readonly HashSet<string> _Loading = new HashSet<string>();
        private static readonly ResourcesSource _Source = new ResourcesSource();

        static Resources()
        {
            EngineHost.OnReset += ResetAll;
        }

        private sealed class ResourcesSource : IAssetSource
        {
            public Object LoadFromSource(string name, Type type)
            {
                return Load(name, type);
            }
        }

        private static string Root
        {
            get { return EngineHost.ResourcesPath; }
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path) || string.IsNullOrEmpty(Root))
            {
                return null;
            }
            Type type = systemTypeInstance ?? typeof(Object);
            foreach (string file in Candidates(path))
            {
                if (!AssetFiles.Fits(Path.GetExtension(file), type))
                {
                    continue;
                }
                Object asset = LoadFile(file);
                Object fitted = Fit(asset, type);
                if (fitted != null)
                {
                    return fitted;
                }
            }
            return null;
        }

        /// <summary>The loaded object as the requested type: a prefab's component, a texture's sprite.</summary>
        internal static Object Fit(Object asset, Type type)
        {
            if (asset == null)
            {
                return null;
            }
            if (type.IsInstanceOfType(asset))
            {
                return asset;
            }
            var go = asset as GameObject;
            if (go != null && typeof(Component).IsAssignableFrom(type))
            {
                return go.GetComponent(type);
            }
            var tex = asset as Texture2D;
            if (tex != null && type == typeof(Sprite))
            {
                // A new sprite is made on each Resources.Load of a texture as Sprite, so repeated
                // loads return different objects, whereas Unity returns the one imported sprite
                // each time.
                Sprite s = Sprite.Create(tex, new Rect(0f, 0f, tex.width, tex.height), new Vector2(0.5f, 0.5f));
                s.name = tex.name;
                return s;
            }
            return null;
        }

        private static IEnumerable<string> Candidates(string path)
        {
            string rel = path.Replace('\\', '/').Trim('/');
            string dir = Path.GetDirectoryName(Path.Combine(Root, rel));
            string baseName = Path.GetFileName(rel);
            if (!Directory.Exists(dir))
            {
                dir = FindDirIgnoreCase(Root, Path.GetDirectoryName(rel));
                if (dir == null)
                {
                    yield break;
                }
            }
            var found = new List<string>();
            foreach (string file in Directory.GetFiles(dir))
            {
                if (string.Equals(Path.GetFileNameWithoutExtension(file), baseName, StringComparison.OrdinalIgnoreCase) && AssetFiles.TypeOf(Path.GetExtension(file)) != null)
                {
                    found.Add(file);
                }
            }
            found.Sort((a, b) => Rank(a).CompareTo(Rank(b)));
            foreach (string f in found)
            {
                yield return f;
            }
        }

        private static int Rank(string file)
        {
            int i = Array.IndexOf(AssetFiles.Extensions, Path.GetExtension(file).ToLowerInvariant());
            return i < 0 ? 99 : i;
        }

        private static string FindDirIgnoreCase(string root, string rel)
        {
            string dir = root;
            if (string.IsNullOrEmpty(rel))
            {
                return Directory.Exists(root) ? root : null;
            }
            foreach (string part in rel.Replace('\\', '/').Split('/'))
            {
                if (!Directory.Exists(dir))
                {
                    return null;
                }
                string next = null;
                foreach (string d in Directory.GetDirectories(dir))
                {
                    if (string.Equals(Path.GetFileName(d), part, StringComparison.OrdinalIgnoreCase))
                    {
                        next = d;
                        break;
                    }
                }
                if (next == null)
                {
                    return null;
                }
                dir = next;
            }
            return dir;
        }

        private static Object LoadFile(string file)
        {
            Object cached;
            if (_Cache.TryGetValue(file, out cached))
            {
                if (cached != null)
                {
                    return cached;
                }
                _Cache.Remove(file);
            }
            // A prefab naming itself (directly or through others) gets null instead of recursing.
            if (!_Loading.Add(file))
            {
                return null;
            }
            Object asset = null;
            try
            {
                asset = AssetFiles.Create(Path.GetFileNameWithoutExtension(file), Path.GetExtension(file), File.ReadAllBytes(file), _Source);
            }
            catch (Exception e)
            {
                Debug.LogError("Resources: cannot load " + file + ": " + e.Message);
            }
            finally
            {
                _Loading.Remove(file);
            }
            if (asset != null)
            {
                _Cache[file] = asset;
            }
            return asset;
        }

        /// <summary>Forgets the asset (a later Load reads the file again); scene objects are refused.</summary>
        public static void UnloadAsset(Object assetToUnload)
        {
            if (assetToUnload is GameObject || assetToUnload is Component)
            {
                Debug.LogError("UnloadAsset may only be used on individual assets and can not be used on GameObject's / Components or AssetBundles");
                return;
            }
            string key = null;
            foreach (KeyValuePair<string, Object> pair in _Cache)
            {
                if (ReferenceEquals(pair.Value, assetToUnload))
                {
                    key = pair.Key;
                }
            }
            if (key != null)
            {
                _Cache.Remove(key);
            }
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Only cache entries whose object is already destroyed are dropped, whereas Unity also
            // unloads loaded assets that nothing references any more.
            var dead = new List<string>();
            foreach (KeyValuePair<string, Object> pair in _Cache)
            {
                if (pair.Value == null)
                {
                    dead.Add(pair.Key);
                }
            }
            foreach (string k in dead)
            {
                _Cache.Remove(k);
            }
            return new AsyncOperation();
        }

        private static void ResetAll()
        {
            _Cache.Clear();
        }
    }
}
