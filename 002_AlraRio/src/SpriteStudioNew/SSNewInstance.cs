/*
 * Manages one SpriteStudio animation object taken from an asset bundle's pool, and holds a grab on
 * the bundle while it is in use. A play request made before the object exists is stored and
 * replayed when SetSS attaches the object. Any stored or running end callback is called with a
 * null second argument when it is replaced or cleared. AsyncLoad loads a bundle in a coroutine and
 * numbers each request, so only the latest one attaches its object.
 */
using Library_SpriteStudio;
using UnityEngine;

using System;

namespace SpriteStudioNew
{
	public class SSNewInstance
	{
		
		public SSNewInstance(Script_SpriteStudio_ManagerDraw manager)
		{
			_DrawManagerView = manager;
		}

		public Script_SpriteStudio_Root Root
		{
			get{ return _Root; }
		}

		public void Destroy()
		{
			if (_Root != null)
			{
				_Root.FunctionPlayEnd = null;
			}
			Clear();
		}
		
		public void Clear()
		{
			// Runs first so that pending callbacks still see _Root before it is destroyed.
			ClearLastPlayAnimationRequest();//先清理动画播放请求
			if (_Root != null)
			{
				Util.DestroyGameObject(_Root.gameObject);
				_Root = null;
			}
			
			// Releases the bundle grab taken in SetSS.
			AssetManager.UnGrabAsset(ref _AssetRef);
		}	


		void ClearLastPlayAnimationRequest()
		{
			if (_RequestSetAnimation)
			{
				_RequestSetAnimation = false;
				// The fields are cleared before the call, so a callback that starts another play
				// neither sees nor fires the old request.
				Library_SpriteStudio.FunctionCallBackPlayEnd tmp = _PendingAnimationEndCallback;
				_PendingAnimationEndCallback = null;
				if (tmp != null)
				{
					tmp(_Root, null);
				}
			}
			
			//在清理之前，先看一下有没有回调函数，否则下一次调用时，回调函数内部使用_Root变量会出错
			if (_Root)
			{
				Library_SpriteStudio.FunctionCallBackPlayEnd temp = _Root.FunctionPlayEnd;
				if (temp != null)
				{
					_Root.FunctionPlayEnd = null;
					temp(_Root, null);
				}
			}
		}

		//loopCount == 0, loop forever
		public void PlayAnimation(string strResName, int loopCount, Library_SpriteStudio.FunctionCallBackPlayEnd endCallback, string labelStart, string labelEnd)
		{
			ClearLastPlayAnimationRequest();
			if (_Root == null)
			{
				_RequestSetAnimation = true;
				_PendingAnimationEndCallback = endCallback;
				_PendingAnimationLoopCount = loopCount;
				_PendingAnimationName = strResName;
				_PendingLabelStart = labelStart;
				_PendingLabelEnd = labelEnd;
				return ;
			}

			int index = -1;
			if (string.IsNullOrEmpty(strResName))
			{
				index = 0;
			}
			else
			{
				index = _Root.IndexGetAnimation(strResName);
			}
			// When the name is missing, the whole object and the bundle grab are dropped, and the
			// callback gets null for both arguments.
			if (index == -1)
			{
				Debug.LogError("PlayAnimation Error animation name:" + strResName + " assetPath:" + _AssetRef.assetPath);
				Clear();
				if (endCallback != null)
				{
					endCallback(null, null);
				}
				return ;
			}
			_Root.AnimationPlay(index, loopCount, 0, RateTime, Script_SpriteStudio_Root.PlayStyle.NO_CHANGE,
			                    labelStart, int.MinValue, labelEnd, int.MaxValue);
			_Root.FunctionPlayEnd = endCallback;
		}
		
		//act：如果资源是当前资源，也会收到回调函数
		public void AsyncLoad(string strResName, string prefabName, Action<AssetReference> act)
		{
			if (_AssetRef != null && _AssetRef.assetPath == strResName)
			{
				SetSS(_AssetRef, prefabName);
				// For the same path, act runs at once, before AsyncLoad returns.
				act(_AssetRef);
			}
			else
			{
				Clear();
				AssetReference assetRef = AssetManager.LoadAssetBundle(strResName);
				// This grab keeps the bundle alive until the coroutine callback. SetSS takes its
				// own grab, so the UnGrab after act leaves that one in place.
				assetRef.ManualGrab();
				AppMain.Instance.StartCoroutine(AssetReference.CoroutineLoadAssetBundle(
					assetRef, BasicTipWindowType.Retry_QuitApp, 
					new AssetLoadContext(++_LastCoroutineCmd), (_assetRef, context) => {
					// SetSS and each new load increase _LastCoroutineCmd, so a stale load skips
					// attaching. For example, with loads numbered 1 then 2, when load 1 finishes,
					// 1 differs from 2. act is still called for the stale load.
					if (context.cmd == _LastCoroutineCmd)
					{
						SetSS(_assetRef, prefabName);
					}
					act(_assetRef);
					assetRef.UnGrab();
				}));
			}
		}


		public void SetSS(AssetReference assetRef, string prefabName)
		{
			// Any load still in flight now fails its number check.
			++_LastCoroutineCmd;
			if (assetRef == null)
			{
				Clear();
			}
			else
			{
				// The same bundle and prefab keep the current object; only a stored play request
				// is replayed.
				if (_AssetRef == assetRef && prefabName == _PrefabName)//不变时不去重新清理
				{
					if (_RequestSetAnimation)
					{
						_RequestSetAnimation = false;
						PlayAnimation(_PendingAnimationName, 
						              _PendingAnimationLoopCount, 
						              _PendingAnimationEndCallback,
						              _PendingLabelStart,
						              _PendingLabelEnd);
					}
				}
				else
				{
					// Grabbed before Clear, because Clear releases the old reference and it may be
					// this same asset. A request queued while loading is kept through Clear.
					assetRef.ManualGrab();
					bool requested = _RequestSetAnimation;
					// Cleared here so that Clear does not fire the stored callback.
					_RequestSetAnimation = false;
					Clear();
					_RequestSetAnimation = requested;
					_AssetRef = assetRef;
					_PrefabName = prefabName;
					GameObject obj = _AssetRef.GetPoolGameObject(_PrefabName);
					if (obj == null)
					{
						// With no pooled object, the restored request is dropped and its callback
						// is called with a null root.
						ClearLastPlayAnimationRequest();
					}
					else
					{
						_Root = obj.GetComponent<Script_SpriteStudio_Root>();
						if (_Root != null)
							_Root.InstanceManagerDraw = _DrawManagerView;
					
						if (_RequestSetAnimation)
						{
							// Cleared before PlayAnimation, because its first step would otherwise
							// fire the very callback it is about to use.
							_RequestSetAnimation = false;
							PlayAnimation(_PendingAnimationName, 
							              _PendingAnimationLoopCount, 
							              _PendingAnimationEndCallback,
							              _PendingLabelStart,
							              _PendingLabelEnd);
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Passed to AnimationPlay as the rate for each play.
		/// </summary>
		public float RateTime;
		
		private AssetReference _AssetRef;
		private string _PrefabName;
		
		
		private Script_SpriteStudio_Root _Root;
		
		private bool _RequestSetAnimation = false;
		private string _PendingAnimationName;
		private string _PendingLabelStart;
		private string _PendingLabelEnd;
		private int _PendingAnimationLoopCount = 1;
		private FunctionCallBackPlayEnd _PendingAnimationEndCallback = null;
		
		private Script_SpriteStudio_ManagerDraw _DrawManagerView = null;
		
		
		
	private int _LastCoroutineCmd = 0;
	}
}
