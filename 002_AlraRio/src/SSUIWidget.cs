/*
 * Hosts a SpriteStudio animation inside an NGUI widget. The widget fills only a zero-area, fully
 * transparent quad, while a child draw-manager view object, created on demand, renders the
 * animation at a render queue taken from the widget's draw call. Content arrives through SetSS or
 * AsyncLoadAndSetSS, both wrapped in an SSInstance, or through the editor resource ResSS, which is
 * instantiated directly and held in _PartsRoot. The Play methods route to whichever source is
 * present and report the end through callbacks. Clear invalidates pending async loads, and
 * destruction releases the instance, the registered materials and the placeholder material.
 */
using UnityEngine;
using System.Collections.Generic;

public class SSUIWidget : UIWidget
{
	#region fields
	private SSInstance _SSInstance = null;

	public GameObject ResSS;
	/// <summary>
	/// Copied to the draw-manager view when the view is created; SetDepressMeshCache also updates a
	/// view that already exists.
	/// </summary>
	public bool DepressMeshCache;

	/// <summary>
	/// ss的渲染统一由此管理
	/// </summary>
	private Script_SpriteStudio_DrawManagerView _DrawMangerView;
	private bool _NeedDestroyDrawManagerView;
	private GameObject _GOSS = null;
	
	/// <summary>
	/// _SelfDestroyPartsRoot = true 时，_PartsRoot为_GOSS的组件，
	/// 值为false, _PartsRoot的时候，_PartsRoot允许不是_GOSS的组件
	/// </summary>
	private Script_SpriteStudio_PartsRoot _PartsRoot = null;
	/// <summary>
	/// When true, Clear destroys _GOSS. SetGameObject sets it from its argument, and both SS
	/// loading paths set it false, so Clear leaves that object to SSInstance.Clear.
	/// </summary>
	private bool _SelfDestroyPartsRoot = true;
	/// <summary>
	/// Passed to each SSInstance as enableGameObjectPool.
	/// </summary>
	private bool _EnablePooledSSGameObject = true;
	/// <summary>
	/// Number of render IDs this widget reserves for itself before its children are numbered.
	/// </summary>
	private uint SSRenderQueueIDCount = 10;

	/// <summary>
	/// 运行时生成的材质，需要在这里释放
	/// </summary>
	private List<Material> _SelfCreatedMaterials = null;
	/// <summary>
	/// Incremented by every Clear; an async load callback acts only if the value is unchanged since
	/// the load began.
	/// </summary>
	private int _AsyncCmdID = 0;
	#endregion

	// -------------------
	#region renderID sort
	private float _rateTime = 0;
	public float RateTime
	{
		get { return _rateTime; }
		set {
			// Forwarded to a live SSInstance; instances created later receive it in SetSS or
			// AsyncLoadAndSetSS.
			_rateTime = value;
			if (_SSInstance != null)
			{
				_SSInstance.RateTime = value;
			}
		}
	}
	/// <summary>
	/// Added to the base render queue in OnDrawCallChanged.
	/// </summary>
	public int sRenderIdOffset;
	/// <summary>
	/// When set, its renderID replaces the draw call's renderQueue as the base.
	/// </summary>
	public UIRect RenderOffsetBaseUI;

	/// <summary>
	/// Editor Use
	/// </summary>
	/// <param name="drawView"></param>
	public void SetDrawManagerView(Script_SpriteStudio_DrawManagerView drawView)
	{
	}

    public Script_SpriteStudio_PartsRoot PartsRoot
    {
		get { return _SSInstance != null ? _SSInstance.PartsRoot : _PartsRoot; }
    }

	public Script_SpriteStudio_DrawManagerView DrawManagerView 
	{
		get { return _DrawMangerView; }
	}

