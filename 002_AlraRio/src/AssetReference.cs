/*
 * Wraps one loadable asset unit in a reference count, built either around a download URL that a
 * coroutine waits on, retries and validates, or around an object that is already loaded. OnLoaded
 * turns the downloaded data into an AssetBundle, or into an audio archive, Lua archive or meta
 * table. LoadFromAssetBundle serves objects from the bundle or, after UnloadRawData, from a
 * name-keyed map so the bundle can be released. PrecacheGameObject queues instance pools that
 * UpdatePrecache fills a batch per frame. When UnGrab drops the count to zero outside a load,
 * DestroyAsset frees everything.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Runtime.InteropServices;
using UnityEngine;
using SLua;
using Object = UnityEngine.Object;
using AlraRio;
using LuaInterface;

[SLua.CustomLuaClass]
public class AssetReference
{
    #region fields

    /// <summary>
    /// Set by SetIsDependedTarget; while true, UnloadRawData registers each new object in the
    /// static _DependTargetObjectsMap and keeps the bundle loaded.
    /// </summary>
    private bool _IsDependTarget;
    private UnityEngine.WWW _WWW;
    private UnityEngine.AssetBundle _AssetBundle;
    /// <summary>
    /// When true, DestroyAsset destroys the held objects with DestroyImmediate instead of calling
    /// Resources.UnloadAsset; the object constructor sets it from fromBundle, and UnloadRawData
    /// sets it once it releases the bundle.
    /// </summary>
    private bool _AssetBundleRawDataUnloaded;
    /// <summary>
    /// Either the object given to the second constructor or the first object of the bundle;
    /// returned for any load that passes an empty name.
    /// </summary>
    private Object _SingleRes;
    /// <summary>
    /// Null until UnloadRawData runs. Keys are the asset name followed by its type name, e.g.
    /// "hero" plus "GameObject" gives "heroGameObject"; clashing names get "__pn_N" keys from
    /// AddLoadedObject.
    /// </summary>
    private Dictionary<string, Object> _LoadedObjects;
    /// <summary>
    /// Raised by ManualGrab and lowered by UnGrab; reaching zero while no load is running destroys
    /// the asset.
    /// </summary>
    private int _ReferenceCount;
    private string _AssetPath;
    private AssetResourceType _MainResType;
    private AssetInfo _AssetInfo;
    /// <summary>
    /// False only between the download constructor and the first OnLoaded call; DestroyAsset also
    /// sets it, so waiting coroutines stop waiting.
    /// </summary>
    private bool _IsReady;
    private bool _IsUnloaded;
    private bool _IsLoading;
    private bool _IsFromServer;
    private bool _IsRequestingWWW;
    private string _WWWUrl;
    /// <summary>
    /// Keyed by prefab name, or by the name Util derives from the asset path when the prefab name
    /// is empty.
    /// </summary>
    private Dictionary<string, List<GameObject>> _InstancePool;
    private Dictionary<string, AssetGameObjectInstantiater> _GameObjectInstantiaterMap;
    /// <summary>
    /// Queued instantiation batches; a non-null list also makes PrecacheAllGameObject and
    /// PrecacheMainGameObject return at once.
    /// </summary>
    private List<PrecacheRequest> _PrecacheRequestList;
    /// <summary>
    /// UpdatePrecache instantiates only while this is above zero; the coroutines raise it before
    /// loadFinishFunc and lower it after the queue drains.
    /// </summary>
    private int _AsyncPrecaching;
    private Superpowered _AudioArchive;
    private LuaArchive _LuaArchive;
    private MetaTable _MetaTable;
    /// <summary>
    /// Static, so one pair of callbacks is shared by every reference; SetLoadCallback replaces
    /// both.
    /// </summary>
    private static SLua.LuaFunction _RemoteLoadStartedCallback;
    private static SLua.LuaFunction _RemoteLoadFinishedCallback;
    /// <summary>
    /// Pairs the started and finished calls per instance: set when the started callback fires and
    /// cleared when OnLoaded fires the finished one, so a second started call cannot happen before
    /// the finished call.
    /// </summary>
    private bool _isStartRemoteCallback;

    [DoNotToLua]
    public bool IsReadCachedFile;

    #endregion

    #region constructors

    [DoNotToLua]
    public AssetReference(string assetPath, AssetResourceType resType, string wwwURL, AssetInfo assetInfo, bool fromRemoteServer = false)
    {
        _IsRequestingWWW = true;
        
        _WWWUrl = wwwURL;
        _AssetPath = assetPath;
        _MainResType = resType;
        _AssetInfo = assetInfo;
        if (fromRemoteServer)
        {
            _IsFromServer = true;
            // The flag is false on a new instance, so a remote load fires the started callback
            // whenever one has been set.
            if (_RemoteLoadStartedCallback != null && !_isStartRemoteCallback)
            {
                _isStartRemoteCallback = true;
                _RemoteLoadStartedCallback.call();
            }
        }
    }

    [DoNotToLua]
    public AssetReference(Object singleResObj, string assetPath, AssetResourceType resType, bool fromBundle)
    {
        _SingleRes = singleResObj;
        _IsReady = true;
        _AssetPath = assetPath;
        _AssetBundleRawDataUnloaded = fromBundle;
        _MainResType = resType;
        _IsLoading = false;
    }

    #endregion

    #region network

    /// <summary>
    /// Shared by all references. UnloadRawData skips any object already listed here, and
    /// DestroyAsset removes entries, so each object is listed by at most one depend-target
    /// reference at a time. Only key membership is used.
    /// </summary>
    private static Dictionary<UnityEngine.Object, int> _DependTargetObjectsMap = new Dictionary<UnityEngine.Object, int>();

    [DoNotToLua]
    public void StartWWW()
    {
        if (string.IsNullOrEmpty(_WWWUrl))
        {
            OnLoaded(true);
        }
        else
        {
            _WWW = HttpDNSUtils.CreateWWW(_WWWUrl, null, null, true);
            if (isFromServer)
                AssetManager.OnRemoteAssetWWWStarted(this);
        }
        _IsRequestingWWW = false;
    }

    [DoNotToLua]
    private void StartReloadFromServer()
    {
        NetClient.DisposeWWW(_WWW);
        _WWW = null;
        _AssetInfo = AssetCache.GetAssetInfo(assetPath);
        _AssetInfo.loc = 0; // mark read from remote.
        AssetCache.SetAssetInfo(assetPath, _AssetInfo);
        
        if (_RemoteLoadStartedCallback != null && !_isStartRemoteCallback)
        {
            _isStartRemoteCallback = true;
            _RemoteLoadStartedCallback.call();
        }

        // Only the first switch to the server reports the start to AssetManager; a reference that
        // is already remote is not reported twice.
        if (!_IsFromServer)
        {
            _IsFromServer = true;
            AssetManager.OnRemoteAssetWWWStarted(this);
        }

        // The URL is rebuilt from the cached version, so a retry fetches the version recorded in
        // AssetCache.
        _WWWUrl = AssetManager.GetRemoteFileURLByVer(assetPath, _AssetInfo.ver);
        _WWW = HttpDNSUtils.CreateWWW(_WWWUrl, null, null, true);
    }

    #endregion

    #region properties

    public bool isReady
    {
        get { return _IsReady; }
    }

    public bool isNotUsed
    {
        // A reference that is still loading counts as used even at zero count, so an UnGrab during
        // a load does not destroy it.
        get { return _ReferenceCount <= 0 && !_IsLoading; }
    }

    [DoNotToLua]
    public bool IsLoading
    {
        get { return _IsLoading; }
        set { _IsLoading = value; }
    }

    public bool isUnloaded
    {
        get { return _IsUnloaded; }
    }

    public string assetPath
    {
        get { return _AssetPath; }
    }

    [DoNotToLua]
    public UnityEngine.AssetBundle assetBundle
    {
        get { return _AssetBundle; }
    }

    public UnityEngine.WWW www
    {
        get { return _WWW; }
        set { _WWW = value; }
    }

    public AssetResourceType mainResourceType
    {
        get { return _MainResType; }
    }

	[DoNotToLua]
	public bool IsRequestingWWW
    {
        get { return _IsRequestingWWW; }
    }

    [DoNotToLua]
    public bool isFromServer
    {
        get { return _IsFromServer; }
    }

    [DoNotToLua]
    public Superpowered AudioArchive
    {
        get { return _AudioArchive; }
    }

    public LuaArchive luaArchive
    {
        get { return _LuaArchive; }
    }

    public MetaTable metaTable
    {
        get { return _MetaTable; }
    }

    #endregion

    public static void SetLoadCallback(SLua.LuaFunction startedFunc, SLua.LuaFunction finishedFunc)
    {
        _RemoteLoadStartedCallback = startedFunc;
        _RemoteLoadFinishedCallback = finishedFunc;
    }

    public void ManualGrab()
    {
        ++_ReferenceCount;
    }

    /// <summary>
    /// Returns false when this call destroyed the asset. For example, a count of 1 drops to 0 with
    /// no load running, DestroyAsset runs and false is returned; a count of 2 drops to 1 and true
    /// is returned.
    /// </summary>
    public bool UnGrab()
    {
        --_ReferenceCount;
        if (isNotUsed)
        {
            DestroyAsset();
            return false;
        }
        return true;
    }

    [DoNotToLua]
    public int RefCount
    {
        get { return _ReferenceCount; }
    }

    [DoNotToLua]
    public void OnLoaded(bool success)
    {
        if (!_IsReady)
        {
            _IsReady = true;
            if (isFromServer)
            {
                if (_WWW != null && success)
                {
                    AssetManager.OnRemoteAssetWWWFinished(this);
                    AssetCache.SaveFile(_AssetPath, _WWW);
                }
                if (!success)
                {
                    // A failed server load asks HttpDNSUtils to switch DNS for that URL.
                    HttpDNSUtils.SwitchDns(_WWWUrl);
                }
            }

            if (_isStartRemoteCallback && _RemoteLoadFinishedCallback != null)
            {
                _isStartRemoteCallback = false;
                _RemoteLoadFinishedCallback.call();
            }
        }

        if (_AssetBundle == null && _WWW != null)
        {
            if (success)
            {
                _AssetBundle = _WWW.assetBundle;
                if (_AssetBundle == null)
                {
                    byte[] decrypted = FennoRel.DecryptAssetBundle(_WWW.bytes);
                    AssetManager.SaveDecryptFile(_AssetPath, _AssetInfo.ver, decrypted);
                    _AssetBundle = UnityEngine.AssetBundle.CreateFromMemoryImmediate(decrypted);
                }
                else if (!IsReadCachedFile)
                {
                    AssetManager.DeleteDecryptFile(_AssetPath);
                }

                // Once a bundle exists, the request is disposed to free its raw data; if both
                // attempts gave null, the WWW is kept.
                if (_AssetBundle != null)
                {
                    // quick release compressed asset bundle raw data in memory
                    NetClient.DisposeWWW(_WWW);
                    _WWW = null;
                }
            }
            else
            {
                // On failure the request is dropped and the reference stays ready with no bundle,
                // so later loads return null.
                NetClient.DisposeWWW(_WWW);
                _WWW = null;
            }
        }
        
        // Archive bytes come from a null-name load, which returns _SingleRes, or first converts
        // the bundle through UnloadRawData and returns its first object.
        if ((_MainResType == AssetResourceType.AudioArchive) && _AudioArchive == null)
        {
            var textAsset = LoadFromAssetBundle(null, AssetResourceType.AudioArchive) as UnityEngine.TextAsset;
            if (textAsset != null)
            {
                _AudioArchive = new Superpowered();
                _AudioArchive.StartLoad(assetPath, textAsset.bytes);
                // After the bytes are handed to StartLoad, the audio case releases both the single
                // object and any bundle; the Lua archive and meta table cases below keep them.
                if (_SingleRes != null)
                {
                    NGUITools.DestroyImmediate(_SingleRes);
                    _SingleRes = null;
                }
                if (_AssetBundle != null)
                {
                    _AssetBundle.Unload(true);
                    _AssetBundle = null;
                }
            }
        }
        else if (_MainResType == AssetResourceType.LuaArchive && _LuaArchive == null)
        {
            var textAsset = LoadFromAssetBundle(null, AssetResourceType.LuaArchive) as UnityEngine.TextAsset;
            if (textAsset != null)
            {
                _LuaArchive = new LuaArchive(string.Empty);
                _LuaArchive.LoadFromData(textAsset.bytes);
            }
        }
        else if (_MainResType == AssetResourceType.MetaTable && _MetaTable == null)
        {
            var textAsset = LoadFromAssetBundle(null, AssetResourceType.MetaTable) as UnityEngine.TextAsset;
            if (textAsset != null)
            {
                _MetaTable = new MetaTable();
                _MetaTable.LoadFromData(textAsset.bytes, (uint)textAsset.bytes.Length);
            }
        }
    }

    [DoNotToLua]
    public void DestroyAsset()
    {
        _IsRequestingWWW = false;
        _IsReady = true;
        ClearGameObjectPool();
        _IsUnloaded = true;
        if (_AssetBundle != null)
        {
            _AssetBundle.Unload(true);
            _AssetBundle = null;
            _LoadedObjects = null;
            _SingleRes = null;
        }
        else
        {
            if (_LoadedObjects != null)
            {
                // Objects are destroyed only if they came from a bundle that was already released;
                // they are also removed from the static depend map so another reference can
                // register them later.
                if (_AssetBundleRawDataUnloaded)
                {
                    foreach (var ett in _LoadedObjects)
                    {
                        if (_DependTargetObjectsMap.ContainsKey(ett.Value))
                        {
                            _DependTargetObjectsMap.Remove(ett.Value);
                        }
                        NGUITools.DestroyImmediate(ett.Value);
                    }
                }
                _LoadedObjects.Clear();
                _LoadedObjects = null;
                _SingleRes = null;
            }
            else if (_SingleRes != null)
            {
                if (_AssetBundleRawDataUnloaded)
                {
                    NGUITools.DestroyImmediate(_SingleRes);
                }
                else
                {
                    // A single object that did not come from a bundle is handed back through
                    // Resources.UnloadAsset instead of being destroyed.
                    UnityEngine.Resources.UnloadAsset(_SingleRes);
                }
                _SingleRes = null;
            }

            // The audio archive is destroyed only in this non-bundle branch; OnLoaded releases the
            // bundle after it creates the archive, so an audio reference normally ends up here.
            if (_AudioArchive != null)
            {
                _AudioArchive.Destroy();
                _AudioArchive = null;
            }
        }

        if (_LuaArchive != null)
        {
            _LuaArchive.Destroy();
            _LuaArchive = null;
        }
        if (_MetaTable != null)
        {
            _MetaTable.Destroy();
            _MetaTable = null;
        }

        // Runs in every case to drop any pending request; _WWW may already be null here.
        NetClient.DisposeWWW(_WWW);
        _WWW = null;
    }

    /// <summary>
    /// Returns an empty string rather than null when the text asset is missing.
    /// </summary>
    public string LoadTextFromAssetBundle(string name)
    {
        var textAsset = LoadFromAssetBundle(name, AssetResourceType.TextAsset) as UnityEngine.TextAsset;
        if (textAsset != null)
        {
            return textAsset.text;
        }
        return string.Empty;
    }

    /// <summary>
    /// Lookup order: not ready gives null; after UnloadRawData the map is searched by the name
    /// without folders plus the type name, so "ui/btn" as GameObject looks up "btnGameObject"; on a
    /// miss, any bundle that is still loaded is searched by full path.
    /// </summary>
    public UnityEngine.Object LoadFromAssetBundle(string name, AssetResourceType resType)
    {
        if (!_IsReady)
        {
            return null;
        }

        if (_LoadedObjects != null)
        {
            if (string.IsNullOrEmpty(name))
            {
                return _SingleRes;
            }
            UnityEngine.Object cachedResObj = null;
            int idx = name.LastIndexOf('/');
            if (idx >= 0)
            {
                name = name.Substring(idx + 1);
            }
            if (_LoadedObjects.TryGetValue(name + GetResType(resType).Name, out cachedResObj))
            {
                return cachedResObj;
            }
        }
        else if (_SingleRes != null && string.IsNullOrEmpty(name))
        {
            return _SingleRes;
        }

        if (_AssetBundle != null)
        {
            // An empty name on a live bundle first converts it to the map, which sets _SingleRes
            // to the first object and may release the bundle.
            if (string.IsNullOrEmpty(name))
            {
                UnloadRawData();
                return _SingleRes;
            }
            string fullName;
            // Audio is loaded by its bare name; other types use the full path from GetName, e.g.
            // asset path "ui/hero", name "btn", GameObject gives
            // "Assets/LiveData/ui/hero/btn.prefab".
            if (resType == AssetResourceType.Audio)
            {
                fullName = name;
            }
            else
            {
                fullName = GetName(name, resType);
            }
            UnityEngine.Object res = _AssetBundle.LoadAsset(fullName);
            return res;
        }
        return null;
    }

    /// <summary>
    /// Pre-incremented before use, so the first fallback key AddLoadedObject makes is "__pn_2".
    /// </summary>
    private int _LoadedInternalObjectIndex = 1;
    
    /// <summary>
    /// The flag must be set before UnloadRawData so the objects get registered and the bundle is
    /// kept; if the map was already built, UnloadRawData returns at once and nothing is registered.
    /// </summary>
    public void SetIsDependedTarget()
    {
        _IsDependTarget = true;
        UnloadRawData();
    }

    // convert assetbundle into object map. the assetbundle can be unload so we get less memory cost. but may cause duplicated file loaded.
    public void UnloadRawData()
    {
        // Returns at once with no bundle or an existing map, so the conversion runs at most once
        // per reference.
        if (_AssetBundle == null || _LoadedObjects != null)
            return;

        _LoadedObjects = new Dictionary<string, Object>();
        Object[] rawObjects = _AssetBundle.LoadAllAssets();
        if (rawObjects.Length > 0)
        {
            _SingleRes = rawObjects[0];
        }
        else
        {
            _SingleRes = null;
        }
        bool allAssetsLoaded = true;
        foreach (Object ett in rawObjects)
        {
            // An object already registered by a depend-target reference is left out of this map
            // entirely, so a name lookup here misses it and falls back to the bundle if it is
            // still loaded.
            if (_DependTargetObjectsMap.ContainsKey(ett))
                continue;

            if (_IsDependTarget)
            {
                _DependTargetObjectsMap.Add(ett, 1);
            }

            System.Type t = ett.GetType();

            // Any GameObject without Script_SpriteStudio_PartsRoot clears allAssetsLoaded and
            // keeps the bundle loaded; one with it also adds its materials, textures and
            // referenced data to the map.
            if (t == typeof(GameObject))
            {
                Script_SpriteStudio_PartsRoot partsRoot = ((GameObject)ett).GetComponent<Script_SpriteStudio_PartsRoot>();
                if (partsRoot != null)
                    LoadSSFromAssetBundle(partsRoot);
                else
                    allAssetsLoaded = false;
            }

            AddLoadedObject(ett, t.Name);
        }
        // Unload(false) drops only the bundle and keeps the objects already loaded; the flag tells
        // DestroyAsset to destroy them itself later.
        if (!_IsDependTarget && allAssetsLoaded)
        {
            _AssetBundleRawDataUnloaded = true;
            _AssetBundle.Unload(false);
            _AssetBundle = null;
        }
    }

    /// <summary>
    /// The same object under its key returns without change. A different object with the same key
    /// logs a warning and tries "__pn_N" keys until one is free: two textures named "icon" store
    /// the first as "iconTexture2D" and the second as "__pn_2". Fallback keys cannot be reached by
    /// name lookups.
    /// </summary>
    private void AddLoadedObject(Object asset, string classTypeName)
    {
        string loadFKey = asset.name + classTypeName;
        string loadKey = loadFKey;
        Object oldAsset = null;
        while (_LoadedObjects.TryGetValue(loadKey, out oldAsset))
        {
            if (oldAsset == asset)
                return;

            Debug.LogWarning("AssetRef same name:" + loadFKey);
            loadKey = "__pn_" + (++_LoadedInternalObjectIndex);
        }
        _LoadedObjects.Add(loadKey, asset);
    }

    /// <summary>
    /// Registers the SpriteStudio materials, their main textures and the referenced data under
    /// their own names, so name lookups still find them once the bundle is released.
    /// </summary>
    private void LoadSSFromAssetBundle(Script_SpriteStudio_PartsRoot partsRoot)
    {
        if (partsRoot.TableMaterial != null)
        {
            foreach (Material mat in partsRoot.TableMaterial)
            {
                if (mat != null)
                {
                    AddLoadedObject(mat, mat.GetType().Name);
                    Texture tex = mat.mainTexture;
                    if (tex != null)
                        AddLoadedObject(tex, tex.GetType().Name);
                }
            }
        }
        if (partsRoot.SpriteStudioDataReferenced != null)
        {
            AddLoadedObject(partsRoot.SpriteStudioDataReferenced, partsRoot.SpriteStudioDataReferenced.GetType().Name);
        }
    }

    #region types: AudioClip

    /// <summary>
    /// Returns -1 when no clip of that name can be loaded.
    /// </summary>
    public float GetAudioClipLength(string name)
    {
        var looper = LoadFromAssetBundle(name, AssetResourceType.Audio) as AudioClip;
        if (looper == null)
        {
            return -1f;
        }
        return looper.length;
    }

    #endregion

    /// <summary>
    /// Returns null once the bundle has been released or never existed; every call loads all assets
    /// again.
    /// </summary>
    public string[] GetAllName()
    {
        if (_AssetBundle != null)
        {
            Object[] assets = _AssetBundle.LoadAllAssets();
            System.Collections.Generic.List<string> nameList = new System.Collections.Generic.List<string>();
            foreach (Object ett in assets)
            {
                nameList.Add(ett.name);
            }
            return nameList.ToArray();
        }

        return null;
    }

    #region private functions

    [DoNotToLua]
    private string GetName(string path, AssetResourceType resType)
    {
        string ext = GetFileExtName(resType);
        string name = "Assets/LiveData/" + this._AssetPath + "/" + path + ext;
        return name;
    }
    #endregion

    #region GameObjectInstantiater

    [DoNotToLua]
    public void CheckGameObjectInstantiater<T>(string prefabName) where T : AssetGameObjectInstantiater, new()
    {
        string pKey = string.IsNullOrEmpty(prefabName) ? Util.GetGameObjectNameFromPathName(_AssetPath) : prefabName;
        if (_GameObjectInstantiaterMap == null)
        {
            _GameObjectInstantiaterMap = new Dictionary<string, AssetGameObjectInstantiater>();
        }
        if (_GameObjectInstantiaterMap.ContainsKey(pKey))
        {
            return;
        }

        T instantiater = new T();
        instantiater.PrefabName = prefabName;
        var go = LoadFromAssetBundle(prefabName, AssetResourceType.GameObject) as GameObject;
        instantiater.GoRes = go;
        _GameObjectInstantiaterMap.Add(pKey, instantiater);
    }

    /// <summary>
    /// Prefers a registered instantiater; otherwise it clones the loaded prefab. Returns null after
    /// a warning when neither gives an object.
    /// </summary>
    public GameObject InstantiatePrefab(string prefabName)
    {
        string pKey = string.IsNullOrEmpty(prefabName) ? Util.GetGameObjectNameFromPathName(_AssetPath) : prefabName;
        GameObject go = null;
        AssetGameObjectInstantiater instantiater = null;
        if (_GameObjectInstantiaterMap != null && _GameObjectInstantiaterMap.TryGetValue(pKey, out instantiater))
        {
            go = instantiater.Instantiate();
        }
        else
        {
            go = LoadFromAssetBundle(prefabName, AssetResourceType.GameObject) as GameObject;
            if (go != null)
            {
                go = UnityEngine.Object.Instantiate(go) as GameObject;
            }
        }
        if (go == null)
        {
            Debug.LogWarning(string.Format("prefab lost!!! bundle:{0}, prefabName:{1}", assetPath, prefabName));
        }
        return go;
    }

    #endregion

    #region async pool functions

    [DoNotToLua]
    public void IncAsyncPrecachingCount()
    {
        _AsyncPrecaching++;
    }

    public void DecAsyncPrecachingCount()
    {
        _AsyncPrecaching--;
    }

    /// <summary>
    /// Works only once per reference: after any PrecacheGameObject call has created the request
    /// list, this returns at once. With a live bundle, each GameObject in it is pooled under its
    /// own name; without one, prefabs are found on disk under Application.dataPath/LiveData.
    /// </summary>
    public void PrecacheAllGameObject(int totalCount, int countPerBatch)
    {
        if (!_IsReady || _IsUnloaded || _PrecacheRequestList != null)
            return;

        // AssetBundle.LoadAllAssets can only load those who are not referenced to external file.
        // so we must load the single GameObject ourselves.
        if (_AssetBundle != null)
        {
            Object[] objs = _AssetBundle.LoadAllAssets();
            if (objs != null)
            {
                foreach (Object obj in objs)
                {
                    GameObject prefab = obj as GameObject;
                    if (prefab != null)
                        PrecacheGameObject(prefab.name, totalCount, countPerBatch);
                }
            }
        }
        else
        {
            try
            {
                // A single prefab file named after the asset path is pooled under the name derived
                // from that path; otherwise the folder is scanned and each file containing
                // ".prefab" after its first character is pooled by the name before that suffix.
                if (File.Exists(Application.dataPath + "/LiveData/" + _AssetPath + ".prefab"))
                {
                    PrecacheGameObject(Util.GetGameObjectNameFromPathName(_AssetPath), totalCount, countPerBatch);
                }
                else
                {
                    string[] assets = Directory.GetFiles(Application.dataPath + "/LiveData/" + _AssetPath);
                    foreach (string a in assets)
                    {
                        string fileName = Path.GetFileName(a);
                        int idx = fileName.IndexOf(".prefab");
                        if (idx > 0)
                        {
                            PrecacheGameObject(fileName.Substring(0, idx), totalCount, countPerBatch);
                        }
                    }
                }
            }
            catch (System.Exception ) 
            {
            }
        }
    }

    /// <summary>
    /// Queues the main object of the reference, requested with a null name, which pools under the
    /// path-derived name.
    /// </summary>
    public void PrecacheMainGameObject(int totalCount, int countPerBatch)
    {
        if (!_IsReady || _IsUnloaded || _PrecacheRequestList != null)
            return;

        // AssetBundle.LoadAllAssets can only load those who are not referenced to external file.
        // so we must load the single GameObject ourselves.
        if (_AssetBundle != null)
        {
            PrecacheGameObject(null, totalCount, countPerBatch);
        }
        else
        {
            PrecacheGameObject(null, totalCount, countPerBatch);
        }
    }

    /// <summary>
    /// Splits totalCount into batches. For a total of 10 and 3 per batch: requestCount is 3 and the
    /// remainder is 1, giving batches of 3, 3, 3 and 1. countPerBatch is clamped to at least 1, and
    /// a total of 0 still creates an empty pool with no batches.
    /// </summary>
    public void PrecacheGameObject(string prefabName, int totalCount, int countPerBatch)
    {
        if (!_IsReady || _IsUnloaded)
            return;

        if (countPerBatch < 1)
            countPerBatch = 1;
        int requestCount = totalCount / countPerBatch;
        int remianCount = totalCount - requestCount * countPerBatch;

        var prefab = LoadFromAssetBundle(prefabName, AssetResourceType.GameObject) as GameObject;
        if (prefab != null)
        {
            // A null name pools under the name derived from the path, where GetPoolGameObject looks.
            if (prefabName == null)
                prefabName = string.Empty;
            string poolKey = prefabName.Length == 0 ? Util.GetGameObjectNameFromPathName(_AssetPath) : prefabName;
            var partsRoot = prefab.GetComponent<Script_SpriteStudio_PartsRoot>();
            if (partsRoot != null)
            {
                // SpriteStudio prefabs get an AssetGameObjectInstantier_SS registered, which
                // InstantiatePrefab then uses whenever the pool is empty.
                CheckGameObjectInstantiater<AssetGameObjectInstantier_SS>(prefabName);
            }

            // Both collections are created together, so a non-null pool map always comes with a
            // non-null request list.
            if (_InstancePool == null)
            {
                _InstancePool = new Dictionary<string, List<GameObject>>();
                _PrecacheRequestList = new List<PrecacheRequest>();
            }
            List<GameObject> subPool;
            // If a pool already exists for this key, nothing more is queued, so repeated calls do
            // not add instances.
            if (_InstancePool.TryGetValue(poolKey, out subPool))
                return;

            subPool = new List<GameObject>();
            _InstancePool[poolKey] = subPool;
            for (int i = 0; i < requestCount; ++i)
            {
                var rq = new PrecacheRequest();
                rq.count = countPerBatch;
                rq.prefab = prefab;
                rq.pool = subPool;
                _PrecacheRequestList.Add(rq);
            }
            if (remianCount > 0)
            {
                var rq = new PrecacheRequest();
                rq.count = remianCount;
                rq.prefab = prefab;
                rq.pool = subPool;
                _PrecacheRequestList.Add(rq);
            }
        }
    }

    /// <summary>
    /// Pops the most recently added instance; it falls back to InstantiatePrefab when there is no
    /// pool or it is empty. When pools exist, an empty name is replaced by the path-derived name
    /// first, and InstantiatePrefab receives that name too.
    /// </summary>
    public GameObject GetPoolGameObject(string prefabName)
    {
        if (_InstancePool != null)
        {
            if (string.IsNullOrEmpty(prefabName))
            {
                prefabName = Util.GetGameObjectNameFromPathName(_AssetPath);
            }
            List<GameObject> subPool;
            if (_InstancePool.TryGetValue(prefabName, out subPool))
            {
                int count = subPool.Count;
                if (count > 0)
                {
                    var go = subPool[count - 1];
                    subPool.RemoveAt(count - 1);
                    return go;
                }
            }
        }
        return InstantiatePrefab(prefabName);
    }

    /// <summary>
    /// The name is used as given, without path-derived substitution, so it must equal the key the
    /// pool was created under. Otherwise the object is destroyed instead of pooled.
    /// </summary>
    public void RecyclePoolGameObject(string prefabName, GameObject go)
    {
        List<GameObject> subPool;
        if (_InstancePool != null && _InstancePool.TryGetValue(prefabName, out subPool))
        {
            go.transform.parent = AppMain.Instance.InstancePoolRoot.transform;
            subPool.Add(go);
        }
        else
        {
            Util.DestroyGameObject(go);
        }
    }

    /// <summary>
    /// Destroys every pooled instance and every instantiater and drops both maps; objects already
    /// handed out are not tracked and are left alone.
    /// </summary>
    private void ClearGameObjectPool()
    {
        if (_InstancePool != null)
        {
            foreach (KeyValuePair<string, List<GameObject>> pair in _InstancePool)
            {
                foreach (GameObject go in pair.Value)
                {
                    Util.DestroyGameObject(go);
                }
            }
            _InstancePool = null;
        }
        if (_GameObjectInstantiaterMap != null)
        {
            foreach (KeyValuePair<string, AssetGameObjectInstantiater> pair in _GameObjectInstantiaterMap)
            {
                pair.Value.Destroy();
            }
            _GameObjectInstantiaterMap = null;
        }
    }

    [DoNotToLua]
    public bool UpdatePrecache()
    {
        if (_MainResType == AssetResourceType.AudioArchive && _AudioArchive != null)
        {
            return _AudioArchive.UpdateLoadProgress();
        }
        else if (_AsyncPrecaching > 0 && _PrecacheRequestList != null && _PrecacheRequestList.Count > 0)
        {
            PrecacheRequest rq = _PrecacheRequestList[_PrecacheRequestList.Count - 1];
            _PrecacheRequestList.RemoveAt(_PrecacheRequestList.Count - 1);
            for (int i = 0; i < rq.count; ++i)
            {
                var go = Object.Instantiate(rq.prefab) as GameObject;
                // New instances are parented under the shared pool root, the same place
                // RecyclePoolGameObject puts returned ones.
                go.transform.parent = AppMain.Instance.InstancePoolRoot.transform;
                rq.pool.Add(go);
            }
            return _PrecacheRequestList.Count > 0;
        }
        return false;
    }

    #endregion

    #region inner lua interface

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public int LoadJsonAsLuaObject(IntPtr l)
    {
        string jsonName = LuaDLL.lua_tostring(l, 2);
        var textAsset = (UnityEngine.TextAsset)LoadFromAssetBundle(jsonName, AssetResourceType.TextAsset);
        if (textAsset == null || textAsset.bytes.Length == 0)
        {
            LuaDLL.lua_pushnil(l);
        }
        else
        {
            Json4Lua.Deserialize(l, textAsset.text);
        }
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    public int LoadAndRunFunctionR1(IntPtr l)
    {
        string funcName = LuaDLL.lua_tostring(l, 2);
        if (luaArchive == null)
        {
            LuaDLL.lua_pushnil(l);
        }
        else
        {
            Util.LuaFunctionCallR(luaArchive, funcName, this.assetPath);
        }
        return 1;
    }

    #endregion

    #region static inner util functions

    /// <summary>
    /// GetName uses this suffix to build full bundle paths; any type not listed falls back to
    /// ".bytes".
    /// </summary>
    public static string GetFileExtName(AssetResourceType resType)
    {
        switch (resType)
        {
            case AssetResourceType.Texture:
                return ".png";
            case AssetResourceType.UIGameObject:
                return ".prefab";
            case AssetResourceType.GameObject:
                return ".prefab";
            case AssetResourceType.Live2D:
                return ".bytes";
            case AssetResourceType.TextAsset:
                return ".bytes";
            case AssetResourceType.Audio:
                return ".mp3";
            case AssetResourceType.FontTTF:
                return ".ttf";
            case AssetResourceType.AudioArchive:
            case AssetResourceType.LuaArchive:
            case AssetResourceType.MetaTable:
                return ".bytes";
            case AssetResourceType.ScriptObject:
                return ".asset";
            case AssetResourceType.Shader:
                return ".shader";
            default:
                return ".bytes";
        }
    }

    /// <summary>
    /// The returned type's Name is the suffix of the map keys, so it must equal the runtime type
    /// name that UnloadRawData stores; for example Texture maps to Texture2D, matching
    /// "iconTexture2D".
    /// </summary>
    public static System.Type GetResType(AssetResourceType resType)
    {
        switch (resType)
        {
            case AssetResourceType.Texture:
                return typeof(Texture2D);
            case AssetResourceType.UIGameObject:
                return typeof(GameObject);
            case AssetResourceType.GameObject:
                return typeof(GameObject);
            case AssetResourceType.Live2D:
                return typeof(TextAsset);
            case AssetResourceType.TextAsset:
                return typeof(TextAsset);
            case AssetResourceType.Audio:
                return typeof(AudioClip);
            case AssetResourceType.FontTTF:
                return typeof(Font);
            case AssetResourceType.AudioArchive:
            case AssetResourceType.LuaArchive:
            case AssetResourceType.MetaTable:
                return typeof(TextAsset);
            case AssetResourceType.ScriptObject:
                return typeof(ScriptableObject);
            case AssetResourceType.Shader:
                return typeof(Shader);
            default:
                return typeof(Object);
        }
    }
    #endregion

    /// <summary>
    /// Builds a one-line debug listing of the main asset and each object's name and type; returns
    /// null without a bundle.
    /// </summary>
    private string PrintBundleAssets()
    {
        if (_AssetBundle == null)
            return null;

        var objs = _AssetBundle.LoadAllAssets();
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.Append("assets:");
        sb.Append(" main bundle=");
        if (_AssetBundle.mainAsset != null)
        {
            sb.Append(_AssetBundle.mainAsset.name);
        }
        else
        {
            sb.Append("null");
        }
        sb.Append(" === ");
        foreach (Object obj in objs)
        {
            sb.Append(obj.name);
            sb.Append(" ");
            sb.Append(obj.GetType().Name);
            sb.Append("|");
        }
        return sb.ToString();
    }

    #region coroutines

    [DoNotToLua]
    public static IEnumerator CoroutineLoadAssetBundle(AssetReference assetRef, BasicTipWindowType failTipWindowType,
        AssetLoadContext context, System.Action<AssetReference, AssetLoadContext> loadFinishFunc,
        System.Action<AssetReference, AssetLoadContext> preCacheFinishFunc = null)
    {
        assetRef.ManualGrab();
        
        float starTime = UnityEngine.Time.realtimeSinceStartup;
        bool isOvertime = false;
        while (assetRef.IsRequestingWWW)
        {
            yield return null;
        }
        while (!assetRef.isReady)
        {
            // Only the two retry dialog types allow a retry from OK; the flag is also turned on
            // below when another dialog was already showing.
            bool isRetry = failTipWindowType == BasicTipWindowType.Retry_Ignore || failTipWindowType == BasicTipWindowType.Retry_QuitApp;
            
            //1 检查加载故障重试
            //1.1 localLoad(或者刚刚) -> localFail ->
            while (assetRef.www != null && !assetRef.www.isDone)
            {
                yield return null;
                if (UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                {
                    isOvertime = true;
                    break;
                }
            }
            int _LoadAssetTipHandle = -1;
            int retryCount = 0;
            // Up to two automatic retries, each after a 0.5 s pause, rebuilding the request from
            // _WWWUrl and restarting the 60 s window.
            while ((isOvertime || (assetRef.www != null && !string.IsNullOrEmpty(assetRef.www.error))) && retryCount < 2)
            {
                if (assetRef.www != null)
                {
                    NetClient.DisposeWWW(assetRef.www);
					assetRef.www = null;
                }
                yield return new WaitForSeconds(0.5f);
                retryCount++;
                isOvertime = false;
                starTime = UnityEngine.Time.realtimeSinceStartup;
				assetRef.www = HttpDNSUtils.CreateWWW(assetRef._WWWUrl, null, null, true);
                while (assetRef.www != null && !assetRef.www.isDone)
                {
                    yield return null;
                    if (UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                    {
                        isOvertime = true;
                        break;
                    }
                }
            }
            // Stays here until the request succeeds, the user cancels, or OK is pressed on a
            // dialog without retry. The handle starts at -1, so the first pass logs, tracks and
            // reports the failure.
            while (isOvertime || (assetRef.www != null && !string.IsNullOrEmpty(assetRef.www.error)))
            {
                if (_LoadAssetTipHandle <= 0)
                {
                    string wwwError = string.Empty;
                    if (assetRef.www != null)
                    {
                        wwwError = assetRef.www.error;
                    }
                    else
                    {
                        wwwError = "over asset load time.";
                    }
                    UnityEngine.Debug.LogError("Failed load asset_bundle www: " + assetRef._WWWUrl + " error:" + wwwError);

                    System.Collections.Hashtable map = new System.Collections.Hashtable();
                    map.Add("url", assetRef._WWWUrl);
                    map.Add("error_msg", wwwError);
                    map.Add("a_quality", AssetManager.CurrentQuality);
                    BritetixTracker.UserTrack_101("assets_error", "download", map);

                    // A failed local read (loc 1) switches to the server and leaves this loop so
                    // the outer loop waits on the new request; because StartReloadFromServer sets
                    // loc to 0, a second failure goes on to the dialog.
                    if (assetRef._AssetInfo.loc == 1)
                    {
                        //1.3 localFail -> 1 startReload
                        isOvertime = false;
                        starTime = UnityEngine.Time.realtimeSinceStartup;
                        assetRef.StartReloadFromServer();
                        break;
                    }

                    yield return new UnityEngine.WaitForSeconds(1.5f);
                    // If some other dialog is open, it waits for that one to close and marks the
                    // failure retryable without opening its own; the handle stays unset, so the
                    // next pass reports the failure again.
                    if (BasicTipWindow.hasAnyOpenDialog)
                    {
                        do
                        {
                            yield return null;
                        } while (BasicTipWindow.hasAnyOpenDialog);
                        isRetry = true;
                    }
                    else
                    {
                        string tipString = isOvertime ? BootStringTable.Get("NetOvertime") : BasicTipWindow.GetWWWErrorTip(wwwError);
                        _LoadAssetTipHandle = BasicTipWindow.TryShowCoroutineDialog(failTipWindowType, tipString, null, null, null);
                    }
                }
                // OK with retry restarts the request from the same URL with a fresh 60 s window;
                // the loop condition then checks the new result.
                if (BasicTipWindow.IsOkClicked(_LoadAssetTipHandle))
                {
                    BasicTipWindow.HideDialog(ref _LoadAssetTipHandle);
                    if (isRetry)
                    {
					    //1.2 localFail -> locked -> localLoad
                        retryCount++;
                        isOvertime = false;
                        starTime = UnityEngine.Time.realtimeSinceStartup;
                        if (assetRef.www != null)
                        {
                            NetClient.DisposeWWW(assetRef.www);
                            assetRef.www = null;
                        }
					    assetRef.www = HttpDNSUtils.CreateWWW(assetRef._WWWUrl, null, null, true);
                        while (assetRef.www != null && !assetRef.www.isDone)
                        {
                            yield return null;
                            if (UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                            {
                                isOvertime = true;
                                break;
                            }
                        }
                    }
                    else
                    {
					    //1.4 localFail -> QuitApp
                        break;
                    }
                }
                else if (BasicTipWindow.IsCancelClicked(_LoadAssetTipHandle))
                {
					BasicTipWindow.HideDialog(ref _LoadAssetTipHandle);
                    //1.9 localFail -> QuitApp
                    break;
                }
                else
                {
                    yield return null;
                    if (UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                    {
                        isOvertime = true;
                    }
                }
            }
            // Any failure that reaches here marks the reference ready with no bundle, and the code
            // still goes on to loadFinishFunc, so callers have to handle missing content.
            if (isOvertime || assetRef.www == null || !string.IsNullOrEmpty(assetRef.www.error))
            {
                assetRef.OnLoaded(false);
                break;
            }
            else if(assetRef.www.isDone)// 防止code write error!
            {
                byte[] data = assetRef.www.bytes;

                // Data that fails validation is fetched again from the server, and the outer loop
                // repeats on the new request.
                if (assetRef.IsReadCachedFile || AssetCache.IsFileValid(assetRef.assetPath, data, (uint)data.Length))
                {
                    assetRef.OnLoaded(true);
                    break;
                }

                assetRef.StartReloadFromServer();
                UnityEngine.Debug.LogError("reloading asset_bundle from server. crc check error: " + assetRef._WWWUrl);

                System.Collections.Hashtable map = new System.Collections.Hashtable();
                map.Add("url", assetRef._WWWUrl);
                map.Add("a_quality", AssetManager.CurrentQuality);
                map.Add("error_msg", "reloading asset_bundle from server. crc check error");
                BritetixTracker.UserTrack_101("assets_error", "download", map);
            }
        }
        // Raising the counter lets UpdatePrecache run the batches that loadFinishFunc queues.
        assetRef.IncAsyncPrecachingCount();
        loadFinishFunc.Invoke(assetRef, context);
        while (assetRef.UpdatePrecache())
            yield return null;
        assetRef.DecAsyncPrecachingCount();
        if (preCacheFinishFunc != null)
            preCacheFinishFunc.Invoke(assetRef, context);

        // Releases the grab taken at the start; if nothing else holds the reference, this call
        // destroys it.
        assetRef.UnGrab();
    }

    [DoNotToLua]
    public static IEnumerator CoroutineLoadAssetBundleSimple(AssetReference assetRef, AssetLoadContext context,
        System.Action<AssetReference, AssetLoadContext> loadFinishFunc, bool isRetry = true, 
        System.Action<AssetReference, AssetLoadContext> preCacheFinishFunc = null)
    {

        assetRef.ManualGrab();
        
        float starTime = UnityEngine.Time.realtimeSinceStartup;
        bool isOvertime = false;
        while (assetRef.IsRequestingWWW)
        {
            yield return null;
        }
        while (!assetRef.isReady)
        {
            while (assetRef.www != null && !assetRef.www.isDone)
            {
                yield return null;
                if (UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                {
                    isOvertime = true;
                    break;
                }
            }
            int retryCount = 0;
            while ((isOvertime || (assetRef.www != null && !string.IsNullOrEmpty(assetRef.www.error))) && retryCount < 2)
            {
                if (assetRef.www != null)
                {
                    NetClient.DisposeWWW(assetRef.www);
                    assetRef.www = null;
                }
                yield return new WaitForSeconds(0.5f);
                retryCount++;
                isOvertime = false;
                starTime = UnityEngine.Time.realtimeSinceStartup;
                assetRef.www = HttpDNSUtils.CreateWWW(assetRef._WWWUrl, null, null, true);
                while (assetRef.www != null && !assetRef.www.isDone)
                {
                    yield return null;
                    if (UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                    {
                        isOvertime = true;
                        break;
                    }
                }
            }
            if (isOvertime || assetRef.www == null || !string.IsNullOrEmpty(assetRef.www.error))
            {
                assetRef.OnLoaded(false);
                break;
            }
            byte[] bytes = assetRef.www.bytes;

            if (assetRef.IsReadCachedFile || AssetCache.IsFileValid(assetRef.assetPath, bytes, (uint)bytes.Length))
            {
                assetRef.OnLoaded(true);
                break;
            }

            assetRef.StartReloadFromServer();
            UnityEngine.Debug.Log("reloading asset_bundle from server. crc check error: " + assetRef._WWWUrl);
        }
        assetRef.IncAsyncPrecachingCount();
        loadFinishFunc.Invoke(assetRef, context);
        while (assetRef.UpdatePrecache())
            yield return null;
        assetRef.DecAsyncPrecachingCount();
        if (preCacheFinishFunc != null)
            preCacheFinishFunc.Invoke(assetRef, context);

        assetRef.UnGrab();
    }

    [DoNotToLua]
    public static IEnumerator CoroutineLoadWWW(UnityEngine.WWW www, uint crc, BasicTipWindowType failTipWindowType,
        AssetLoadContext context, System.Action<UnityEngine.WWW, AssetLoadContext> finishFunc)
    {
        float starTime = UnityEngine.Time.realtimeSinceStartup;
        bool isOvertime = false;

        while (true)
        {
            while (!www.isDone)
            {
                yield return null;
                if (UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                {
                    isOvertime = true;
                    break;
                }
            }
            bool isRetry = failTipWindowType == BasicTipWindowType.Retry_Ignore || failTipWindowType == BasicTipWindowType.Retry_QuitApp;
            int _LoadWWWTipDialogHandle = -1;
            // Loops until the request succeeds, the user cancels, or OK is pressed without retry;
            // a retry replaces the local www with a new request for the same URL.
            while (isOvertime || !string.IsNullOrEmpty(www.error))
            {
                if (_LoadWWWTipDialogHandle <= 0)
                {
                    string wwwError = string.Empty;
                    if (www != null)
                    {
                        wwwError = www.error;
                    }
                    else
                    {
                        wwwError = "over asset load time.";
                    }
                    UnityEngine.Debug.Log("Failed load www:" + www.url + "  error:" + wwwError);

                    yield return new UnityEngine.WaitForSeconds(1.5f);
                    if (BasicTipWindow.hasAnyOpenDialog)
                    {
                        do
                        {
                            yield return null;
                        } while (BasicTipWindow.hasAnyOpenDialog);
                        isRetry = true;
                    }
                    else
                    {
                        string tipString = isOvertime ? BootStringTable.Get("NetOvertime") : BasicTipWindow.GetWWWErrorTip(www.error);
                        _LoadWWWTipDialogHandle = BasicTipWindow.TryShowCoroutineDialog(failTipWindowType, tipString, null, null, null);
                    }
                }
                if (BasicTipWindow.IsOkClicked(_LoadWWWTipDialogHandle))
                {
                    BasicTipWindow.HideDialog(ref _LoadWWWTipDialogHandle);
                    if (isRetry)
                    {
                        starTime = UnityEngine.Time.realtimeSinceStartup;
                        isOvertime = false;
                        string url = www.url;
                        NetClient.DisposeWWW(www);
                        www = null;
                        www = HttpDNSUtils.CreateWWW(url, null, null, true);
                        while (!www.isDone)
                        {
                            yield return null;
                            if (UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                            {
                                isOvertime = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }
                else if (BasicTipWindow.IsCancelClicked(_LoadWWWTipDialogHandle))
                {
					BasicTipWindow.HideDialog(ref _LoadWWWTipDialogHandle);
					break;
                }
                else
                {
                    yield return null;
                    // Once isOvertime is set it is not set again, which keeps the dialog tip that
                    // was chosen at that moment.
                    if (!isOvertime && UnityEngine.Time.realtimeSinceStartup - starTime > 60.0f)
                    {
                        isOvertime = true;
                    }
                }
            }
            // A crc of 0 ends the loop on success; with a non-zero crc the data must match it, or
            // the request is disposed and created again.
            if (isOvertime || www == null || !string.IsNullOrEmpty(www.error) || crc == 0 || Crc32.CalCrc32(www.bytes, 0u, (uint)www.bytes.Length) == crc)
            {
                break;
            }
            else
            {
                string url = www.url;
                NetClient.DisposeWWW(www);
                www = HttpDNSUtils.CreateWWW(url, null, null, true);
                UnityEngine.Debug.Log("reloading www from server. crc check error: " + url);
            }
        }
        finishFunc.Invoke(www, context);
    }
    #endregion

    /// <summary>
    /// Logs the URL and then either every map entry or, when no map exists, the single object.
    /// </summary>
    public void PrintLoadedObjects()
    {
        Debug.Log("AssetRef url:" + _WWWUrl);
        if (_LoadedObjects != null)
        {
            foreach (var kvp in _LoadedObjects)
            {
                Debug.LogFormat("AssetRef key:{0} value:{1}", kvp.Key, kvp.Value);
            }
        }
        else
        {
            Debug.Log("AssetRef single:" + _SingleRes);
        }
    }
    
    [StructLayout(LayoutKind.Sequential)]
    private struct PrecacheRequest
    {
        public UnityEngine.GameObject prefab;
        public int count;
        public System.Collections.Generic.List<UnityEngine.GameObject> pool;
    }
}
