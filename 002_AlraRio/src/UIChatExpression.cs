using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A chat expression (animated sticker): the textures of one asset bundle shown in name order on
/// the control's UITexture as a looping frame animation. Play may come before the load finishes;
/// the animation then starts as soon as the frames are there.
/// </summary>
public class UIChatExpression : MonoBehaviour
{
    public float FramesPerSecond = 8f;
    public bool Loop = true;

    private UITexture _Texture;
    private AssetReference _AssetRef;
    private string _AssetPath;
    private List<Texture> _Frames = new List<Texture>();
    private int _FrameIndex;
    private float _FrameTime;
    private bool _Playing;
    private bool _PlayRequested;

    public bool IsRunning
    {
        get { return _Playing; }
    }

    public bool IsLoaded
    {
        get { return _Frames.Count > 0; }
    }

    public int FrameIndex
    {
        get { return _FrameIndex; }
    }

    public int FrameCount
    {
        get { return _Frames.Count; }
    }

    /// <summary>
    /// Starts loading the bundle at path; a load of another path drops the current frames first.
    /// </summary>
    public void AsyncLoadFromAsset(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return;
        }
        // The same path again (loading or loaded) changes nothing.
        if (path == _AssetPath)
        {
            return;
        }
        bool wasPlaying = _Playing || _PlayRequested;
        Clear();
        _PlayRequested = wasPlaying;
        _AssetPath = path;
        string loadingPath = path;
        AssetManager.AsyncLoadAssetBundle(path, (AssetReference assetRef) =>
        {
            // A Clear or another load since this one started makes its result stale.
            if (this == null || _AssetPath != loadingPath || assetRef == null || !assetRef.isReady)
            {
                return;
            }
            // The load coroutine lets go of the bundle after this callback, so keep one reference.
            assetRef.ManualGrab();
            _AssetRef = assetRef;
            SetFrames(assetRef);
        });
    }

    /// <summary>
    /// Frames given directly (or by a loaded bundle).
    /// </summary>
    public void SetFrames(IEnumerable<Texture> frames)
    {
        _Frames.Clear();
        foreach (Texture tex in frames)
        {
            if (tex != null)
            {
                _Frames.Add(tex);
            }
        }
        _FrameIndex = 0;
        _FrameTime = 0f;
        ShowFrame();
        if (_PlayRequested)
        {
            Play();
        }
    }

    public void Play()
    {
        _PlayRequested = true;
        if (IsLoaded)
        {
            _Playing = true;
            ShowFrame();
        }
    }

    /// <summary>
    /// Pauses on the current frame.
    /// </summary>
    public void Stop()
    {
        _PlayRequested = false;
        _Playing = false;
    }

    /// <summary>
    /// Back to the first frame, stopped.
    /// </summary>
    public void ResetAnimation()
    {
        Stop();
        _FrameIndex = 0;
        _FrameTime = 0f;
        ShowFrame();
    }

    /// <summary>
    /// Stops, empties the texture and lets go of the bundle.
    /// </summary>
    public void Clear()
    {
        Stop();
        _Frames.Clear();
        _FrameIndex = 0;
        _FrameTime = 0f;
        _AssetPath = null;
        if (GetTexture() != null)
        {
            _Texture.mainTexture = null;
        }
        AssetManager.UnGrabAsset(ref _AssetRef);
    }

    void Update()
    {
        if (!_Playing || _Frames.Count == 0 || FramesPerSecond <= 0f)
        {
            return;
        }
        _FrameTime += Time.deltaTime;
        float frameLength = 1f / FramesPerSecond;
        while (_FrameTime >= frameLength)
        {
            _FrameTime -= frameLength;
            if (_FrameIndex + 1 < _Frames.Count)
            {
                _FrameIndex++;
            }
            else if (Loop)
            {
                _FrameIndex = 0;
            }
            else
            {
                _Playing = false;
                _PlayRequested = false;
                break;
            }
        }
        ShowFrame();
    }

    void OnDestroy()
    {
        AssetManager.UnGrabAsset(ref _AssetRef);
    }

    private void SetFrames(AssetReference assetRef)
    {
        List<Texture> frames = new List<Texture>();
        string[] names = assetRef.GetAllName();
        if (names != null)
        {
            Array.Sort(names, StringComparer.Ordinal);
            foreach (string name in names)
            {
                Texture tex = assetRef.LoadFromAssetBundle(name, AssetResourceType.Texture) as Texture;
                if (tex != null && !frames.Contains(tex))
                {
                    frames.Add(tex);
                }
            }
        }
        SetFrames(frames);
    }

    private UITexture GetTexture()
    {
        return ComponentUtil.Cached(this, ref _Texture);
    }

    private void ShowFrame()
    {
        if (_Frames.Count == 0 || GetTexture() == null)
        {
            return;
        }
        _Texture.mainTexture = _Frames[Mathf.Clamp(_FrameIndex, 0, _Frames.Count - 1)];
    }
}