	/// <summary>
	/// 强制不能使用mesh cache来复用
	/// 比如不统一动画播放的状态下添加进来会出现闪现错误状态
	/// </summary>
	public void ClearSSMeshCache()
	{
		// Resets the mesh cache on whichever root is current: the SSInstance's root or the
		// directly held one.
		Script_SpriteStudio_PartsRoot root = PartsRoot;
		if (root != null && PartsRoot.SpriteStudioDataReferenced != null)
		{
			PartsRoot.SpriteStudioDataReferenced.ResetMeshCache();
		}
	}

	public void SetDepressMeshCache()
	{
		// Also turns off game-object pooling for the current SSInstance and any created later.
		DepressMeshCache = true;
		if (DrawManagerView != null)
		{
			DrawManagerView.DepressMeshCache = true;
		}
		_EnablePooledSSGameObject = false;
		if (_SSInstance != null)
		{
			_SSInstance.enableGameObjectPool = _EnablePooledSSGameObject;
		}
	}
	
	public void Start()
	{
		base.Start();
		CheckLoadSS();
	}

	public override uint SetAndUpdateRenderID(uint curRenderID)
	{
		// Example: called with 100, the widget takes IDs 100 to 109 and its children start at 110.
		// If the children return 116, then _EndRenderID becomes 115 and 116 is returned.
		_StartRenderID = curRenderID;
		curRenderID += SSRenderQueueIDCount;

		BetterList<UIRect> list = SortedChildren;

		if (list != null)
		{
			for (int i = 0, imax = list.size; i < imax; i++)
				curRenderID = list.buffer[i].SetAndUpdateRenderID(curRenderID);
		}

		_EndRenderID = curRenderID - 1;

		return curRenderID;
	}

	public void SetRenderOffSet(int kind, int curRenderID)
	{
		// kind is cast directly to KindDrawQueue. Mesh draws that already exist are updated at
		// once so that their queue matches the new setting.
		if (_DrawMangerView != null)
		{
			_DrawMangerView.KindRenderQueueBase = (Library_SpriteStudio.DrawManager.KindDrawQueue)kind;
			_DrawMangerView.OffsetDrawQueue = curRenderID;

			//renderID改变了，meshShader的renderQueue也要修改
			if (_DrawMangerView.ArrayListMeshDraw != null)
			{
				_DrawMangerView.ArrayListMeshDraw.RenderQueueSet(
					_DrawMangerView.KindRenderQueueBase,
					_DrawMangerView.OffsetDrawQueue);
			}
		}
	}

	public override void OnDrawCallChanged()
	{
		// The queue becomes the base plus sRenderIdOffset. For example, a draw-call renderQueue of
		// 3000 with an offset of 2 gives 3002.
		if (drawCall != null && _DrawMangerView != null)
		{
			int preRenderQueue = _DrawMangerView.OffsetDrawQueue;

			_DrawMangerView.KindRenderQueueBase = Library_SpriteStudio.DrawManager.KindDrawQueue.USER_SETTING;
			if (RenderOffsetBaseUI != null)
			{
				_DrawMangerView.OffsetDrawQueue = (int)RenderOffsetBaseUI.renderID + sRenderIdOffset;
			}
			else
			{
				_DrawMangerView.OffsetDrawQueue = (int)(drawCall.renderQueue) + sRenderIdOffset;
			}
			
			//renderID改变了，meshShader的renderQueue也要修改
			if (_DrawMangerView.ArrayListMeshDraw != null)
			{
				_DrawMangerView.ArrayListMeshDraw.RenderQueueSet(
					_DrawMangerView.KindRenderQueueBase,
					_DrawMangerView.OffsetDrawQueue);
			}
		}
	}
	#endregion

	//////////////////////////////////////////////////// overide UIWidget Logic

	private Material _FakeMaterial = null;
	public override Material material
	{
		get
		{
			// Placeholder material on the default NGUI shader, created on first read and destroyed
			// in DoDestroy.
			if (_FakeMaterial == null)
			{
				_FakeMaterial = new Material(ArrayPool.defaultNGUIShader);
			}
			return _FakeMaterial;
		}
	}

