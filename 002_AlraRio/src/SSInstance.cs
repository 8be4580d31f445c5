/*
 * Drives one SpriteStudio character loaded from an asset bundle: it loads the bundle, takes a
 * pooled object from the prefab, builds its animation map and plays animations on it. A
 * PlayAnimation call made before the object exists is stored and replayed by SetSS once the object
 * is ready. Dropping a queued or active end callback through ClearLastPlayAnimationRequest invokes
 * it with null. _LastCoroutineCmd numbers the loads so that only the latest AsyncLoad is applied,
 * and none started before a direct SetSS.
 */
using System.Collections.Generic;
using UnityEngine;
using Library_SpriteStudio;

public class SSInstance
{
    SSBaseAnimations _BaseAnimations = new SSBaseAnimations();
    AssetBundle _AssetBundle;
    HashSet<int> _ReadyAnimNameHashes;
    Animator _Animator;
    AnimatorOverrideController _AnimController;
    Dictionary<string, AnimationClip> _AnimClips;

    AssetReference _AssetRef;
    string _PrefabName;
    Script_SpriteStudio_PartsRoot _PartsRoot;

    // アセットギアのGameObjectをプールした状態で使うか？
    bool _EnableGameObjectPool;

    // リクエスト済み(SSロード完了前)
    bool _RequestSetAnimation;
    string _PendingAnimationName;
    int _PendingAnimationLoopCount = 1;
    Library_SpriteStudio.FunctionCallBackPlayEndParts _PendingAnimationEndCallback;

    public Script_SpriteStudio_DrawManagerView _DrawManagerView;
    /// <summary>
    /// Passed to AnimationPlay on each play call.
    /// </summary>
    public float RateTime;

    /// <summary>
    /// Incremented by each AsyncLoad that starts a load and by every SetSS; a finished load is
    /// applied only if its number is still the latest.
    /// </summary>
    int _LastCoroutineCmd;
    
    public SSInstance(Script_SpriteStudio_DrawManagerView drawManagerView)
    {
        _DrawManagerView = drawManagerView;
    }

    public Script_SpriteStudio_PartsRoot PartsRoot
    {
        get { return _PartsRoot; }
    }

    public bool enableGameObjectPool
    {
        get { return _EnableGameObjectPool; }
        set { _EnableGameObjectPool = value; }
    }

    public void Destroy()
    {
        // The parts root's end callback is detached first, so this path does not invoke it; a
        // queued request's callback is still invoked with null.
        if (_PartsRoot)
        {
            _PartsRoot.FunctionPlayEnd = null;
        }
        Clear();
        _BaseAnimations.Destory();
    }

    public void Clear()
    {
        ClearLastPlayAnimationRequest();

        if (_PartsRoot)
        {
            _PartsRoot.Reset();
            _BaseAnimations.Clear();
            // With pooling on and an asset held, the object goes back to that asset's pool under
            // the prefab name; otherwise it is destroyed.
            if (_AssetRef != null && _EnableGameObjectPool)
            {
                _AssetRef.RecyclePoolGameObject(_PrefabName, _PartsRoot.gameObject);
            }
            else
            {
                Util.DestroyGameObject(_PartsRoot.gameObject);
            }
            _PartsRoot = null;
        }

        AssetManager.UnGrabAsset(ref _AssetRef);
    }

    void ClearLastPlayAnimationRequest()
    {
        if (_RequestSetAnimation)
        {
            _RequestSetAnimation = false;
            // The callback is taken and the field nulled before the call, so a callback that
            // queues a new request is not cleared or invoked again.
            var callback = _PendingAnimationEndCallback;
            _PendingAnimationEndCallback = null;
            if (callback != null)
            {
                callback(null);
            }
        }

        if (_PartsRoot)
        {
            var callback = _PartsRoot.FunctionPlayEnd;
            if (callback != null)
            {
                _PartsRoot.FunctionPlayEnd = null;

                callback(null);
            }
        }
    }

