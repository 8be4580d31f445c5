/*
 * Loads a batch of asset bundles strictly one after another. Items are collected with Add, then
 * AsyncLoadAll starts the first load, and each load's finish callback starts the next one, while a
 * coroutine polls until the ready count reaches the item count and then runs the finish callback.
 * A command id is bumped on every Clear, AddLoadItem and start, and each in-flight callback
 * compares the id it captured with the current one, so callbacks from a cleared or restarted run
 * do nothing. Each loaded reference is grabbed manually and is un-grabbed by Clear or Remove; a
 * finalizer hands still-held items to AppMain unless DepressUnGrab is set.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 资源加载队列
/// 用来做批量资源读取（用于SplashUI阶段的资源批量加载）
/// 重要：资源加载包括本地资源和远程下载，并且不能确定哪个先读完成，所以不宜通过回调嵌套的方式加载：
/// 举例：要加载A、B、C、D四个资源
/// 不要这样写嵌套调用，静态资源加载和远程下载的资源读取返回回调时间不一样，可能1,2没加载完就开始加载3,4了
/// AssetReference.AsyncLoadAssetBundle(A, delegate() {
///       AssetReference.AsyncLoadAssetBundle(B, delegate() {
///          AssetReference.AsyncLoadAssetBundle(C, delegate() {
///             AssetReference.AsyncLoadAssetBundle(D, null);
///          });
///       });
/// });
/// </summary>

public class AssetLoadItem
{
	public string ResName;
	public AssetResourceType ResType;
	/// <summary>
	/// Created on the first non-null callback; OnLoaded runs the callbacks in insertion order and
	/// then empties the list, so each one fires at most once per OnLoaded.
	/// </summary>
	List<System.Action<AssetReference>> _callbacks;
	public AssetReference ResRef;

	public virtual void OnLoaded()
	{
		if(_callbacks == null)
			return;
		for(int i = 0; i < _callbacks.Count; i++)
		{
			System.Action<AssetReference> callback = _callbacks[i];
			if(callback != null)
				callback(this.ResRef);
		}
		_callbacks.Clear();
	}

	public virtual void AddCallBack(System.Action<AssetReference> callback)
	{
		if(callback == null)
			return;
		if(_callbacks == null)
			_callbacks = new List<System.Action<AssetReference>>();
		_callbacks.Add(callback);
	}
}

[CustomLuaClass]
public class AssetLoadQueue
{
	bool _IsLoading = false;
	System.Action _FinishCallBack = null;
	List<AssetLoadItem> _LoadItems = new List<AssetLoadItem>();
	/// <summary>
	/// Run token starting at 1; load callbacks carry the value from when they were issued and are
	/// ignored once it has moved on.
	/// </summary>
	int _StartCmdID = 1;
	int _ReadyCount = 0;
	/// <summary>
	/// When true, Clear and the finalizer leave every reference grabbed, so whoever set it owns
	/// releasing them.
	/// </summary>
	bool _DepressUnGrab = false;

	[DoNotToLua]
	public List<AssetLoadItem> Items {get{return _LoadItems;}}
	public bool IsLoading {get{return _IsLoading;}}
	/// <summary>
	/// An empty queue reports 1; with 3 of 4 items ready, 3 / 4 gives 0.75.
	/// </summary>
	public float Progress {get{return _LoadItems.Count == 0 ? 1.0f : (float)_ReadyCount / (float)(_LoadItems.Count);}}
	public int TotalCount {get{return _LoadItems.Count;}}
	public int ReadyCount {get{return _ReadyCount;}}
	public bool DepressUnGrab {get{return _DepressUnGrab;} set{_DepressUnGrab = value;}}

	~AssetLoadQueue()
	{
		// Items still held when the queue is collected go to AppMain instead of being un-grabbed
		// here; nulling the list stops a second handover.
		if(!_DepressUnGrab && _LoadItems != null && _LoadItems.Count > 0 && AppMain.Instance != null)
		{
			AppMain.Instance.AddLeakedAssetLoadItem(_LoadItems);
			_LoadItems = null;
		}
	}
		
	public void Clear()
	{
		// Bumping the id first makes pending callbacks of the current run no-ops and makes
		// CoroutineLoad exit without calling the finish callback.
		_StartCmdID ++;
		_IsLoading = false;
		_ReadyCount = 0;

		if(!_DepressUnGrab)
		{
			foreach(AssetLoadItem item in _LoadItems)
			{
				if(item.ResRef == null)
					Debug.LogError("AssetLoadQueue AssetLoadItem ResRef is Null, resName:" + item.ResName);
				else
					item.ResRef.UnGrab();
			}
		}
		_LoadItems.Clear();
	}

	public void Add(string resName, AssetResourceType resType)
	{
		// An item with the same name and type is not added twice.
		if(CheckItem(resName, resType))
			return;
		AssetLoadItem item = new AssetLoadItem();
		item.ResName = resName;
		item.ResType = resType;
		AddLoadItem(item);
	}

    [DoNotToLua]
    public void Add(string resName, AssetResourceType resType, System.Action<AssetReference> callback)
	{
		// For a duplicate, the new callback is attached to the existing item instead.
		if(CheckItem(resName, resType, callback))
			return;
		AssetLoadItem item = new AssetLoadItem();
		item.ResName = resName;
		item.ResType = resType;
		item.AddCallBack(callback);
		AddLoadItem(item);
	}

	public void Add1(string resName,AssetResourceType resType,SLua.LuaFunction callback)
	{	
		// The Lua function is disposed right after its first call.
		Add(resName,resType, x=> { callback.call(x); callback.Dispose(); });
	}

	public void Remove(AssetReference assetRef)
	{
		if(assetRef != null)
		{
			// Only the first item holding this reference is removed and un-grabbed; a reference
			// not in the queue is left untouched.
			for(int i = 0, c = _LoadItems.Count; i < c; i++)
			{
				if(_LoadItems[i].ResRef == assetRef)
				{
					assetRef.UnGrab();
					_LoadItems.RemoveAt(i);
					return;
				}
			}
		}
	}

	public void AsyncLoadAll(SLua.LuaFunction finishCallBack)
	{
		AsyncLoadAll(()=>
		{
			if(finishCallBack != null)
			{
				finishCallBack.call();
				finishCallBack.Dispose();
			}
		});
	}

    [DoNotToLua]
    public void AsyncLoadAll(System.Action finishCallBack)
	{
		_FinishCallBack = finishCallBack;
		AsyncLoadAll();
	}

	[DoNotToLua]
	public void AddLoadItem(AssetLoadItem item)
	{
		// Items added while a run is in progress are dropped.
		if(_IsLoading)
			return;
		_StartCmdID++;
		_LoadItems.Add(item);
	}

	[DoNotToLua]
    private bool CheckItem(string resName, AssetResourceType resType, System.Action<AssetReference> callback = null)
	{
		for(int i = 0, c = _LoadItems.Count; i < c; i++)
		{
			AssetLoadItem item = _LoadItems[i];
			if(item.ResName == resName && item.ResType == resType)
			{
				if(callback != null)
					item.AddCallBack(callback);
				return true;
			}
		}
		return false;
	}

	[DoNotToLua]
	public Coroutine AsyncLoadAll()
	{
		PrintLoadList();
		return AsyncLoadAll(AppMain.Instance.AppHolder);
	}

	void PrintLoadList()
	{
	}

	[DoNotToLua]
	public Coroutine AsyncLoadAll(MonoBehaviour coroutineHodler)
	{
		// A second call during a run returns null and leaves the first run and its finish callback
		// in place.
		if(_IsLoading)
			return null;
		_IsLoading = true;
		_StartCmdID ++;
		// Resetting the count restarts from the first item, so a fresh run reloads every item.
		_ReadyCount = 0;
		LoadAssetQueue();
		return coroutineHodler.StartCoroutine(CoroutineLoad());
	}

	void LoadAssetQueue()
	{
		// Stops the chain once every item has been counted ready; an empty queue loads nothing.
		if(_ReadyCount >= _LoadItems.Count)
			return;
		AssetLoadItem item = _LoadItems[_ReadyCount];
        // Map lookups in AssetManager may return an existing reference, and the manual grab keeps
        // it alive until Clear or Remove.
        item.ResRef = AssetManager.LoadAssetBundle(item.ResName, item.ResType);
		item.ResRef.ManualGrab();
		// The first delegate fires the item's callbacks when its bundle is loaded; the second
		// counts it ready and recurses to start the next item, which is what keeps loads
		// sequential.
		AppMain.Instance.StartCoroutine(AssetReference.CoroutineLoadAssetBundle(item.ResRef, BasicTipWindowType.Retry_Ignore, new AssetLoadContext(_StartCmdID, item), (AssetReference _assetRef, AssetLoadContext context) => 
        {
            if (context.cmd == _StartCmdID)
            {
                (context.param1 as AssetLoadItem).OnLoaded();
            }
		}, (AssetReference _assetRef, AssetLoadContext context) => 
		{
			if (context.cmd == _StartCmdID)
			{
				_ReadyCount ++;
				LoadAssetQueue();
			}
		}));
	}

	/// <summary>
	/// Waits until every item is ready or the command id changes. A stale run leaves the loading
	/// state and the finish callback to the run that replaced it.
	/// </summary>
	IEnumerator CoroutineLoad()
	{
		int curCmdID = _StartCmdID;
		while(_LoadItems.Count > _ReadyCount && curCmdID == _StartCmdID)
			yield return null;
		if(curCmdID != _StartCmdID)
			yield break;
		_IsLoading = false;
		if(_FinishCallBack != null)
		{
			_FinishCallBack();
			_FinishCallBack = null;
		}
	}
}
