/*
 * Hosts a SpriteStudio animation inside an NGUI widget. CheckLoadSS makes a child object with a
 * mesh renderer and draw manager once, and the animation object is parented under it. That object
 * comes either from an SSNewInstance (SetSS, AsyncLoadAndSetSS) or from an instantiated ResSS
 * prefab held directly in _Root. The widget's own geometry is an empty quad, so NGUI gives it a
 * draw call whose render queue OnDrawCallChanged copies into the draw manager. Play methods work
 * with whichever object exists and report completion as a flag telling whether the play was
 * interrupted.
 */
using Library_SpriteStudio;
using UnityEngine;

using System;

namespace SpriteStudioNew
{
	public class SSNewUIWidget : UIWidget
	{
		public SSNewUIWidget()
		{
		}
		
		public float RateTime
		{
			get{
				return _rateTime;
			}
			// Only reaches an instance that already exists; instances made later copy the value
			// when they are created.
			set{
				_rateTime = value;
				if (_SSInstance != null)
				{
					_SSInstance.RateTime = value;
				}
			}
		}
		
		/// <summary>
		/// 由其他类继承，确保SSNode，SSUIWidget，SSUI类外面接口统一
		/// </summary>
		/// <value>The root.</value>
		public Script_SpriteStudio_Root Root
		{
			get{
				// The instance's root wins whenever an instance exists; _Root is only the directly
				// held object.
				return _SSInstance != null ? _SSInstance.Root : _Root;
			}
		}
		
		public Script_SpriteStudio_ManagerDraw DrawManagerView
		{
			get{ return _DrawManagerView; }
		}
		
		public UnityEngine.GameObject ResSS = null;
		private SSNewInstance _SSInstance = null;
		
		private Script_SpriteStudio_ManagerDraw _DrawManagerView = null;
		
		/// <summary>
		/// The animation object parented under the draw manager. Clear destroys it only when
		/// _SelfDestroyPartsRoot is true.
		/// </summary>
		private GameObject _GOSS = null;
		private Script_SpriteStudio_Root _Root = null;
		
		/// <summary>
		/// Increased by Clear. An async load finishes only if no Clear has happened since it
		/// started.
		/// </summary>
		private int _AsyncCmdID = 0;
		/// <summary>
		/// True for objects this widget instantiated. False for pooled objects from SetSS, which
		/// the instance releases instead.
		/// </summary>
		private bool _SelfDestroyPartsRoot = true;
		
		private float _rateTime = 0;
		
		/// <summary>
		/// Number of render IDs reserved for the widget itself, before its children.
		/// </summary>
		private readonly uint SSRenderQueueIdCount = 1;

		public void Start()
		{
			base.Start();
			CheckLoadSS();
		}
		
		public override uint SetAndUpdateRenderID (uint curRenderID)
		{
			// Example: called with 10 and two children taking one ID each, the start is 10, the
			// children get 11 and 12, the end is 12, and 13 is returned.
			_StartRenderID = curRenderID;
			curRenderID += SSRenderQueueIdCount;
			
			BetterList<UIRect> children = SortedChildren;
			if (children != null)
			{
				int count = children.size;
				for (int i = 0; i < count; ++i)
				{
					curRenderID = children[i].SetAndUpdateRenderID(curRenderID);
				}
			}
			
			_EndRenderID = curRenderID - 1;
			
			return curRenderID; // 所有资源都算渲染，不管是否使用此资源渲染
		}
		
		//0：background  1：base element 2：dialog 3：effect 4：topside	
		public void SetRenderOffset(int kind, int curRenderId)
		{
			if (_DrawManagerView != null) 
			{
				int[] layerValueList = Library_SpriteStudio.ManagerDraw.ValueKindDrawQueue;
				// kind indexes ValueKindDrawQueue; a negative entry leaves the offset unchanged.
				int layerValue = layerValueList[kind];
				if (layerValue < 0)
				{
					return;
				}
				curRenderId += layerValue;
				
				// OnDrawCallChanged overwrites this offset whenever NGUI reports a new draw call.
				_DrawManagerView.OffsetDrawQueue = curRenderId;
			}
		}
		