	static private Color32 _FillColor = new Color32(0, 0, 0, 0);
	static private Vector3 _FillePos = new Vector3(-1000000000, -1000000000, -1000000000);
	public override void OnFill(
		BetterList<Vector3> verts,
		BetterList<Vector2> uvs,
		BetterList<Color32> cols)
	{
		// All four vertices share one point and the colour has zero alpha, so the quad covers no
		// area.
		verts.Add(_FillePos);
		verts.Add(_FillePos);
		verts.Add(_FillePos);
		verts.Add(_FillePos);

		uvs.Add(Vector2.zero);
		uvs.Add(Vector2.zero);
		uvs.Add(Vector2.zero);
		uvs.Add(Vector2.zero);

		cols.Add(_FillColor);
		cols.Add(_FillColor);
		cols.Add(_FillColor);
		cols.Add(_FillColor);
	}

	#region Create & Destroy
	public void CheckLoadSS()
	{

		if (_DrawMangerView == null)
		{
			// Runs only while no view exists. Any leftover child with this name is destroyed
			// first, so only one such child remains.
			Transform drawChild = transform.FindChild("__GO_DrawMangerView_");
			if (drawChild != null)
			{
				Util.DestroyGameObject(drawChild.gameObject);
				drawChild = null;
			}

			GameObject goDrawManagerView = new GameObject("__GO_DrawMangerView_");
			// The view takes the widget's layer and an identity local transform, so the animation
			// sits on the widget.
			goDrawManagerView.layer = cachedGameObject.layer;
			goDrawManagerView.transform.parent = cachedTransform;
			goDrawManagerView.transform.localPosition = Vector3.zero;
			goDrawManagerView.transform.localScale = Vector3.one;
			goDrawManagerView.transform.localRotation = Quaternion.identity;
			goDrawManagerView.AddComponent<MeshRenderer>();
			goDrawManagerView.AddComponent<MeshFilter>();

			_DrawMangerView = goDrawManagerView.AddComponent<Script_SpriteStudio_DrawManagerView>();
			_NeedDestroyDrawManagerView = true;
			_DrawMangerView.DepressMeshCache = DepressMeshCache;

			//编辑器下可用
			if (ResSS != null)
			{
				// SetSS nulls ResSS, so this only applies to a resource that was assigned before
				// any SetSS call.
				SetGameObject(Instantiate(ResSS) as GameObject, true);
			}
		}
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		DoDestroy();
	}

	public override void OnGameWindowDestroy()
	{
		DoDestroy();
	}

	private void DoDestroy()
	{
		// _GOSS is dropped before Clear runs, so Clear does not destroy that object here. Clear
		// still empties the view and invalidates pending async loads.
		if (_SSInstance != null)
		{
			_SSInstance.Destroy();
			_SSInstance = null;
		}
		_GOSS = null;

		Clear();
		ClearSelfCreatedMaterials();

		if (_FakeMaterial != null)
		{
			NGUITools.DestroyImmediate(_FakeMaterial);
			_FakeMaterial = null;
		}
	}

	/// <summary>
	/// 删除所有内容
	/// </summary>
	public void Clear()
	{
		_AsyncCmdID++;
		if (_DrawMangerView != null)
		{
			_DrawMangerView.Clear();
		}

		// Only an object that SetGameObject was told to own is destroyed, and its PartsRoot is
		// reset first.
		if (_SelfDestroyPartsRoot && _GOSS != null)
		{
			if (_PartsRoot != null)
			{
				_PartsRoot.Reset();
			}
			Util.DestroyGameObject(_GOSS);
			_GOSS = null;
		}
		_PartsRoot = null;

		if (_SSInstance != null)
		{
			_SSInstance.Clear();
		}
	}

	// ----------------------
	// material management
	public void AddSelfCreatedMaterial(Material mat)
	{
        // Materials registered here are destroyed by ClearSelfCreatedMaterials, which DoDestroy
        // calls.
        if (_SelfCreatedMaterials == null)
        {
            _SelfCreatedMaterials = new List<Material>();
        }
		_SelfCreatedMaterials.Add(mat);
	}

