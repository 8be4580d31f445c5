/*
 * Keeps per-quality asset information tables that record each asset path's version, CRC, size and
 * storage location, and sends every path either to one shared UI table or to the table for the
 * current quality, based on its lowercase prefix. The tables live in the native slua library.
 * InitAssetInfoTable creates the quality folders, starts the native cache and wraps its UI table
 * and current-quality table. It then loads the UI index bundle and, once that completes, the
 * quality index bundle, each from StreamingAssets, from what is already stored, or by download
 * with a retry dialog. Tables for other qualities can be loaded and destroyed later, and a
 * per-user cache folder stores JSON text for Lua. Lookups use _UITable and _AssetTable directly,
 * so they expect InitAssetInfoTable to have run first.
 */
using UnityEngine;
using System.Text;
using System.IO;
using SLua;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System;
using LuaInterface;
using System.Security.Cryptography;

/// <summary>
/// CustomLuaClass makes SLua generate Lua bindings for this class; members tagged DoNotToLua stay
/// callable from C# only.
/// </summary>
[CustomLuaClass]
public class AssetCache
{
    /// <summary>
    /// Raised while an index bundle downloads, with the asset name, task.Process and
    /// task.Processbytes.
    /// </summary>
    public delegate void	LoadAssetInfoCallback(string asssetName, float process, uint download);

    private const string	DLLName = "slua";

    // 静态数据簿
    static private AssetInfoTable	_UITable;
    /// <summary>
    /// Both are wrapped from native pointers in InitAssetInfoTable and also stored in
    /// _CachedAssetTable under AQ_UI and the quality current at that moment.
    /// </summary>
    static private AssetInfoTable	_AssetTable;

    /// <summary>
    /// Read only when a download task is built, so it must be set before the index download starts
    /// to receive progress.
    /// </summary>
    static LoadAssetInfoCallback	_loadAssetInfoCallback = null;

    /// <summary>
    /// Must run before any AssetCache_GetAssetInfoTable call; InitAssetInfoTable keeps that order.
    /// </summary>
    [DllImport(DLLName, CallingConvention = CallingConvention.Cdecl)]
    static extern bool AssetCache_InitAssetCache(string cacheDir, int quality, string appVer);