	public UIRect RenderOffsetBaseUI = null;		
	public int sRenderIdOffset = 0;
		
		// 此回调在NGUI计算完真实的渲染ID后 会被调用 因此在此修改渲染偏移是最合适的
		public override void OnDrawCallChanged()
		{
			if (drawCall != null && _DrawManagerView != null)
			{
				int curOffset = _DrawManagerView.OffsetDrawQueue;
				_DrawManagerView.KindRenderQueueBase = Library_SpriteStudio.ManagerDraw.KindDrawQueue.USER_SETTING;
				if (RenderOffsetBaseUI != null)
				{
					// A base UI's render ID takes precedence over this widget's own draw call
					// queue; sRenderIdOffset is added in both cases.
					_DrawManagerView.OffsetDrawQueue = (int)RenderOffsetBaseUI.renderID + sRenderIdOffset;
				}
				else
				{
					_DrawManagerView.OffsetDrawQueue = drawCall.renderQueue + sRenderIdOffset;
				}
			}
		}
		
		//UIWidget funs
		
		
		private Material _FakeMaterial;
		public override Material material
		{
			get{
				if (_FakeMaterial == null)
				{
					// Created once on first use and destroyed in DoDestroy.
					_FakeMaterial = new Material(ArrayPool.defaultNGUIShader);
				}
				return _FakeMaterial;
			}
		}
		
		
		private static Color32 _FillColor = new Color32(0, 0, 0, 0);
		/// <summary>
		/// All vertices share this one position, so the quad has no area.
		/// </summary>
		private static Vector3 _FillePos = new Vector3(-0x3b9ac9ff, -0x3b9ac9ff, -0x3b9ac9ff);
		
