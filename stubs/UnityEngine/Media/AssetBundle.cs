// Stand-in for UnityEngine.AssetBundle: a bundle is a zip of Assets/LiveData/<bundle>/<name>.<ext> entries (FORMATS.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    /// <summary>
    /// Entries load on first request and stay the same objects until Unload. An asset is found by its
    /// full path (case-insensitive) or by its name (file name without extension); the first entry is the
    /// main asset. Bytes that are not a zip give no bundle.
    /// </summary>
    public class AssetBundle : Object, IAssetSource
    {
        private sealed class Entry
        {
            public string Path;
            public string Name;
            public string Ext;
            public byte[] Data;
            public Object Asset;
            public Sprite Sprite;
            public bool Loading;
        }

        private readonly List<Entry> _Entries = new List<Entry>();
        private bool _Unloaded;

        private AssetBundle()
        {
        }

        public static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            return LoadFromMemory(binary);
        }

        public static AssetBundle LoadFromMemory(byte[] binary)
        {
            return LoadFromMemory(binary, 0u);
        }

        /// <summary>
        /// The crc argument is never checked here, whereas Unity compares a nonzero crc with the
        /// bundle contents and fails the load when they differ.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary, uint crc)
        {
            if (binary == null || binary.Length < 22 || binary[0] != 'P' || binary[1] != 'K')
            {
                return null;
            }
            var bundle = new AssetBundle();
            try
            {
                using (var zip = new ZipArchive(new MemoryStream(binary, false), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry e in zip.Entries)
                    {
                        string path = e.FullName.Replace('\\', '/');
                        if (path.EndsWith("/", StringComparison.Ordinal) || AssetFiles.TypeOf(System.IO.Path.GetExtension(path)) == null)
                        {
                            continue;
                        }
                        var data = new MemoryStream();
                        using (Stream s = e.Open())
                        {
                            s.CopyTo(data);
                        }
                        string file = path.Substring(path.LastIndexOf('/') + 1);
                        bundle._Entries.Add(new Entry
                        {
                            Path = path,
                            Name = System.IO.Path.GetFileNameWithoutExtension(file),
                            Ext = System.IO.Path.GetExtension(file).ToLowerInvariant(),
                            Data = data.ToArray(),
                        });
                    }
                }
            }
            catch (InvalidDataException)
            {
                return null;
            }
            catch (IOException)
            {
                return null;
            }
            bundle.name = BundleName(bundle._Entries);
            return bundle;
        }

        // "Assets/LiveData/<bundle>/..." names the bundle.
        private static string BundleName(List<Entry> entries)
        {
            foreach (Entry e in entries)
            {
                string[] parts = e.Path.Split('/');
                if (parts.Length >= 4 && string.Equals(parts[0], "Assets", StringComparison.OrdinalIgnoreCase))
                {
                    return parts[2];
                }
            }
            return "";
        }

        public Object mainAsset
        {
            get { return _Unloaded || _Entries.Count == 0 ? null : AssetOf(_Entries[0]); }
        }

        private Object AssetOf(Entry e)
        {
            if (e.Asset != null)
            {
                return e.Asset;
            }
            if (e.Loading)
            {
                return null;
            }
            e.Loading = true;
            try
            {
                e.Asset = AssetFiles.Create(e.Name, e.Ext, e.Data, this);
            }
            catch (Exception ex)
            {
                Debug.LogError("AssetBundle " + name + ": cannot load " + e.Path + ": " + ex.Message);
            }
            finally
            {
                e.Loading = false;
            }
            return e.Asset;
        }

        private Object AssetOf(Entry e, Type type)
        {
            Object asset = AssetOf(e);
            if (asset == null || type == null || type.IsInstanceOfType(asset))
            {
                return asset;
            }
            if (type == typeof(Sprite) && asset is Texture2D)
            {
                if (e.Sprite == null)
                {
                    e.Sprite = (Sprite)Resources.Fit(asset, type);
                }
                return e.Sprite;
            }
            return Resources.Fit(asset, type);
        }

        private static bool Matches(Entry e, string name)
        {
            return string.Equals(e.Path, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(e.Name + e.Ext, name, StringComparison.OrdinalIgnoreCase);
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public Object LoadAsset(string name, Type type)
        {
            if (name == null)
            {
                throw new NullReferenceException("The input asset name cannot be null.");
            }
            if (_Unloaded)
            {
                Debug.LogError("AssetBundle " + this.name + " has been unloaded");
                return null;
            }
            foreach (Entry e in _Entries)
            {
                // A null type is treated as Object here, whereas Unity throws a
                // NullReferenceException when LoadAsset is given a null type.
                if (Matches(e, name) && AssetFiles.Fits(e.Ext, type ?? typeof(Object)))
                {
                    Object asset = AssetOf(e, type);
                    if (asset != null)
                    {
                        return asset;
                    }
                }
            }
            return null;
        }

        public Object[] LoadAllAssets()
        {
            return LoadAllAssets(typeof(Object));
        }

        public Object[] LoadAllAssets(Type type)
        {
            var result = new List<Object>();
            if (_Unloaded)
            {
                return result.ToArray();
            }
            foreach (Entry e in _Entries)
            {
                if (!AssetFiles.Fits(e.Ext, type ?? typeof(Object)))
                {
                    continue;
                }
                Object asset = AssetOf(e, type);
                if (asset != null && (type == null || type.IsInstanceOfType(asset)))
                {
                    result.Add(asset);
                }
            }
            return result.ToArray();
        }

        /// <summary>Frees the bundle; with true the objects it loaded are destroyed too (they then equal null).</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (_Unloaded)
            {
                return;
            }
            _Unloaded = true;
            if (unloadAllLoadedObjects)
            {
                foreach (Entry e in _Entries)
                {
                    if (e.Sprite != null)
                    {
                        DestroyImmediate(e.Sprite, true);
                    }
                    if (e.Asset != null)
                    {
                        DestroyImmediate(e.Asset, true);
                    }
                }
            }
            _Entries.Clear();
            DestroyImmediate(this, true);
        }

        internal override void OnAssetDestroyed()
        {
            _Unloaded = true;
            _Entries.Clear();
        }

        Object IAssetSource.LoadFromSource(string name, Type type)
        {
            return LoadAsset(name, type);
        }
    }
}
