/*
 * Keeps one process-wide service that initializes the Live2D library in Init and caches one
 * Live2DAnimator per asset path, so every model using a path shares the same animator. Instance
 * stays null until Init has run.
 */
using UnityEngine;
using System.Collections.Generic;
using SLua;
using live2d;
using live2d.framework;

[CustomLuaClass]
public class Live2DService
{
    static Live2DService _Instance = null;

    private Dictionary<string, Live2DAnimator> _Animators = new Dictionary<string, Live2DAnimator>();

    [DoNotToLua]
    private Live2DService ()
    {
    }

    [DoNotToLua]
    static public Live2DService Instance
    {
        get
        {
            return _Instance;
        }
    }

    [DoNotToLua]
    static public void Init()
    {
        if (_Instance != null)
        {
            return;
        }

        Live2D.init();
        _Instance = new Live2DService();
    }

    [DoNotToLua]
    public void Shutdown()
    {
        // Only forgets the instance; the next Init calls Live2D.init again and starts with an
        // empty cache.
        _Instance = null;
    }

    /// <summary>
    /// Goes through Instance, so Init must have run first.
    /// </summary>
    static public Live2DAnimator LoadAnimator(AssetReference resRef)
    {
        return Instance.AddAnimator(resRef);
    }

    /// <summary>
    /// 読み込み処理を行うアニメーターを追加
    /// </summary>
    /// <param name="resRef"></param>
    /// <returns>読み込み処理を行うアニメーター</returns>
    public Live2DAnimator AddAnimator(AssetReference resRef)
    {
        Live2DAnimator animator;
        if (_Animators.TryGetValue(resRef.assetPath, out animator))
        {
            return animator;
        }

        // The animator is cached before Load runs, so a repeated request for the same path returns
        // this instance.
        animator = new Live2DAnimator();
        _Animators.Add(resRef.assetPath, animator);
        animator.Load(resRef);
        return animator;
    }
}