		public override void OnFill (BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
		{
			// Four vertices, UVs and transparent colours give NGUI one quad to batch. That yields
			// the draw call used for the render queue, while nothing is visible.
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
		// UIWidget funcs
		
		
		public void CheckLoadSS()
		{
			// The draw manager is made only once per widget.
			if(_DrawManagerView != null)
				return ;
			
			Transform trfDrawMgr = this.transform.FindChild("__GO_ManagerDraw_");
			
			if (trfDrawMgr != null)
			{
				// Any existing child of this name is removed first, so only one draw manager child
				// exists.
				Util.DestroyGameObject(trfDrawMgr.gameObject);
				trfDrawMgr = null;
			}
			
			GameObject goRoot = new GameObject("__GO_ManagerDraw_");
			goRoot.layer = this.cachedGameObject.layer;
			goRoot.transform.parent = this.transform;
			goRoot.transform.localPosition = Vector3.zero;
			goRoot.transform.localScale = Vector3.one;
			goRoot.transform.localRotation = Quaternion.identity;
			
			goRoot.AddComponent<MeshFilter>();
			MeshRenderer _MeshRenderer = goRoot.AddComponent<MeshRenderer>();
			_MeshRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
			_MeshRenderer.receiveShadows = false;
			
			_MeshRenderer.useLightProbes = false;
			_MeshRenderer.reflectionProbeUsage = UnityEngine.Rendering.ReflectionProbeUsage.Off;
			
			_DrawManagerView = goRoot.AddComponent<Script_SpriteStudio_ManagerDraw>();
			
			// Editor_Preview
			if (ResSS != null)
			{
				// The preview prefab is instantiated and owned by the widget, so Clear destroys
				// it.
				SetGameObject(GameObject.Instantiate(ResSS) as GameObject, true);
			}
			// Editor_Preview
		}
		
		protected override void OnDestroy()
		{
			base.OnDestroy();
			// Both teardown paths share DoDestroy.
			DoDestroy();
		}
		
		public override void OnGameWindowDestroy()
		{
			DoDestroy();
		}
		
		private void DoDestroy()
		{
			if (_SSInstance != null)
			{
				// The instance is destroyed first, releasing its object and its bundle grab,
				// before Clear runs.
				_SSInstance.Destroy();
				_SSInstance = null;
			}
			_GOSS = null;
			Clear();
			if (_FakeMaterial != null)
			{
				NGUITools.DestroyImmediate(_FakeMaterial);
				_FakeMaterial = null;
			}
		}

		

		public void Clear()
		{
			// Invalidates any AsyncLoadAndSetSS callback that is still waiting.
			_AsyncCmdID++;
			if (_DrawManagerView != null)
			{
				_DrawManagerView.Clear();
			}
			if (_SelfDestroyPartsRoot && _GOSS != null)
			{
				Util.DestroyGameObject(_GOSS);
				_GOSS = null;
			}
			_Root = null;
			if (_SSInstance != null)
			{
				_SSInstance.Clear();
			}
		}
		
		public void AsyncLoadAndSetSS(string strResPath, string prefabName, SLua.LuaFunction readyCallback)
		{
			Clear();
			CheckRegisterToGameWindow();
			CheckLoadSS();
			// Read after Clear's increment, so the callback matches only while no later Clear or
			// load has happened.
			int cmdId = _AsyncCmdID;
			if (_SSInstance == null)
			{
				_SSInstance = new SSNewInstance(_DrawManagerView);
				_SSInstance.RateTime = RateTime;
			}
			else
			{
				_SSInstance.Clear();
			}
			_SSInstance.RateTime = RateTime;

			_SSInstance.AsyncLoad(strResPath, prefabName, x =>{
				if (cmdId == _AsyncCmdID)
				{
					CheckLoadSS();
					// Root is null when the load or the object lookup failed; readyCallback is
					// still called below.
					_GOSS = _SSInstance.Root != null ? _SSInstance.Root.gameObject : null;
					if (_GOSS != null)
					{
						_GOSS.transform.parent = _DrawManagerView.transform;
						_GOSS.transform.localPosition = Vector3.zero;
						_GOSS.transform.localScale = Vector3.one;
						_GOSS.transform.localRotation = Quaternion.identity;
						if (_GOSS.transform.parent == null)
						{
							Debug.LogError("==========2 Root.gameObject parent is null");
						}
					}
					else
					{
						Debug.LogError("==========2 Root.gameObject is null");
					}
					
					if (readyCallback != null)
					{
						readyCallback.call();
					}
				}
			});
		}
		
		
		
		public bool SetSS(AssetReference resRef, string prefabName)
		{
			CheckRegisterToGameWindow();
			
			Clear();
			// Dropping ResSS stops CheckLoadSS from instantiating the preview again.
			ResSS = null;//覆盖Editor_Preview
			
			CheckLoadSS();
			if (_SSInstance == null)
			{
				_SSInstance = new SSNewInstance(_DrawManagerView);
			}
			else
			{
				_SSInstance.Clear();
			}

			_SSInstance.RateTime = RateTime;
			_SSInstance.SetSS(resRef, prefabName);
			
			Script_SpriteStudio_Root root = _SSInstance.Root;
			if (root != null)
			{
				_GOSS = _SSInstance.Root.gameObject;
				if (_GOSS == null)
					Debug.LogError("=======Root.gameObject is NULL");
				
				if (_GOSS != null)
				{
					_GOSS.transform.parent = _DrawManagerView.transform;
					_GOSS.transform.localPosition = Vector3.zero;
					_GOSS.transform.localScale = Vector3.one;
					_GOSS.transform.localRotation = Quaternion.identity;
					// The pooled object belongs to the instance, so the widget's Clear must not
					// destroy it.
					_SelfDestroyPartsRoot = false;
					
					Util.SetSceneLayer(_GOSS, this.cachedGameObject.layer);
					
					if (_GOSS.transform.parent == null)
					{
						Debug.LogError("======Root.gameObject Parent is NULL");
					}
					
					// Returns true only when the instance produced a root object and it was
					// parented.
					return true;
				}
			}
			
			return false;
		}
		
		public void PlayOnce(string animName, SLua.LuaFunction luaFunc, string labelStart, string labelEnd)
		{
			PlayOnce(animName,
			         isInterrupted => {
						if (luaFunc != null)
						{
							luaFunc.call(isInterrupted);
						}
					},
					labelStart, labelEnd
			);
		}
		
		public void PlayOnce(string animName, Action<bool> callback, string labelStart, string labelEnd)
		{
			if (_SSInstance != null)
			{
				FunctionCallBackPlayEnd func = null;
				if (callback != null)
				{
				 	// x is null when the play is cut short (an old callback cleared, or a failed
				 	// lookup), so true means interrupted.
				 	func = (root, x) =>
				 	{
						if (_SSInstance != null && _SSInstance.Root != null)
						{
							// Cleared before the callback runs, so the callback can start another
							// play without this handler being fired as interrupted.
							_SSInstance.Root.FunctionPlayEnd = null;
						}//这里直接清掉FunctionPlayEnd,因为已经回调过了，如果不清掉FunctionPlayEnd
					 	callback(x == null ? true : false);
					 	return true;
					 };
				}
				_SSInstance.PlayAnimation(animName, 1, func, labelStart, labelEnd);
			}
			else if (_Root != null)
			{
				// A previous play's callback fires first, with interrupted set to true.
				ClearAnimationCallback();
				
				int index = string.IsNullOrEmpty(animName) ? 0 : _Root.IndexGetAnimation(animName);
				// Labels are not passed on this path, so the whole animation plays once.
				_Root.AnimationPlay(index, 1, -1, RateTime, Script_SpriteStudio_Root.PlayStyle.NO_CHANGE, 
				                    string.Empty, int.MinValue, string.Empty, int.MaxValue);
				if (callback != null)
				{
					_Root.FunctionPlayEnd = (root, x) =>
					{
					 	if (_Root) _Root.FunctionPlayEnd = null;//AnimationPlay后，在AnimationStopImmediate或AnimationEnd会主动置空FunctionPlayEnd
					 	callback(x == null ? true : false);
					 	return true;
					 };
				}
			}
			else
			{
				if (callback != null)
				{
					// With no animation object, the callback runs at once and reports
					// interruption.
					callback(true);
				}
			}
		}
		
		
		
		public void PlayListOnce(string[] animNameList, SLua.LuaFunction luaFunc, int index, string[] labelList)
		{
			int count = animNameList.Length;
			if (index >= count)
			{
				// Reached after the last animation, or at once for an empty list. luaFunc is never
				// called if any play is interrupted.
				if (luaFunc != null)
				{
					luaFunc.call();
				}
				return ;
			}
			
			string labelStart = string.Empty;
			string labelEnd = string.Empty;
			
			// Labels come in pairs per animation: index i uses entries 2i and 2i+1 when the array
			// is long enough. For example, three names with four labels give labels to the first
			// two only.
			if (labelList != null
			   && labelList.Length >= (index + 1) * 2)
			{
				labelStart = labelList[index * 2];
				labelEnd = labelList[index * 2 + 1];
			}
			
			PlayOnce(animNameList[index], 
				isInterrupted => {
					if (isInterrupted)
					{
						return ;
					}
					PlayListOnce(animNameList, luaFunc, index + 1, labelList);
				},
				labelStart, labelEnd);
		}
		
		public void PlayListLoop(string[] animNameList, int index, string[] labelList)
		{
			int count = animNameList.Length;
			if (index >= count)
			{
				return ;
			}
			
			string labelStart = string.Empty;
			string labelEnd = string.Empty;
			
			if (labelList != null
			   && labelList.Length >= (index + 1) * 2)
			{
				labelStart = labelList[index * 2];
				labelEnd = labelList[index * 2 + 1];
			}
			
			// The last animation loops forever and earlier ones play once each, e.g. a, b, c plays
			// a, then b, then loops c.
			if (index == count - 1)
			{
				PlayLoop(animNameList[index], labelStart, labelEnd);
				return ;
			}
			
			PlayOnce(animNameList[index], 
			         isInterrupted => {
						if (isInterrupted)
						{
							return ;
						}
						PlayListLoop(animNameList, index + 1, labelList);
					},
					         
			         labelStart, labelEnd);
		}
		
		public void PlayLoop(string animName, string labelStart, string labelEnd)
		{
			if (_SSInstance != null)
			{
				// Loop count 0 loops forever, and no end callback is kept.
				_SSInstance.PlayAnimation(animName, 0, null, labelStart, labelEnd);
			}
			else if (_Root != null)
			{
				ClearAnimationCallback();
				int index = string.IsNullOrEmpty(animName) ? 0 : _Root.IndexGetAnimation(animName);
				_Root.AnimationPlay(index, 0, -1, RateTime, Script_SpriteStudio_Root.PlayStyle.NO_CHANGE, 
					labelStart, int.MinValue, labelEnd, int.MaxValue);
				_Root.FunctionPlayEnd = null;
			}
		}
		
		public bool IsPlaying()
		{
			// Root covers both the instance and the directly held object.
			if (Root == null)
			{
				return false;
			}
			return Root.AnimationCheckPlay();
		}
		
		public void Editor_Preview()
		{
			if (ResSS != null)
			{
				CheckLoadSS();
				Clear();
				// Dropping the instance makes play calls use the preview's _Root.
				_SSInstance = null;
				SetGameObject(GameObject.Instantiate(ResSS) as GameObject, true);
				// A null name plays the first animation once, with no callback.
				PlayOnce(null, (Action<bool>)null, string.Empty, string.Empty);
			}
		}

		public void SetLayer(SceneLayerID layer)
		{
			if (_GOSS != null)
			{
				Util.SetSceneLayer(_GOSS, layer);
			}
			if (_DrawManagerView != null
				&& _DrawManagerView.gameObject != null)
			{
				Util.SetSceneLayer(_DrawManagerView.gameObject, layer);
			}
		}
		
		// 在内部会被Clear
		private void SetGameObject(GameObject go, bool destroy)
		{
			// Clear runs first, so the previous object is destroyed only if the widget owned it.
			Clear();
			if (go != null)
			{
				_GOSS = go;
				_GOSS.transform.parent = _DrawManagerView.transform;
				_GOSS.transform.localPosition = Vector3.zero;
				_GOSS.transform.localScale = Vector3.one;
				_GOSS.transform.localRotation = Quaternion.identity;
				_Root = _GOSS.GetComponent<Script_SpriteStudio_Root>();
				if (_Root != null)
					_Root.InstanceManagerDraw = _DrawManagerView;
			}
			// destroy decides whether the next Clear destroys go.
			_SelfDestroyPartsRoot = destroy;
			
			Util.SetSceneLayer(go, this.cachedGameObject.layer);
		}
		

		private void ClearAnimationCallback()
		{
			if (_Root != null)
			{
				//在清理之前，先看一下有没有回调函数，否则下一次调用时，回调函数内部使用_Root变量会出错,or,置空_Root变量 
				Library_SpriteStudio.FunctionCallBackPlayEnd temp = _Root.FunctionPlayEnd;
				if (temp != null)
				{
					// Cleared before the call so that the callback cannot fire twice.
					_Root.FunctionPlayEnd = null;
					temp(_Root, null);
				}
			}
		}
	}
}