    public void PlayAnimation(string strResName, int loopCount, Library_SpriteStudio.FunctionCallBackPlayEndParts endCallBack, string labelStart, string labelEnd)
    {
        ClearLastPlayAnimationRequest();

        // Only the name, loop count and callback are stored; the replay from SetSS passes empty
        // labels.
        if (_PartsRoot == null)
        {
            // 保留する
            _RequestSetAnimation = true;
            _PendingAnimationName = strResName;
            _PendingAnimationLoopCount = loopCount;
            _PendingAnimationEndCallback = endCallBack;
        }
        else
        {
            _PartsRoot.CheckInitialize();
            // An empty name plays index 0 of whatever data the parts root already holds.
            if(string.IsNullOrEmpty(strResName))
            {
                _PartsRoot.AnimationPlay(0, 
                    loopCount, 0, RateTime,
                    Script_SpriteStudio_PartsRoot.PlayStyle.NO_CHANGE,
                    labelStart, int.MinValue,
                    labelEnd, int.MaxValue);
                _PartsRoot.FunctionPlayEnd = endCallBack;
            }
            else
            {
                var ssAnim = _BaseAnimations.GetAnimation(strResName);
                if(ssAnim != null)
                {
                    // The parts root is pointed at the named animation's data and information list
                    // before its index is played.
                    _PartsRoot.SpriteStudioDataReferenced = ssAnim.AnimRef;
                    _PartsRoot.SpriteStudioData = ssAnim.AnimData;
                    _PartsRoot.ListInformationPlay = ssAnim.AnimRef.ListInformationAnimation;
                    _PartsRoot.AnimationPlay(ssAnim.AnimIndex,
                        loopCount, 0, RateTime,
                        Script_SpriteStudio_PartsRoot.PlayStyle.NO_CHANGE,
                        labelStart, int.MinValue,
                        labelEnd, int.MaxValue);
                    _PartsRoot.FunctionPlayEnd = endCallBack;
                }
                else
                {
                    Debug.LogError("PlayAnimation Error animation name:" + strResName + " assetPath:" + _AssetRef.assetPath);
                    // An unknown name releases the object and the held asset, then reports the end
                    // with null.
                    Clear();
                    if (endCallBack != null)
                    {
                        endCallBack(null);
                    }
                }
            }
        }
    }

    public void AsyncLoad(string strResName, string prefabName, System.Action<AssetReference> act)
    {
        // A request for the asset already held skips loading and only rebuilds the object for the
        // given prefab.
        if (_AssetRef != null && _AssetRef.assetPath == strResName)
        {
            SetSS(_AssetRef, prefabName);
            act(_AssetRef);
        }
        else
        {
            Clear();

            var assetRef = AssetManager.LoadAssetBundle(strResName);
            // This grab keeps the bundle alive while it loads; it is released after the callback,
            // once SetSS has taken its own grab.
            assetRef.ManualGrab();

            AppMain.Instance.StartCoroutine(AssetReference.CoroutineLoadAssetBundle(assetRef, BasicTipWindowType.Retry_QuitApp, new AssetLoadContext(++_LastCoroutineCmd), (_assetRef, context) =>
            {
                // Example: AsyncLoad A gets number 1 and AsyncLoad B gets 2; when A finishes, 1 no
                // longer matches 2, so A is not applied, though its callback still runs.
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
        _LastCoroutineCmd++;
        if (assetRef == null)
        {
            Clear();
            return;
        }
        // Grabbed before Clear, because Clear releases the previous reference and that may be this
        // same asset. A request queued while loading is kept through Clear.
        assetRef.ManualGrab();
        var requestSetAnimation = _RequestSetAnimation;
        _RequestSetAnimation = false;
        Clear();
        _RequestSetAnimation = requestSetAnimation;

        _AssetRef = assetRef;
        _PrefabName = prefabName;
        
        // Passes AssetGameObjectInstantier_SS as the instantiater type for this prefab before an
        // object is fetched from the pool.
        _AssetRef.CheckGameObjectInstantiater<AssetGameObjectInstantier_SS>(_PrefabName);

        var go = _AssetRef.GetPoolGameObject(_PrefabName);
        if (go != null)
        {
            _PartsRoot = go.GetComponent<Script_SpriteStudio_PartsRoot>();
            if (_PartsRoot)
            {
                _PartsRoot.DrawManagerView = _DrawManagerView;
                _BaseAnimations.ResetAnimationMap(_PartsRoot);
            }

            // If the object has no parts root, PlayAnimation queues the request again.
            if (_RequestSetAnimation)
            {
                _RequestSetAnimation = false;
                PlayAnimation(_PendingAnimationName, _PendingAnimationLoopCount, _PendingAnimationEndCallback, string.Empty, string.Empty);
            }
        }
        else
        {
            // Without an object a queued request cannot run, so its callback is invoked with null.
            ClearLastPlayAnimationRequest();
        }
    }
}