    /// <summary>
    /// The returned pointer is handed to AssetInfoTable._Create, which wraps it as a managed table.
    /// </summary>
    [DllImport(DLLName, CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr AssetCache_GetAssetInfoTable(int quality);

    [DllImport(DLLName, CallingConvention = CallingConvention.Cdecl)]
    static extern void AssetCache_Shutdown();

    /// <summary>
    /// The quality argument picks the native table: AQ_UI for UI paths, CurrentQuality for all
    /// other paths.
    /// </summary>
    [DllImport(DLLName, CallingConvention = CallingConvention.Cdecl)]
    static extern void AssetCache_SaveFile(string assetPathName, int quality, byte[] data, uint len);

    [DllImport(DLLName, CallingConvention = CallingConvention.Cdecl)]
    static extern bool AssetCache_IsFileValid(string assetPathName, int quality, byte[] data, uint len);

    [DllImport(DLLName, CallingConvention = CallingConvention.Cdecl)]
    static extern void AssetCache_SyncLocalFile(string assetPathName, int quality);

    /// <summary>
    /// 所有具有的目录前缀都是UI资源
    /// </summary>
    private static string[] _UIBundleDirList = new string[]
    {
        "acommon/",
        "archive/",
        "languages/",
        "ui/",
        "uiss/",
        "uiss2",
        "config/",
        "mini_game/",
        "replace/",
        "school/",
        "superpowered/",
        "uitex/",
        "chat/",
        "uiasset/",
        "test/",
        "room/",
        "decorationsuitcoord/",
    };

    /// <summary>
    /// Cached once at type initialisation because the prefix array is never reassigned. Prefixes
    /// match with StartsWith, so "uiss2", which has no slash, also matches names such as
    /// "uiss2x/a".
    /// </summary>
    private static int _UIBundleListLen = _UIBundleDirList.Length;

    #region 资产质量

    /// <summary>
    /// AQ_NONE means the saved setting has not been read yet; the CurrentQuality getter fills this
    /// in on first access.
    /// </summary>
    private static AssetQuality _CurrentQuality = AssetQuality.AQ_NONE;
    private static AssetQuality _LastSelectedQuality = AssetQuality.AQ_NONE;
    /// <summary>
    /// Set at the end of InitAssetInfoTable, even when its body threw, so that Shutdown calls the
    /// native shutdown exactly once.
    /// </summary>
    private static bool needShutdown = false;

    #endregion

    /// <summary>
    /// 缓存文件加密
    /// </summary>
    private static byte[] CacheFileCode = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
    /// <summary>
    /// Cache files are placed at persistDir + "/_cache/" + UserId + "/" + lowercase file name.
    /// </summary>
    private static readonly string CACHE_FILE_FOLDER = "/_cache/";

    /// <summary>
    /// 这个资源是否是UI资源类型
    /// </summary>
    /// <param name="assetName"></param>
    public static bool IsUIBundle(string assetName)
    {
        // Null or empty names count as non-UI, so callers send them to _AssetTable.
        if (string.IsNullOrEmpty(assetName))
            return false;

        for (int i = 0; i < _UIBundleListLen; ++i)
        {
            string uiBundlePrefix = _UIBundleDirList[i];
            // The name is lowercased and every prefix is lowercase, so the match ignores case:
            // "UI/Main" becomes "ui/main", which starts with "ui/".
            if (assetName.ToLower().StartsWith(uiBundlePrefix))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Lowercases the path. An "archive/" path gets "_64" appended when NativeUtils reports 64-bit
    /// Lua. For example, "Archive/Boot" becomes "archive/boot_64" on 64-bit and "archive/boot"
    /// otherwise. The EndsWith check keeps the suffix from being added twice. Null or empty input
    /// is returned as it is.
    /// </summary>
    public static string ResetAssetPath(string assetPath)
    {
        if (string.IsNullOrEmpty(assetPath))
        {
            return assetPath;
        }
        assetPath = assetPath.ToLower();

        if (assetPath.StartsWith("archive/") && !assetPath.EndsWith("_64"))
        {
            if (NativeUtils.IsUse64BitLua())
            {
                return assetPath + "_64";
            }
        }
        return assetPath;
    }

    #region 资产的用户设置

    /// <summary>
    /// Tables loaded so far, keyed by quality. Dictionary.Add throws on a key that is already
    /// present, so InitQualityTable checks ContainsKey before adding.
    /// </summary>
    private static Dictionary<AssetQuality, AssetInfoTable>	_CachedAssetTable = new Dictionary<AssetQuality, AssetInfoTable>();

    /// <summary>
    /// The first read loads "AssetQuality_Current" (default AQ_Normal). It then copies the
    /// previously stored "AssetQuality_LastSelected" into _LastSelectedQuality and overwrites that
    /// pref with the current value, so LastSelectedQuality holds the quality recorded in the
    /// previous run. The setter only writes the pref and leaves _CurrentQuality as it is, so a new
    /// value applies once the field is read again in a later run.
    /// </summary>
    public static AssetQuality CurrentQuality
    {
        get
        {
            if (_CurrentQuality == AssetQuality.AQ_NONE)
            {
                _CurrentQuality = GetCurrentSetQuality();
                _LastSelectedQuality = (AssetQuality)PlayerPrefs.GetInt("AssetQuality_LastSelected", (int)AssetQuality.AQ_Normal);
                PlayerPrefs.SetInt("AssetQuality_LastSelected", (int)_CurrentQuality);
                PlayerPrefs.Save();
            }
            return _CurrentQuality;
        }
        set
        {
            PlayerPrefs.SetInt("AssetQuality_Current", (int)value);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Reads the pref directly, so unlike CurrentQuality it reflects the setter at once.
    /// </summary>
    public static AssetQuality GetCurrentSetQuality()
    {
        return (AssetQuality)PlayerPrefs.GetInt("AssetQuality_Current", (int)AssetQuality.AQ_Normal);
    }

    /// <summary>
    /// Stays AQ_NONE until CurrentQuality has been read at least once.
    /// </summary>
    public static AssetQuality LastSelectedQuality
    {
        get
        {
            return _LastSelectedQuality;
        }
    }

    /// <summary>
    /// Returns null for a quality that has not been loaded or has been destroyed.
    /// </summary>
    [DoNotToLua]
    public static AssetInfoTable GetAssetInfoTable(AssetQuality quality)
    {
        AssetInfoTable table = null;
        _CachedAssetTable.TryGetValue(quality, out table);
        return table;
    }

    /// <summary>
    /// Lua entry point: passes the key and len of each entry whose loc equals location, going
    /// through UI entries first and then the quality table.
    /// </summary>
    public static void ForeachAssetInfo(AssetQuality quality, int location, LuaFunction func)
    {
        if (func == null)
            return;

        Foreach(quality, delegate(string key, AssetInfo info)
        {
            if (info.loc == location)
            {
                func.call(key, info.len);
            }
        });
    }

    /// <summary>
    /// Always walks _UITable first, then the table for the given quality if that table is loaded.
    /// </summary>
    [DoNotToLua]
    public static void Foreach(AssetQuality quality, Action<string, AssetInfo> func)
    {
        _UITable.Foreach(func);
        AssetInfoTable table = GetAssetInfoTable(quality);
        if (table != null)
            table.Foreach(func);
    }

    #endregion

    /// <summary>
    /// 关闭数据簿
    /// </summary>
    [DoNotToLua]
    public static void Shutdown()
    {
        // Makes repeated calls harmless: the native shutdown runs only after a successful call to
        // InitAssetInfoTable and only once.
        if (needShutdown == false)
            return;
        needShutdown = false;

        AssetCache_Shutdown();
    }

    /// <summary>
    /// Only UI paths are normalised by ResetAssetPath. Other paths go to _AssetTable exactly as
    /// passed, whereas SaveFile, SyncLocalFile and IsFileValid lowercase them.
    /// </summary>
    public static AssetInfo GetAssetInfo(string assetPathName)
    {
        if (IsUIBundle(assetPathName))
        {
            assetPathName = ResetAssetPath(assetPathName);
            return _UITable.GetAt(assetPathName);
        }

        return _AssetTable.GetAt(assetPathName);
    }

    public static string GetVersion(string assetPathName)
    {
        if (IsUIBundle(assetPathName))
        {
            assetPathName = ResetAssetPath(assetPathName);
            return _UITable.GetVersion(assetPathName);
        }

        return _AssetTable.GetVersion(assetPathName);
    }

    [DoNotToLua]
    public static void SetAssetInfo(string assetPathName, AssetInfo assetInfo)
    {
        if (IsUIBundle(assetPathName))
        {
            assetPathName = ResetAssetPath(assetPathName);
            _UITable.SetAt(assetPathName, assetInfo);
        }
        else
        {
            _AssetTable.SetAt(assetPathName, assetInfo);
        }
    }

    [DoNotToLua]
    public static void SyncLocalFile(string assetPathName)
    {
        // UI files are synced under AQ_UI and every other file under the current quality, matching
        // the table each one belongs to.
        if (IsUIBundle(assetPathName))
        {
            assetPathName = ResetAssetPath(assetPathName);
            AssetCache_SyncLocalFile(assetPathName, (int)AssetQuality.AQ_UI);
        }
        else
        {
            assetPathName = assetPathName.ToLower();
            AssetCache_SyncLocalFile(assetPathName, (int)CurrentQuality);
        }
    }

    [DoNotToLua]
    public static void SaveFile(string assetPathName, byte[] data, uint len)
    {
        // The native side receives the lowercase path and the AQ_UI or current-quality tag, so the
        // saved file lines up with the table entry looked up later.
        if (IsUIBundle(assetPathName))
        {
            assetPathName = ResetAssetPath(assetPathName);
            AssetCache_SaveFile(assetPathName, (int)AssetQuality.AQ_UI, data, len);
        }
        else
        {
            assetPathName = assetPathName.ToLower();
            AssetCache_SaveFile(assetPathName, (int)CurrentQuality, data, len);
        }
    }

	public static uint GetFileSize(string assetName)
	{
		if (IsUIBundle(assetName))
        {
			assetName = ResetAssetPath(assetName);
			return _UITable.GetFileSize(assetName);
		}

		return _AssetTable.GetFileSize(assetName);
	}

	/// <summary>
	/// Normalises the name before the prefix test. It returns 0 when the requested quality is not
	/// loaded, even for UI names.
	/// </summary>
	public static uint GetFileSize(string assetName, AssetQuality quality)
	{
		assetName = ResetAssetPath(assetName);
		AssetInfoTable table = GetAssetInfoTable(quality);
		if (table == null)
			return 0;
		if (IsUIBundle(assetName))
			return _UITable.GetFileSize(assetName);
		return table.GetFileSize(assetName);
	}

    /// <summary>
    /// Uses only the keys of the Lua table and adds sizes only for assets that
    /// AssetManager.NeedDownload reports. For example, keys "ui/a" (needed, 100 bytes) and "char/b"
    /// (present) give 100. Returns 0 if the quality table is not loaded.
    /// </summary>
    public static uint GetFileSizeByArray(LuaTable list, AssetQuality quality)
    {
        AssetInfoTable table = GetAssetInfoTable(quality);
        if (table == null)
        {
            return 0;
        }
        uint totalsize = 0;
        foreach (var pair in list)
        {
            string unit = (string)pair.key;
            if (AssetManager.NeedDownload(unit, quality))
            {
                if (IsUIBundle(unit))
                {
                    unit = AssetCache.ResetAssetPath(unit);
                    totalsize += _UITable.GetFileSize(unit);
                }
                else
                {
                    totalsize += table.GetFileSize(unit);
                }
            }
        }
        return totalsize;
    }

	/// <summary>
	/// A missing quality table makes every name report false, UI names included.
	/// </summary>
	public static bool Exists(string assetName, AssetQuality quality)
	{
		AssetInfoTable table = GetAssetInfoTable(quality);
		if (table == null)
			return false;

		if (IsUIBundle(assetName))
		{
			assetName = ResetAssetPath(assetName);
			return _UITable.Exists(assetName);
		}
		else
		{
			return table.Exists(assetName);
		}
	}

	public static bool Exists(string assetName)
	{
		return Exists(assetName, CurrentQuality);
	}

    [DoNotToLua]
    public static bool IsFileValid(string assetPathName, byte[] data, uint len)
    {
        // Validation uses the same routing and lowercasing as SaveFile, so a file is checked
        // against the entry it was saved under.
        if (IsUIBundle(assetPathName))
        {
            assetPathName = ResetAssetPath(assetPathName);
            return AssetCache_IsFileValid(assetPathName, (int)AssetQuality.AQ_UI, data, len);
        }
        else
        {
            assetPathName = assetPathName.ToLower();
            return AssetCache_IsFileValid(assetPathName, (int)CurrentQuality, data, len);
        }
    }

    public static void SetLoc(string assetName, AssetLocation loc)
    {
        if (IsUIBundle(assetName))
        {
            assetName = ResetAssetPath(assetName);
            _UITable.SetLoc(assetName, loc);
        }

        else
            _AssetTable.SetLoc(assetName, loc);
    }

    public static AssetLocation GetLoc(string assetName)
    {
        if (IsUIBundle(assetName))
        {
            assetName = ResetAssetPath(assetName);
            return _UITable.GetLoc(assetName);
        }

        return _AssetTable.GetLoc(assetName);
    }

    /// <summary>
    /// Applies one location to every entry in the UI table and the current-quality table; other
    /// cached qualities are left as they are.
    /// </summary>
    [DoNotToLua]
    public static void SetLocForAll(AssetLocation loc)
    {
        _UITable.SetLocForAll(loc);
        _AssetTable.SetLocForAll(loc);
    }

    /// <summary>
    /// Fixed name of the UI index bundle; it starts with "config/", so IsUIBundle classes it as UI.
    /// </summary>
    public static string UIAssetName
    {
        get
        {
            string assetName = string.Empty;
            assetName = "config/asset_info_android_ui";
            return assetName;
        }
    }

    public static string AssetAssetName
    {
        get
        {
            return GetAssetAssetNameByQuality(CurrentQuality);
        }
    }

    /// <summary>
    /// Maps AQ_High, AQ_Low and AQ_Normal to folder names; AQ_UI and every other value, AQ_NONE
    /// included, fall through to "ui".
    /// </summary>
    public static string GetQualityDir(AssetQuality quality)
    {
        switch (quality)
        {
            case AssetQuality.AQ_High:
                {
                    return "high";
                }
            case AssetQuality.AQ_Low:
                {
                    return "low";
                }
            case AssetQuality.AQ_Normal:
                {
                    return "normal";
                }
        }
        return "ui";
    }

    /// <summary>
    /// For example, AQ_Low gives "config/asset_info_android_low" and AQ_UI gives
    /// "config/asset_info_android_ui", the same name as UIAssetName.
    /// </summary>
    public static string GetAssetAssetNameByQuality(AssetQuality _quality)
    {
        string assetName = string.Empty;
        assetName = "config/asset_info_android";
        string quality = GetQualityDir(_quality);
        assetName = string.Format("{0}_{1}", assetName, quality);

        return assetName;
    }

    /// <summary>
    /// Order matters: the folders must exist and the native cache must be initialised before the
    /// tables are wrapped, and both must be in _CachedAssetTable before the loads run. If anything
    /// throws, the error is logged and onComplete is not called from here.
    /// </summary>
    [DoNotToLua]
    public static void InitAssetInfoTable(Action onComplete)
    {
        try
        {
            UserTracker.UserPerformance(42);
            // 创建资源质量目录
            string abPath = AssetManager.persistDir + "/" + GetQualityDir(CurrentQuality);
            if (!Directory.Exists(abPath))
            {
                Directory.CreateDirectory(abPath);
            }
            // 创建UI资源质量目录
            abPath = AssetManager.persistDir + "/" + GetQualityDir(AssetQuality.AQ_UI);
            if (!Directory.Exists(abPath))
            {
                Directory.CreateDirectory(abPath);
            }
            
            // Roots the native cache at persistDir and passes the current quality and the app
            // bundle version.
            AssetCache_InitAssetCache(AssetManager.persistDir, (int)CurrentQuality, NativeUtils.BundleVersion());

            _UITable		= AssetInfoTable._Create(AssetCache_GetAssetInfoTable((int)AssetQuality.AQ_UI));
            _AssetTable		= AssetInfoTable._Create(AssetCache_GetAssetInfoTable((int)CurrentQuality));
            _CachedAssetTable.Add(AssetQuality.AQ_UI,      _UITable);
            _CachedAssetTable.Add(CurrentQuality,          _AssetTable);

            // Starts the UI-then-quality load chain; onComplete runs at its end, which may be
            // after a download.
            LoadUIAssetInfo(onComplete);
        }
        catch (Exception e)
        {
            UnityEngine.Debug.LogError(e);
        }

        needShutdown = true;
    }

    // 获取UI的资产数据簿的ver
    private static void LoadUIAssetInfo(Action onComplete)
    {
        UserTracker.UserPerformance(43);

        // The expected version is the MD5 string under "ui_asset_md5"; the CRC stays 0 when
        // "ui_asset_crc" is missing or does not parse.
        string assetName = AssetCache.UIAssetName;

        string	ver = AppMain.Instance.GetAppConfigValue("ui_asset_md5");

        string	crcVal = AppMain.Instance.GetAppConfigValue("ui_asset_crc");
        uint	crc = 0;
        uint.TryParse(crcVal, out crc);

        // After loading, the UI index's own entry is stamped with the expected crc and ver and
        // passed to AddLog. Only then does the quality index load start, so the two loads never
        // overlap.
        LoadAssetInfo(_UITable, assetName, ver, crc, delegate()
        {
            AssetInfo uiInfo	= _UITable.GetAt(assetName);
            uiInfo.crc = crc;
            uiInfo.ver = ver;
            _UITable.AddLog(assetName, uiInfo);
            UserTracker.UserPerformance(44);
            LoadAssetAssetInfo(onComplete);
        });
    }

    // 获取Asset的资产数据簿的ver
    private static void LoadAssetAssetInfo(Action onComplete)
    {
        // Config keys come from the quality folder name; for example, AQ_Normal reads "normal_md5"
        // and "normal_crc".
        string assetName = AssetCache.AssetAssetName;

        string	quality = GetQualityDir(CurrentQuality);
        string	ver = AppMain.Instance.GetAppConfigValue(quality + "_md5");

        string	crcVal = AppMain.Instance.GetAppConfigValue(quality + "_crc");
        uint	crc = 0;
        uint.TryParse(crcVal, out crc);

        LoadAssetInfo(_AssetTable, assetName, ver, crc, onComplete);
    }

    [DoNotToLua]
    public static	void		SetLoadAssetInfoCallback(LoadAssetInfoCallback callback)
    {
        _loadAssetInfoCallback = callback;
    }

    private static void LoadAssetInfo(AssetInfoTable table, string assetName, string md5, uint crc, Action onComplete)
    {
        // The index entry is always looked up in _UITable, for both the UI and the quality
        // indexes, because every index name starts with the UI prefix "config/".
        AssetInfo assetInfo = _UITable.GetAt(assetName);
        // Downloads when AssetManager reports the file as needed or the recorded version differs
        // from the expected MD5; for example, stored "a1" against config "b2" forces a download.
        if (AssetManager.NeedDownload(assetName) || assetInfo.ver != md5)
        {
            assetInfo.ver = md5;
            assetInfo.crc = crc;
            assetInfo.loc = (int)AssetLocation.Server;
            // The entry is marked as on the server with a length of 20*1024*1024 = 20971520 bytes
            // before the task receives it.
            assetInfo.len = (uint)(20*1024*1024);

            AlraRio.HttpDownloadSingleTask task = new AlraRio.HttpDownloadSingleTask(assetName, assetInfo, "unity3d");
            task.FinishedEvent += delegate (object sender)
            {
                if (task.Success == true)
                {
                    // Reads the downloaded file back from the AQ_NONE storage path and opens it as
                    // an AssetBundle in memory. The first asset's text is re-encoded as UTF-8 for
                    // the table. The buffer is separate from the bundle, so Unload(true) can then
                    // release the bundle and its loaded assets.
                    var storageFilePath = AssetManager.GetStorageFileName(assetName, AssetQuality.AQ_NONE);
                    var data = File.ReadAllBytes(storageFilePath);
                    AssetBundle bundleAsset = AssetBundle.CreateFromMemoryImmediate(data);
                    var info = bundleAsset.LoadAllAssets()[0] as TextAsset;
                    var buffer = System.Text.Encoding.UTF8.GetBytes(info.text);

                    table.LoadFromData(buffer);

                    bundleAsset.Unload(true);

                    onComplete();
                }
                else
                {
                    // A failed download shows a retry-or-quit dialog. Retry calls LoadAssetInfo
                    // again with the same arguments, so the need-download check runs afresh, and
                    // onComplete runs only after a success.
                    BasicTipWindow.ShowDialog(BasicTipWindowType.Retry_QuitApp, task.Error,
                        null, null, null,
                        delegate()
                        {
                            LoadAssetInfo(table, assetName, md5, crc, onComplete);
                        },
                        null);
                }
            };

            // Progress is reported only if a callback is registered at the moment the task is
            // created.
            if (_loadAssetInfoCallback != null)
            {
                task.ProcessEvent += delegate(object sender)
                {
                    _loadAssetInfoCallback(assetName, task.Process, task.Processbytes);
                };
            }

            task.Run();
        }
        else
        {
            // When the index is up to date and located in StreamingAssets, it is read from
            // "unity/<name>.unity3d" there; otherwise LoadFromData receives null instead of bundle
            // bytes. In this branch onComplete runs synchronously.
            if (assetInfo.loc == (int)AssetLocation.StreamingAssets)
            {
                string location = string.Format("unity/{0}.unity3d", assetName);
                var data = NativeUtils.ReadStreamAssetFile(location);
                AssetBundle bundleAsset = AssetBundle.CreateFromMemoryImmediate(data);
                var info = bundleAsset.LoadAllAssets()[0] as TextAsset;
                var buffer = System.Text.Encoding.UTF8.GetBytes(info.text);

                table.LoadFromData(buffer);

                bundleAsset.Unload(true);
            }
            else
            {
                table.LoadFromData(null);
            }
            onComplete();
        }
    }

    public static void		SaveFile(string name, UnityEngine.WWW www)
    {
        // Null requests and requests carrying an error message are ignored, so nothing is written
        // for them.
        if (www == null || string.IsNullOrEmpty(www.error) == false)
        {
            return;
        }

        byte[] buffer = www.bytes;

        // Routing happens again inside SaveFile; here the name is lowercased, and archive paths
        // get the 64-bit suffix.
        name = AssetCache.ResetAssetPath(name);
        AssetCache.SaveFile(name, buffer, (uint)buffer.Length);
    }

    /// <summary>
    /// Instance method that joins persistDir and name with no separator, so name must start with
    /// "/"; for example, "/p" + "/a.txt" gives "/p/a.txt".
    /// </summary>
    public byte[] ReadLocalFile(string name)
    {
        string fileName = StoragePath + name;
        if (File.Exists(fileName))
        {
            return File.ReadAllBytes(fileName);
        }
        else
        {
            return null;
        }

    }
    /// <summary>
    /// Returns null for a missing file or for any exception, which is logged.
    /// </summary>
    public static byte[] ReadLocalFilePath(string path)
    {
        try
        {
            if (File.Exists(path))
            {
                return File.ReadAllBytes(path);
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        return null;
    }

    /// <summary>
    /// Returns null for a missing file, an empty file or an exception; otherwise the bytes are
    /// Base64-encoded by Base64Util.
    /// </summary>
    public static string ReadLocalFileBase64(string path)
    {
        try
        {
            if (File.Exists(path))
            {
                byte[] bytes = File.ReadAllBytes(path);
                if (bytes != null && bytes.Length > 0)
                {
                    return Base64Util.Encode(bytes);
                }
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e);
        }
        return null;
    }
        

    static private string StoragePath
    {
        get
        {
            return AssetManager.persistDir;
        }
    }

    /// <summary>
    /// The path is per user: persistDir "/p", UserId "42" and "Bag.json" give
    /// "/p/_cache/42/bag.json". Nothing is written if the folder cannot be created.
    /// </summary>
    public static void WriteCacheFile(string fileName, string content)
    {
        fileName = fileName.ToLower();
        string uid = PlayerPrefs.GetString("UserId");
        string cacheFilePath = StoragePath + CACHE_FILE_FOLDER + uid + "/" + fileName;
        if (CheckDirectory(cacheFilePath))
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(content);

            Util.WriteAllBytesToFile(cacheFilePath, data);
        }
    }

    /// <summary>
    /// Builds the same lowercase per-user path as WriteCacheFile, so the file written for a name is
    /// the one deleted.
    /// </summary>
    public static void DeleteCacheFile(string fileName)
    {
        fileName = fileName.ToLower();
        string uid = PlayerPrefs.GetString("UserId");
        string cacheFilePath = StoragePath + CACHE_FILE_FOLDER + uid + "/" + fileName;
        if (File.Exists(cacheFilePath))
        {
            File.Delete(cacheFilePath);
        }
    }


    /// <summary>
    /// Returns null when the file is absent; otherwise decodes the bytes as UTF-8, the same
    /// encoding WriteCacheFile uses.
    /// </summary>
    public static string ReadCacheFile(string fileName)
    {
        fileName = fileName.ToLower();
        string uid = PlayerPrefs.GetString("UserId");
        string cacheFilePath = StoragePath + CACHE_FILE_FOLDER + uid + "/" + fileName;
        if (!File.Exists(cacheFilePath))
        {
            return null;
        }
        byte[] data = File.ReadAllBytes(cacheFilePath);
        string content = System.Text.Encoding.UTF8.GetString(data);
        return content;
    }

    /// <summary>
    /// Raw Lua C function: argument 1 is the file name. It pushes nil for a missing or empty file,
    /// and otherwise returns whatever Json4Lua.Deserialize leaves on the stack as its single
    /// result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public static int ReadCacheFileToTable(IntPtr L)
    {
        string filename = LuaDLL.lua_tostring(L, 1);
        string content = AssetCache.ReadCacheFile(filename);
        if (string.IsNullOrEmpty(content))
        {
            LuaDLL.lua_pushnil(L);
            return 1;
        }
        Json4Lua.Deserialize(L, content);
        return 1;
    }

    /// <summary>
    /// An empty serialisation skips the write, so any earlier file stays in place.
    /// </summary>
    public static void WriteTableToCacheFile(string fileName, LuaTable table)
    {
        string content = Json4Lua.Serialize(table);
        if (string.IsNullOrEmpty(content))
            return;
        AssetCache.WriteCacheFile(fileName, content);
    }

    /// <summary>
    /// True when the parent folder already exists or Util.CreateDirectory reports success.
    /// </summary>
    public static bool CheckDirectory(string filePath)
	{
		string fileDirectory = System.IO.Path.GetDirectoryName(filePath);
		if (!System.IO.Directory.Exists(fileDirectory))
			return Util.CreateDirectory(fileDirectory);
		return true;
	}

   
    /// <summary>
    /// Lua overload; a null func is allowed, and completion then just does nothing.
    /// </summary>
    public static void InitQualityTable(AssetQuality quality, LuaFunction func)
    {
        InitQualityTable(quality, delegate ()
        {
            if (func != null)
            {
                func.call();
            }
        });
    }

    /// <summary>
    /// Completes at once if the quality is already cached or has no MD5 in app config. Otherwise
    /// the empty table is registered before loading, so a second call made during the download
    /// completes immediately instead of adding the key again.
    /// </summary>
    [DoNotToLua]
    public static void InitQualityTable(AssetQuality quality, Action onComplete)
    {
        if (_CachedAssetTable.ContainsKey(quality))
        {
            onComplete();
        }
        else
        {
            string type = GetQualityDir(quality);
            string md5 = AppMain.Instance.GetAppConfigValue(type + "_md5");
            if (string.IsNullOrEmpty(md5))
            {
                onComplete();
                return;
            }
            uint crc = 0;
            string crcVal = AppMain.Instance.GetAppConfigValue(type + "_crc");
            uint.TryParse(crcVal, out crc);
            AssetInfoTable table = AssetInfoTable._Create(quality);
            _CachedAssetTable.Add(quality, table);
            string assetName = AssetCache.GetAssetAssetNameByQuality(quality);
            LoadAssetInfo(table, assetName, md5, crc, onComplete);
        }
    }

    /// <summary>
    /// The UI and current-quality tables are never destroyed, because _UITable and _AssetTable keep
    /// using them. An unloaded quality is a no-op; otherwise the table is removed from the cache
    /// before Destroy.
    /// </summary>
    public static void DestroyAssetInfoTable(AssetQuality quality)
    {
        if (quality == AssetQuality.AQ_UI || quality == CurrentQuality)
            return;
        AssetInfoTable table = null;
        _CachedAssetTable.TryGetValue(quality, out table);
        if (table != null)
        {
            _CachedAssetTable.Remove(quality);
            table.Destroy();
            table = null;
        }
    }
}