	public void ClearSelfCreatedMaterials()
	{
		if (_SelfCreatedMaterials != null)
		{
			int maxCount = _SelfCreatedMaterials.Count;
			for (int i = 0; i < maxCount; i++)
			{
				Material mat = _SelfCreatedMaterials[i];
				NGUITools.DestroyImmediate(mat);
			}
			_SelfCreatedMaterials.Clear();
		}
	}

	/// <summary>
	/// 异步获取SS资源，这个过程会比较久，所以外部需要使用回调来处理资源加载完成的逻辑 
	/// </summary>
	/// <param name="strResPath"></param>
	/// <param name="readyCallback"></param>
	public void AsyncLoadAndSetSS(string strResPath, string prefabName, SLua.LuaFunction readyCallback)
	{
		// Clear runs first, which also makes any earlier async load stale.
		Clear();
		CheckRegisterToGameWindow();
		CheckLoadSS();

		if (_SSInstance == null)
		{
			//new _DrawMangerView,用已有view会因为chache而报错
			_SSInstance = new SSInstance(_DrawMangerView);
			_SSInstance.enableGameObjectPool = _EnablePooledSSGameObject;
		}
		else
		{
			_SSInstance.Clear();
		}
		_SSInstance.RateTime = RateTime;

		// Example: the load starts with a counter of 4, and a Clear before completion makes it 5.
		// The callback then skips both the parenting and readyCallback.
		int cmdId = _AsyncCmdID;
		_SSInstance.AsyncLoad(strResPath, prefabName, delegate(AssetReference resReference)
		{
			if (cmdId == _AsyncCmdID)
			{
				// Recreates the view if it is missing by now, before the loaded object is moved
				// under it.
				CheckLoadSS();

				_GOSS = _SSInstance.PartsRoot != null ? _SSInstance.PartsRoot.gameObject : null;
				if (_GOSS != null)
				{
					_GOSS.transform.parent = _DrawMangerView.transform;
					_GOSS.transform.localPosition = Vector3.zero;
					_GOSS.transform.localScale = Vector3.one;
					_GOSS.transform.localRotation = Quaternion.identity;
					if (_GOSS.transform.parent == null)
					{
						Debug.LogError("==========2 PartsRoot.gameObject parent is null");
					}
					// The loaded object belongs to the SSInstance, so Clear must not destroy it.
					_SelfDestroyPartsRoot = false;
				}
				else
				{
					Debug.LogError("==========2 PartsRoot.gameObject is null");
				}

				// Called even when no PartsRoot arrived, as long as this load is still current.
				if (readyCallback != null)
				{
					readyCallback.call();
				}
			}
		});
	}

	public bool SetSS(
		AssetReference resRef,
		string prefabName)
	{
		// Loads synchronously. Returns true only when a PartsRoot object was produced and moved
		// under the view.
		CheckRegisterToGameWindow();

		Clear();

		//编辑用的资源置空
		ResSS = null;

		CheckLoadSS();

		if (_SSInstance == null)
		{
			//new _DrawMangerView,用已有view会因为chache而报错
			_SSInstance = new SSInstance(_DrawMangerView);
			_SSInstance.enableGameObjectPool = _EnablePooledSSGameObject;
		}
		else
		{
			_SSInstance.Clear();
		}
		_SSInstance.RateTime = RateTime;
		_SSInstance.SetSS(resRef, prefabName);

		Script_SpriteStudio_PartsRoot partsRoot = _SSInstance.PartsRoot;
		//ss资源是可选的
		if (partsRoot != null)
		{
			_GOSS = _SSInstance.PartsRoot.gameObject;
			if (_GOSS == null)
			{
				Debug.LogError("=======PartsRoot.gameObject is NULL");
			}

			if (_GOSS != null)
			{
				_GOSS.transform.parent = _DrawMangerView.transform;
				_GOSS.transform.localPosition = Vector3.zero;
				_GOSS.transform.localScale = Vector3.one;
				_GOSS.transform.localRotation = Quaternion.identity;
				_SelfDestroyPartsRoot = false;
				// Unlike the async path, this path also gives the loaded object the widget's
				// layer.
				Util.SetSceneLayer(_GOSS, cachedGameObject.layer);

				if (_GOSS.transform.parent == null)
				{
					Debug.LogError("======PartsRoot.gameObject Parent is NULL");
				}
				return true;
			}
		}
		return false;
	}
	#endregion

