/*
 * Central static registry and loader for asset bundles. LoadAssetBundle lowercases a path, reuses
 * a live AssetReference from _AssetMap, or else picks a source from AssetCache info (bundled
 * streaming assets, a remote URL carrying version and quality, or a cached or decrypted local
 * file) and registers a new request. Local requests start at once when one of the four WWW slots
 * is free; remote requests and overflow wait in a FIFO queue that the coroutine started by
 * Initialize drains frame by frame as slots become ready. GarbageCollection and Update drop
 * unreferenced entries and, at higher levels, flush pools and unload unused Unity assets,
 * deferring while a previous unload is still running. Initialize must run before any load because
 * it sets the directory and URL roots.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Passes a command id and one untyped parameter through a load coroutine to its callbacks;
/// AssetLoadQueue compares cmd to discard stale callbacks.
/// </summary>
public class AssetLoadContext
{
	public int cmd;
	public object param1;
    public AssetLoadContext(int _cmd = 0, object _param1 = null)
    {
        cmd = _cmd;
        param1 = _param1;
    }
}

[CustomLuaClass]
public sealed class AssetManager
{
	/// <summary>
	/// Size of _LoadingAssetReferences, so at most four requests run their WWW at once.
	/// </summary>
	const int MaxWWWCount = 4;

    //for garbage collection
    private static AsyncOperation _UnloadAssetAsyncOperation = null;

	//统计相关
	private static float _Stats_WWWStartTime = 0;
	private static float _Stats_WWWDownloadSpeed = 0;
	private static int _Stats_CurFinishedRemoteBytesCount = 0;
	private static int _Stats_FinishedRemoteAssetCount = 0;
	private static int _Stats_WorkingRemoteAssetCount = 0;
    /// <summary>
    /// Min and max start at the opposite extremes so the first measured speed replaces both.
    /// </summary>
    private static int _Stats_MinSpeed = int.MaxValue;
    private static int _Stats_MaxSpeed = int.MinValue;
    /// <summary>
    /// Running average: each new sample is averaged with the previous value, so older samples fade
    /// by half each time.
    /// </summary>
    private static int _Stats_AvgSpeed = 0;

    //ResServerUrl
    private static string _ResServerUrl = "http://127.0.0.1/kirara_assets/unity/";

    private static string _AppDataDir = null;

    //Android_StreamAssets_Dir
    private static string _StreamingAssetsDir = null;

    //Android_StreamAssets_URL
    private static string _StreamingAssetsURL = null;

    //Android_Data_Dir
    private static string _PersistDir = null;

    //Android_Data_URL
    private static string _PersistURL = null;

    //loaded AssetReference
    private static Dictionary<string, AssetReference> _AssetMap = new Dictionary<string, AssetReference>();

    private static bool _DownloadWithCarrierNetAccpeted = false;

    /// <summary>
    /// Scratch list for GarbageCollection, which cannot remove map entries while enumerating the
    /// map; it is cleared after each use.
    /// </summary>
    private static List<string> _TmpResourceNames = new List<string>();

    //垃圾回收，仅在回收之前的帧回收，使得回调中用不到的资源不被回收
    private static GCLevel _GCLevel = GCLevel.None;

    //垃圾回收，开启之后至少等待2帧在回收
    private static int _GCFrameID = 0;

    //垃圾回收惩罚计数，超过10次强制执行场景资源回收
    private static int _GC_HeavyWorkPenaltyCount = 0;    

    //等待入队列的assetreference。没有正在加载的时候，直接加载，有正在加载的时候，等待。
    private static Queue<AssetReference> _WaitingAssetReferences = new Queue<AssetReference>();

    //当前正在加载的资源图

    private static AssetReference[] _LoadingAssetReferences = new AssetReference[MaxWWWCount];
    //当前正在加载的资源数量
    private static int _CurLoadingCount = 0;

	//提示用户正在使用运营商网络下载加载AB包
	private static bool _WaitingCarrierNetTipDialog = false;
    /// <summary>
    /// 初始化平台相关的分发目录URL
    /// </summary>
    [DoNotToLua]
	public static void Initialize()
	{
        _AppDataDir = Application.dataPath + "/";

		switch (Application.platform)
		{
			case RuntimePlatform.Android:
                // On Android the streaming path is used as the URL as is, with no file scheme,
                // unlike iOS and the default case.
                _StreamingAssetsDir = Application.streamingAssetsPath + "/";
                _StreamingAssetsURL = _StreamingAssetsDir;
                Debug.Log("Android StreamAssetDir: " + _StreamingAssetsDir);
                _PersistDir = Application.persistentDataPath + "/unity/";//android_data
                Debug.Log("Android persistentDataPath: " + _PersistDir);
				break;
            case RuntimePlatform.IPhonePlayer:
                _StreamingAssetsDir = Application.streamingAssetsPath + "/";
				_StreamingAssetsURL = "file:///" + _StreamingAssetsDir;
                Debug.Log("IOS StreamAssetDir: " + _StreamingAssetsDir);
                _PersistDir = Application.persistentDataPath + "/unity/";
                Debug.Log("IOS persistentDataPath: " + _PersistDir);
                break;
            default:
                // Other platforms read bundles from an AssetBundle/Android folder two levels above
                // the data path and persist under __tmp beside it.
                _StreamingAssetsDir = Application.dataPath + "/../../AssetBundle/Android/";
                _StreamingAssetsURL = "file://" + _StreamingAssetsDir;
                _PersistDir = Application.dataPath + "/../__tmp/";
                break;
		}

        AssetCache.CheckDirectory(_PersistDir);
        // Built after the directory check so the URL points at a folder that exists.
        _PersistURL = "file:///" + _PersistDir;
        
        //如果没有配置远程分发地址，则默认从本地流文件加载
        if (string.IsNullOrEmpty(_ResServerUrl))
        {
            // The field has a non-empty initial value, so this fallback applies only if
            // resServerUrl was set to empty before Initialize.
            _ResServerUrl = _StreamingAssetsURL;
        }

        // Without this coroutine, queued requests would never start.
        AppMain.Instance.StartCoroutine(CoroutineAssetLoadQueue());

    }

	public static void Shutdown()
	{
        //不知道为什么播放视频会导致所有AssetBundle被删除掉，导致视频播放不了
	}

    public static string appDataDir
    {
        get { return _AppDataDir; }
    }

    public static string persistDir
    {
        get { return _PersistDir; }
    }

	public static string persistURL
	{
		get{ return _PersistURL; }
	}

    public static string streamingAssetsURL
    {
        get { return _StreamingAssetsURL; }
    }

    public static string streamingAssetsDir
    {
        get { return _StreamingAssetsDir; }
    }

    public static string resServerUrl
    {
        get { return _ResServerUrl; }
        set { _ResServerUrl = value; }
    }


    //应优先使用static API操作AssetManager对象
	public static void UnGrabAsset(ref AssetReference res)
	{
        if (res != null)
        {
            // The map entry is dropped when UnGrab returns false; the caller's variable is nulled
            // in both cases so it cannot be un-grabbed twice.
            if (!res.UnGrab())
            {
                _AssetMap.Remove(res.assetPath);
            }
            res = null;
        }
    }

    //使用static API是否存在某个资源的ab包
    public static bool IsAssetExist(string name, AssetResourceType resType)
    {
        // Only the name is checked against AssetCache; resType plays no part.
        return AssetCache.Exists(name);
    }

    public static void ShutDown()
    {
        _AssetMap.Clear();
    }

	public static void Update()
    {
        //确保在回收帧才要执行回收
        if(_GCLevel > GCLevel.None && _GCFrameID <= Time.frameCount) 
        {
            //只用当卸载资源的AsyncOperation执行完成之后，才开始也别的资源，否则回调里面不要加载资源，下一帧加载资源造成回收时机不受控制
            if (_UnloadAssetAsyncOperation == null || _UnloadAssetAsyncOperation.isDone)
                GarbageCollection(_GCLevel, false);
        }
    }

    //垃圾回收
    public static void GarbageCollection(GCLevel level, bool delay)
    {
        // A delayed call, or one made while an unload is still running, only raises the pending
        // level; a pending Medium stays Medium after a later delayed Light request.
        if (delay || (_UnloadAssetAsyncOperation != null && !_UnloadAssetAsyncOperation.isDone))
        {
            if(_GCLevel < level)
                _GCLevel = level;
            return;
        }

        // The pending level is cleared only when this run is at least as strong, so a weaker
        // immediate run keeps a stronger deferred one queued.
        if(_GCLevel <= level)
            _GCLevel = GCLevel.None;
        // A deferred run can happen no earlier than the next frame.
        _GCFrameID = Time.frameCount + 1;
        if(level > GCLevel.None)
        {
            //删除已经引用数为0的资源
            foreach(KeyValuePair<string, AssetReference> ass in _AssetMap)
            {
                // Only entries reporting isNotUsed are destroyed; their keys are gathered for
                // removal after the loop.
                if(ass.Value.isNotUsed)
                {
                    _TmpResourceNames.Add(ass.Key);
                    ass.Value.DestroyAsset();
                }
            }
            foreach(string resName in _TmpResourceNames)
            {
                //如果是资源引用计数变成0，销毁了，就清理掉
                //不要判断isUnloaded，因为UnloadUnusedAssets可能还未执行，如果这里先卸载了AssetReference，那么Asset会被卸载掉。
                _AssetMap.Remove(resName);
            }

			_TmpResourceNames.Clear();
        }

        if (level >= GCLevel.Medium)
        {
            // Medium and above also compacts and releases inactive UI draw calls, flushes the
            // array pool, forces a full Lua collection and a .NET collection.
            UIDrawCall.CompactInactive();
            ArrayPool.FlushObjectPool();
            UIDrawCall.ReleaseInactive();

			//强制回收Lua变量
			LuaInterface.LuaDLL.lua_gc(AppMain.LuaServer.luaState.L, LuaInterface.LuaGCOptions.LUA_GCCOLLECT, 0);

			System.GC.Collect();
            // Each run at Medium or above counts toward the penalty. The 11th such run also calls
            // UnloadUnusedAssets even below Heavy.
            _GC_HeavyWorkPenaltyCount++;
        }
        else
        {
            //不调用System.GC.Collect();  程序没爆内存之前.NET不会回收内存。
        }

        //强制卸载
        if(level >= GCLevel.Heavy || _GC_HeavyWorkPenaltyCount > 10)
        {
            // The penalty restarts after every forced unload, whichever condition triggered it.
            _GC_HeavyWorkPenaltyCount = 0;
            // The operation is kept so Update and later calls hold off until it reports isDone.
            _UnloadAssetAsyncOperation = Resources.UnloadUnusedAssets();
        }
    }

    public static void TryLoadReplaceResource(string resName,SLua.LuaFunction luaFunc)
    {
        // The replacement is looked up under a lowercased Replace/ prefix, but the asset info is
        // read for the original name.
        string replaceResName = ("Replace/" + resName).ToLower();
        AssetInfo assetInfoCache = AssetCache.GetAssetInfo(resName);
        //不是本地的
        if (assetInfoCache.loc != 1 && !string.IsNullOrEmpty(assetInfoCache.ver))
        {
            AssetReference replaceAsset = LoadAssetBundle(replaceResName);
            // The Lua function is called with true when the load callback fires; Retry_QuitApp is
            // the tip type passed for this load.
            AppMain.Instance.StartCoroutine(AssetReference.CoroutineLoadAssetBundle(replaceAsset, BasicTipWindowType.Retry_QuitApp
                , new AssetLoadContext(), (AssetReference _assetRef, AssetLoadContext context) => 
            {
                //有替换文件
                if(luaFunc != null)
                    luaFunc.call(true);
            }));
        }
    }

    //从用户Replace目录中读取Replace的文件，如果没有Replace的文件，则返回原文件
    public static AssetReference LoadAssetBundleFromReplace(string resName, AssetResourceType resType)
    {
        string fullName = "Replace/" + resName;
        string lowerName = fullName.ToLower();
        AssetReference assetRef;
        // A cached entry that has been unloaded is discarded and reloaded; a live one is returned
        // as is.
        if (_AssetMap.TryGetValue(lowerName, out assetRef))
        {
            if (assetRef.isUnloaded)
            {
                _AssetMap.Remove(lowerName);
            }
            else
            {
                return assetRef;
            }
        }

        UnityEngine.Object asset;
        //先从持久化目录加载
        string filePath = _PersistDir + lowerName.ToLower() + ".unity3d";
        if (File.Exists(filePath))
        {
            byte[] assetBytes = File.ReadAllBytes(filePath);
            // The bundle is read synchronously; unloading it with false keeps mainAsset alive for
            // the new reference.
            AssetBundle bundle = AssetBundle.CreateFromMemoryImmediate(assetBytes);
			asset = bundle.mainAsset;
			assetRef = new AssetReference(asset, lowerName, resType, true);
			bundle.Unload(false);
        }
        else
        {
            //从资源目录加载
			asset = Resources.Load(fullName, AssetReference.GetResType(resType));
			assetRef = new AssetReference(asset, lowerName, resType, false);
        }

		// The key cannot already be present here, since any earlier entry was either returned or
		// removed above.
		_AssetMap.Add(lowerName, assetRef);
		return assetRef;
    }

    /// <summary>
    /// 清理缓存，文件列表的读取失败可能没有进行，需要回调
    /// </summary>
    public static void ClearBundleCache(float days, int fs, SLua.LuaFunction callback)
    {            
		// The callback receives the total bytes deleted once the coroutine finishes.
		AppMain.Instance.StartCoroutine(ClearBundleForAndroid(fs, (long clearSize) => 
        {
			callback.call(clearSize);
        }));
    }

        
	static IEnumerator ClearBundleForAndroid(int fs, System.Action<long> onComplete)
    {
        List<string> dirList = new List<string>();

        //回退到低画质资源
		for(AssetQuality i = AssetQuality.AQ_Low; i > AssetQuality.AQ_NONE; i--)
		{
			if(i == CurrentQuality)
				continue;
			dirList.Add(AssetCache.GetQualityDir(i));
		}
		dirList.Add("decache");

        yield return null;

        long size = 0;
        foreach (string dir in dirList)
        {
            string dirPath = persistDir + "/" + dir;
            if (!Directory.Exists(dirPath))
                continue;

            string[] fileList = Directory.GetFiles(dirPath, "*.*", SearchOption.AllDirectories);

            // Files are deleted from last to first while their sizes are summed; with fs = 50 and
            // 120 files it yields at indices 100, 50 and 0, so fs must be nonzero.
            int index = fileList.Length - 1;
            while (index >= 0)
            {
                string fileName = fileList[index];
                FileInfo fileInfo = new FileInfo(fileName);

                size += fileInfo.Length;

                File.Delete(fileName);    
                if (index % fs == 0)
                    yield return new WaitForEndOfFrame();

                index--;
            }
            // The emptied folder is removed recursively, including any subfolders.
            Directory.Delete(dirPath, true);
            yield return new WaitForEndOfFrame();
        }

        onComplete(size);
    }

    /// <summary>
    /// 异步方式载入资源包
    /// </summary>
    /// <param name="strAssetPath"></param>
    /// <param name="callback"></param>
    public static AssetReference AsyncLoadAssetBundle(string strAssetPath, SLua.LuaFunction callback)
    {
		return AsyncLoadAssetBundle(strAssetPath, (AssetReference x)=>{callback.call(x);});
    }

    [DoNotToLua]
    public static AssetReference AsyncLoadAssetBundle(string strAssetPath, System.Action<AssetReference> callback)
    {
        // The reference is returned immediately, possibly still loading; the callback receives it
        // later, with Retry_Ignore as the tip type.
        AssetReference assetRef = LoadAssetBundle(strAssetPath);
		AppMain.Instance.StartCoroutine(AssetReference.CoroutineLoadAssetBundle(assetRef, BasicTipWindowType.Retry_Ignore
                    , new AssetLoadContext(), (AssetReference _assetRef, AssetLoadContext context) =>
		{
			if (callback != null)
				callback(_assetRef);
        }));
        return assetRef;
	}

    public static AssetReference LoadAssetBundle(string strAssetPath, AssetResourceType resType = AssetResourceType.Unknown)
    {
		// Map keys are always lowercase, so paths differing only in case share one reference.
		strAssetPath = strAssetPath.ToLower();
		
		AssetReference assetRef;
		if (_AssetMap.TryGetValue(strAssetPath, out assetRef))
        {
            if (assetRef.isUnloaded)
            {
                _AssetMap.Remove(strAssetPath);
            }
            else
            {
                return assetRef;
            }
        }

        AssetInfo assetInfoCache = AssetCache.GetAssetInfo(strAssetPath);

        // Location 1 means the bundle ships inside the streaming assets under unity/.
        if (assetInfoCache.loc == 1)
        {
            assetRef = AddAssetLoadRequest(strAssetPath, resType, GetLocalFileURL(_StreamingAssetsURL + "unity/", strAssetPath), assetInfoCache, false);
        }
		else if (NeedDownload(strAssetPath))
		{
			assetRef = AddAssetLoadRequest(strAssetPath, resType, GetRemoteFileURLByVer(strAssetPath, assetInfoCache.ver), assetInfoCache, true);

		}
		else
        {
            // A location 3 asset is copied out of the streaming assets and then treated as
            // location 2 for the rest of the run.
            if (assetInfoCache.loc == 3)
            {
                //Stage资源特殊处理：每次检查是否在Sdcard里面，如果不存在，但是在streamAsset里面存在
				//就把本地的资源抽出来放到SdCard里面
				AssetCache.SyncLocalFile(strAssetPath);
				//运行中不会修改asset_info文件路径
				assetInfoCache.loc = 2;
            }
			// A decrypted copy whose name matches the version is preferred; a null result falls
			// back to the quality-folder cache file.
			string decryptFilePath = GetDecryptFileURL(strAssetPath, assetInfoCache.ver);
			bool fromDecryptCache = false;
			if(decryptFilePath == null)
				decryptFilePath = GetCachedFileURL(strAssetPath);
			else
			{
				GetCachedFileURL(strAssetPath);
				fromDecryptCache = true;
			}


			assetRef = AddAssetLoadRequest(strAssetPath, resType, decryptFilePath, assetInfoCache, false);

			// Marks that the bytes come from the decrypt cache.
			assetRef.IsReadCachedFile = fromDecryptCache;
        }
        return assetRef;
    }

	static string GetCachedFileURL(string assetName)
	{
		// AQ_NONE lets GetStorageFileName choose the UI or current quality folder.
		string filePath = GetStorageFileName(assetName, AssetQuality.AQ_NONE);
		SetFileLastModified(filePath);
		return "file:///" + filePath;
	}
	static string GetDecryptFileURL(string assetName, string md5)
	{
		assetName = assetName.ToLower();
		// Layout is decache/<asset>/<md5>.unity3d plus a marker file named by the MD5 of the
		// bundle contents; a missing marker yields null so the caller falls back.
		string filePath = string.Format("{0}decache/{1}/{2}.unity3d", persistDir, assetName, md5);
		if(File.Exists(filePath))
		{


			string tempMd5 = AlraRio.FileUtil.GetMD5(filePath); 
			string tempPath = string.Format("{0}decache/{1}/{2}", persistDir, assetName, tempMd5);
			if(!File.Exists(tempPath))
			{

				Debug.LogError("GetDecryptFileURL check error : " + assetName);
				return null;
			}

			SetFileLastModified(filePath);
			Debug.Log("get cached file:" + filePath);
			return "file:///" + filePath;
		}
		return null;
	}
	public static void SaveDecryptFile(string assetName, string md5, byte[] data)
	{
		// An empty md5 or null data writes nothing.
		if(string.IsNullOrEmpty(md5) || data == null)
			return;
		assetName = assetName.ToLower();
		string dirPath = string.Format("{0}decache/{1}", persistDir, assetName);
		// The whole asset folder is replaced, so only one version and one marker exist per asset.
		if(Directory.Exists(dirPath))
			Directory.Delete(dirPath, true);
		Directory.CreateDirectory(dirPath);
		
		string tempMd5 = AlraRio.FileUtil.GetMD5(data);

		string tempPath = dirPath + "/" + tempMd5;
		// The marker's name and contents are both the MD5 of the data, which GetDecryptFileURL
		// recomputes from the stored bundle.
		File.WriteAllText(tempPath, tempMd5);

		string filePath = string.Format("{0}/{1}.unity3d", dirPath, md5);
		string tempFilePath = filePath + ".tmp";
		// Writing to .tmp and then moving means the .unity3d name appears only after every byte is
		// written.
		File.WriteAllBytes(tempFilePath, data);
		File.Move(tempFilePath, filePath);
	}
	public static void DeleteDecryptFile(string assetName)
	{
		assetName = assetName.ToLower();
		string dirPath = string.Format("{0}decache/{1}", persistDir, assetName);
		if(Directory.Exists(dirPath))
			Directory.Delete(dirPath, true);
	}

	static void SetFileLastModified(string filePath)
	{
		try
		{
		}
		catch(System.Exception ex)
		{
			Debug.LogWarningFormat("file:{0} time:{1} error:{2}", filePath, System.DateTime.Now, ex);
		}
	}

    static string GetLocalFileURL(string root, string assetPath)
	{
		assetPath = AssetCache.ResetAssetPath(assetPath);
		// URL is root + normalized path + .unity3d.
		string url = string.Format("{0}{1}.unity3d", root, assetPath);
        return url;
    }

	//RelPath = lua/xxx
	[DoNotToLua]
    public static string GetRemoteFileURLByVer(string relPath, string ver)
	{
		relPath = AssetCache.ResetAssetPath(relPath);
		string url;
		// Without a version the URL has no version or quality suffix.
		if (string.IsNullOrEmpty(ver))
		{
			url = _ResServerUrl + relPath + ".unity3d";
		}
		else
		{
			int quality;
			// UI bundles always use the AQ_UI quality, whatever the current setting.
			if(AssetCache.IsUIBundle(relPath))
			{
				//ui都是高质量的 复杂背景
				quality = (int)AssetQuality.AQ_UI;
			}
			else
			{
				quality = (int)AssetCache.CurrentQuality;
			}
			//对资源名加上md5进行区分，防止更新资源服务器的资源文件名冲突
                url = _ResServerUrl + relPath + "." + ver + quality.ToString() + ".unity3d";
		}
        return url;
    }

	static AssetReference AddAssetLoadRequest(string assetPath, AssetResourceType resType, string wwwURL, AssetInfo assetInfo, bool fromRemoteServer)
	{
		AssetReference assetRef = new AssetReference(assetPath, resType, wwwURL, assetInfo, fromRemoteServer);
		// IsLoading stays true until the queue coroutine sees the reference ready and clears it.
		assetRef.IsLoading = true;
		if(fromRemoteServer)
		{
			// Remote requests always go through the queue, so they pass the network check in
			// CoroutineAssetLoadQueue.
			_WaitingAssetReferences.Enqueue(assetRef);
		}
		else
		{
			if(!StartOneLoad(assetRef))
			{
				_WaitingAssetReferences.Enqueue(assetRef);
			}
		}

		// Registered at once, so later LoadAssetBundle calls for the same path reuse the in-flight
		// reference.
		_AssetMap.Add(assetPath, assetRef);
		return assetRef;
	}

	static IEnumerator CoroutineAssetLoadQueue()
	{
		while(true)
		{
			// While the check fails nothing is started or freed, and the loop retries next frame.
			if (!PoolCanNetLoadNow(null))
			{
				//等待弹窗确认
				yield return null;
			}
			else
			{
                if (_CurLoadingCount > 0)
                {
                    // Every slot whose request is ready is freed and refilled from the head of the
                    // queue in the same pass.
                    for (int i = 0; i < MaxWWWCount; i++)
                    {
                        AssetReference assetRef = _LoadingAssetReferences[i];
                        if (assetRef != null && assetRef.isReady)
                        {
                            assetRef.IsLoading = false;
                            _LoadingAssetReferences[i] = null;
                            _CurLoadingCount--;

                            if (_WaitingAssetReferences.Count > 0)
                            {
                                _CurLoadingCount++;
                                _LoadingAssetReferences[i] = _WaitingAssetReferences.Dequeue();
                                _LoadingAssetReferences[i].StartWWW();
                            }
                        }
                    }
                }
                else
                {
                    // With no request loading, at most one queued request starts per frame; after
                    // that, queued requests only start as slots free up in the branch above.
                    if (_WaitingAssetReferences.Count > 0)
                    {
                        StartOneLoad(_WaitingAssetReferences.Dequeue());
                    }
                }

                yield return null;    
            }
		}
	}

	

	[DoNotToLua]
	public static void OnRemoteAssetWWWStarted(AssetReference assetRef)
	{
		// Post-increment means the first start of a burst resets the counters and the timer.
		if(_Stats_WorkingRemoteAssetCount++ == 0)
		{
			_Stats_FinishedRemoteAssetCount = 0;
			_Stats_CurFinishedRemoteBytesCount = 0;
			_Stats_WWWStartTime = Time.realtimeSinceStartup;
		}
	}

	[DoNotToLua]
	public static void OnRemoteAssetWWWFinished(AssetReference assetRef)
	{
		// Speed is bytes finished since the burst began over elapsed seconds; 2,000,000 bytes in 4
		// s gives 500000, and a previous average of 300000 becomes 400000.
		_Stats_CurFinishedRemoteBytesCount += assetRef.www.bytesDownloaded;

		
		float deltaTime = Time.realtimeSinceStartup - _Stats_WWWStartTime;
        int cur = Mathf.FloorToInt(_Stats_CurFinishedRemoteBytesCount / deltaTime);

		_Stats_AvgSpeed = ((cur + _Stats_AvgSpeed) >> 1);
		if(cur < _Stats_MinSpeed)
			_Stats_MinSpeed = cur;
		if(cur > _Stats_MaxSpeed)
			_Stats_MaxSpeed = cur;
    }

	static bool StartOneLoad(AssetReference assetRef)
	{
		// Returns false when all four slots are taken, leaving the caller to queue the request.
		if(_CurLoadingCount < MaxWWWCount)
		{
			for(int i = 0; i < MaxWWWCount; i++)
			{
				if(_LoadingAssetReferences[i] == null)
				{
					_CurLoadingCount++;
					_LoadingAssetReferences[i] = assetRef;
					assetRef.StartWWW();
					return true;
				}
			}
		}

		return false;
	}

	static bool PoolCanNetLoadNow(AssetReference nextAssetRef)
	{
		// With no argument the head of the queue is checked; an empty queue allows loading.
		if(nextAssetRef == null)
		{
			if(_WaitingAssetReferences.Count == 0)
				return true;
			nextAssetRef = _WaitingAssetReferences.Peek();
		}

		if(! nextAssetRef.IsLoading)
		{
			return true;
		}

		// As written, CheckCarrierDataNetwork sets both flags and returns true.
		return CheckCarrierDataNetwork();
	}

	public static bool CheckCarrierDataNetwork()
	{
		_WaitingCarrierNetTipDialog = true;
		_DownloadWithCarrierNetAccpeted = true;
		return true;
	}

	public static string GetAssetVersion(string assetPathName)
	{
		return AssetCache.GetVersion(assetPathName);
	}

    /// <summary>
    /// 是否需要从网络下载远程资源
    /// </summary>
	public static bool NeedDownload(string assetName)
	{
		
		AssetLocation eLoc = AssetCache.GetLoc(assetName);
		// A FileCached asset whose file is missing is switched to Server in AssetCache, so later
		// checks also treat it as remote.
		if (eLoc == AssetLocation.FileCached)
		{
			//如果是FileCached，检查是否存在
			string filePath = GetStorageFileName(assetName);
			if (File.Exists(filePath))
			{
				//bundle文件已存在
				return false;
			}
			
			//bundle文件并不存在，重新assetname从server下载
			AssetCache.SetLoc(assetName, AssetLocation.Server);
			return true;
		}
		return eLoc == AssetLocation.Server;
	}
	//判断是否需要下载 不改变客户端的版本控制
	public static bool NeedDownload(string assetName , AssetQuality quality)
	{
		// UI bundles are checked against the AQ_UI table; a quality with no table reports no
		// download needed.
		if (AssetCache.IsUIBundle(assetName))
		{
			quality = AssetQuality.AQ_UI;
		}
		AssetInfoTable info = AssetCache.GetAssetInfoTable(quality);
		if (info == null)
		{
			return false;
		}
		AssetLocation eLoc = info.GetLoc(assetName);
		if (eLoc == AssetLocation.FileCached)
		{
			//如果是FileCached，检查是否存在
			string filePath = GetStorageFileName(assetName, quality);
			if (File.Exists(filePath))
			{
				//bundle文件已存在
				return false;
			}

			//bundle文件并不存在，重新assetname从server下载
			info.SetLoc(assetName, AssetLocation.Server);
			return true;
		}
		return eLoc == AssetLocation.Server;
	}
	public static AssetQuality CurrentQuality
	{
		get
		{
			return(AssetCache.CurrentQuality);
		}
		set
		{
			AssetCache.CurrentQuality = value;
		}
	}
	public static AssetQuality LastSelectedQuality
	{
		get
		{
			return (AssetCache.LastSelectedQuality);
		}
	}
	public static string GetStorageFileName(string assetName, AssetQuality quality = AssetQuality.AQ_NONE)
	{
		// AQ_NONE selects AQ_UI for UI bundles and the current quality otherwise.
		if(quality == AssetQuality.AQ_NONE)
			quality = AssetCache.IsUIBundle(assetName) ? AssetQuality.AQ_UI : AssetCache.CurrentQuality;
		string qualityFolder = AssetCache.GetQualityDir(quality);
		assetName = AssetCache.ResetAssetPath(assetName);
		// Gives <persistDir><quality folder>/<normalized name>.unity3d.
		string path = string.Format("{0}{1}/{2}.unity3d", persistDir, qualityFolder, assetName);
		return path;
	}
	//获取需要下载的StreamAsset资源（专门extend外部资源）
	public static AlraRio.LuaType.StringList GetNeedDownloadStreamAssets()
	{
		return GetNeedDownloadStreamAssets(CurrentQuality);
	}
	public static AlraRio.LuaType.StringList GetNeedDownloadStreamAssets(AssetQuality quality)
	{
		AlraRio.LuaType.StringList ret = new AlraRio.LuaType.StringList();
		byte[] info_bytes = NativeUtils.ReadStreamAssetFile("unity/asset_info.txt");
		//文件不存在
		if(info_bytes == null || info_bytes.Length == 0)
			return ret;
		
		string info_str = System.Text.Encoding.UTF8.GetString(info_bytes);
		StringReader reader = new StringReader(info_str);
		//文件头
		string line = reader.ReadLine();
		// Reading stops at the first empty line or the end of the file.
		while(!string.IsNullOrEmpty(line))
		{
			int idx = line.IndexOf(":");
			// Only lines with a colon past index 1 are used; the asset name is the text before it.
			if(idx > 1)
			{
				string assetName = line.Substring(0, idx);

				//过滤大文件
				if(assetName.StartsWith("archive/") && assetName.EndsWith("_64"))
				{
					line = reader.ReadLine();
					continue;
				}

				// NeedDownload may rewrite the location in that quality's table as a side effect.
				if(AssetCache.Exists(assetName) && NeedDownload(assetName, quality))
				{
					ret.Add(assetName);
				}
			}
			line = reader.ReadLine();
		}
		return ret;
	}
	public static bool CheckFeverSoundNameCase(string name)
	{
        // Returns true for any name.
        return true;
	}
}