	#region 供lua调用接口
	public void PlayOnce(string animName, SLua.LuaFunction luaFunc, string labelStart, string labelEnd)
	{
		// Adapts the Lua function to the Action overload; it receives true when playback was
		// interrupted.
		PlayOnce
		(
			animName,
			delegate(bool isInterrupted)
			{
				if (luaFunc != null)
					luaFunc.call(isInterrupted);
			},
			labelStart, 
			labelEnd
		);
	}

	public void PlayOnce(string animName, System.Action<bool> callback, string labelStart, string labelEnd)
	{
		// Plays once through the SSInstance if there is one, otherwise through the directly held
		// root, otherwise reports an interruption at once.
		if (_SSInstance != null)
		{
			Library_SpriteStudio.FunctionCallBackPlayEndParts playEnd = null;
			if (callback != null)
			{
				// Clears the root's end handler before invoking callback; callback gets true when
				// the GameObject passed in is null.
				playEnd = delegate(GameObject go)
				{
					if (_SSInstance != null && _SSInstance.PartsRoot != null)
					{
						_SSInstance.PartsRoot.FunctionPlayEnd = null;
					}
					callback(go == null);
					return true;
				};
			}

			_SSInstance.PlayAnimation(animName, 1, playEnd, labelStart, labelEnd);
		}
		else if (_PartsRoot != null)
		{
			_PartsRoot.CheckInitialize();
			// Fires any pending end handler with null, so an earlier PlayOnce caller is told it
			// was interrupted.
			ClearAnimationCallback();

			if (_PartsRoot != null)
			{
				// A null or empty name plays animation index 0.
				int animIndex = string.IsNullOrEmpty(animName) ? 0 : _PartsRoot.AnimationGetIndexNo(animName);
				_PartsRoot.AnimationPlay(animIndex, 1, -1,
										 RateTime, Script_SpriteStudio_PartsRoot.PlayStyle.NO_CHANGE, string.Empty, int.MinValue, string.Empty, int.MaxValue);

				if (callback != null)
				{
					_PartsRoot.FunctionPlayEnd = delegate(GameObject go)
					{
						_PartsRoot.FunctionPlayEnd = null;
						callback(go == null);
						return true;
					};
				}
			}
		}
		else
		{
			// Having no content at all counts as an interruption.
			if (callback != null)
				callback(true);
		}
	}

	public void PlayListOnce(string[] animNameList, SLua.LuaFunction luaFunc, int index, string[] labelList)
	{
		// Plays animNameList[index] once, then recurses with index + 1 from its end callback. An
		// interruption stops the chain without calling luaFunc. labelList holds start and end
		// pairs: index 2 uses elements 4 and 5, and a list that is too short leaves both labels
		// empty.
		int length = animNameList.Length;
		if (index >= length)
		{
			//done
			if (luaFunc != null)
				luaFunc.call();
			return;
		}
		string start = string.Empty;
		string end = string.Empty;
		if (labelList != null && labelList.Length >= (index + 1) * 2)
		{
			start = labelList[index * 2];
			end = labelList[index * 2 + 1];
		}

		PlayOnce(animNameList[index],
				delegate(bool isInterrupted)
				{
					if (isInterrupted)
						return;
					PlayListOnce(animNameList, luaFunc, index + 1, labelList);
				}, start, end
			);
	}

	public void PlayListLoop(string[] animNameList, int index, string[] labelList)
	{
		int length = animNameList.Length;
		if (index >= length)
		{
			//done
			return;
		}

		string start = string.Empty;
		string end = string.Empty;

		if (labelList != null && labelList.Length >= (index + 1) * 2)
		{
			start = labelList[index * 2];
			end = labelList[index * 2 + 1];
		}

		// The last entry is passed to PlayLoop, and each earlier entry plays once and then chains
		// to the next.
		if (index == length - 1)
		{
			PlayLoop(animNameList[index], start, end);
		}
		else
		{
			PlayOnce(animNameList[index],
				delegate(bool isInterrupted)
				{
					if (isInterrupted)
						return;
					PlayListLoop(animNameList, index + 1, labelList);
				}, start, end
			);
		}
	}

	public void PlayLoop(string animName, string labelStart, string labelEnd)
	{
		if (_SSInstance != null)
		{
			_SSInstance.PlayAnimation(animName, 0, null, labelStart, labelEnd);
		}
		else if (_PartsRoot != null)
		{
			_PartsRoot.CheckInitialize();
			// A pending PlayOnce callback is fired as interrupted before the loop starts.
			ClearAnimationCallback();

			if (_PartsRoot != null)
			{
				int animIndex = string.IsNullOrEmpty(animName) ? 0 : _PartsRoot.AnimationGetIndexNo(animName);
				_PartsRoot.AnimationPlay(animIndex, 0, -1,
												 RateTime, Script_SpriteStudio_PartsRoot.PlayStyle.NO_CHANGE, labelStart, int.MinValue, labelEnd, int.MaxValue);

				// set to null
				_PartsRoot.FunctionPlayEnd = null;
			}
		}
	}

	/// <summary>
	/// 返回播放状态
	/// </summary>
	public bool IsPlaying()
	{
		// PartsRoot prefers the SSInstance's root over the directly held one.
		if (PartsRoot == null)
			return false;
		return PartsRoot.AnimationCheckPlay();
	}

	/// <summary>
	/// Editor Use
	/// 预览本身的动画
	/// </summary>
	public void Editor_Preview()
	{
		if (ResSS != null)
		{
			CheckLoadSS();

			Clear();
			// Dropping the SSInstance makes the playback methods use the new ResSS copy, which
			// Clear destroys later because destroy is true.
			_SSInstance = null;
			SetGameObject(Instantiate(ResSS) as GameObject, true);
			PlayOnce(null, (System.Action<bool>)null, string.Empty, string.Empty);
		}
	}
	#endregion

	#region functions
	public void SetLayer(SceneLayerID layer)
	{
		if (_GOSS != null)
		{
			Util.SetSceneLayer(_GOSS, layer);
		}
		if (_DrawMangerView != null && _DrawMangerView.gameObject != null)
		{
			Util.SetSceneLayer(_DrawMangerView.gameObject, layer);
		}
	}

	private void SetGameObject(GameObject go, bool destroy)
	{
		// The given object replaces the current content, and destroy decides whether a later Clear
		// destroys it. The root is linked to the view so that it draws through the view.
		Clear();

		if (go != null)
		{
			_GOSS = go;
			// Needs CheckLoadSS to have created the view first.
			_GOSS.transform.parent = _DrawMangerView.transform;
			_GOSS.transform.localPosition = Vector3.zero;
			_GOSS.transform.localScale = Vector3.one;
			_GOSS.transform.localRotation = Quaternion.identity;
			_PartsRoot = _GOSS.GetComponent<Script_SpriteStudio_PartsRoot>();
			if (_PartsRoot != null)
			{
				_PartsRoot.DrawManagerView = _DrawMangerView;
			}
		}
		_SelfDestroyPartsRoot = destroy;
		Util.SetSceneLayer(go, cachedGameObject.layer);
	}

	private void ClearAnimationCallback()
	{
		if (_PartsRoot != null)
		{
			// The handler is detached before it is invoked with null. A handler that starts new
			// playback can therefore set its own replacement without this call clearing it
			// afterwards.
			Library_SpriteStudio.FunctionCallBackPlayEndParts c = _PartsRoot.FunctionPlayEnd;
			if (c != null)
			{
				_PartsRoot.FunctionPlayEnd = null;
				c(null);
			}
		}
	}
	#endregion
}
