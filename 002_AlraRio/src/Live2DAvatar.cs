using System.Collections.Generic;
using System.IO;
using System.Text;
using UnityEngine;
using GameKit;
using SLua;

/// <summary>
/// A Live2D character made from a model bundle for Lua: a GameObject carrying a Live2DModel with
/// the bundle's moc and first texture, the shared Live2DAnimator of the bundle and the animator's
/// transform. Lua places it in a Live2DUIWidget (Live2DUIWidgetWrap.AddAvatar) and drives it
/// through the calls below, which go straight to the model.
/// </summary>
[CustomLuaClass]
public class Live2DAvatar
{
    /// <summary>
    /// Used when meta/config.model.json names no moc or texture.
    /// </summary>
    public const string DefaultMocFile = "model.moc";
    public const string DefaultTextureFile = "texture_00";

    private GameObject _AvatarGameObject;
    private Live2DModel _Model;
    private Live2DAnimator _Animator;
    private AssetReference _AssetRef;

    [DoNotToLua]
    public Live2DModel Model
    {
        get { return _Model; }
    }

    public GameObject AvatarGameObject
    {
        get { return _AvatarGameObject; }
    }

    [DoNotToLua]
    public Live2DAnimator Animator
    {
        get { return _Animator; }
    }

    private Live2DAvatar()
    {
    }

    /// <summary>
    /// Builds the avatar from a loaded model bundle. The moc and texture are the files that
    /// meta/config.model.json names under "model" and "textures" (the first one), looked up as the
    /// config gives them. The model loads them at its first frame. Returns null when the bundle is
    /// not ready, Live2DService is not initialised or the bundle has no moc.
    /// </summary>
    public static Live2DAvatar Create(AssetReference resRef)
    {
        if (resRef == null || !resRef.isReady || Live2DService.Instance == null)
        {
            return null;
        }

        string mocFile = DefaultMocFile;
        string textureFile = DefaultTextureFile;
        var configAsset = resRef.LoadFromAssetBundle("meta/config.model.json", AssetResourceType.TextAsset) as TextAsset;
        if (configAsset != null && configAsset.bytes.Length > 0)
        {
            var config = MiniJSON.Json.Deserialize(Encoding.UTF8.GetString(configAsset.bytes)) as Dictionary<string, object>;
            if (config != null)
            {
                mocFile = config.Value<string>("model") ?? mocFile;
                List<string> textures = config.List<string>("textures");
                if (textures != null && textures.Count > 0)
                {
                    textureFile = textures[0];
                }
            }
        }

        var moc = resRef.LoadFromAssetBundle(mocFile, AssetResourceType.Live2D) as TextAsset;
        if (moc == null)
        {
            Debug.LogError("Live2DAvatar: no moc " + mocFile + " in " + resRef.assetPath);
            return null;
        }
        // Texture files keep their image extension in the config; the bundle lookup adds its own.
        string textureName = Path.ChangeExtension(textureFile, null);
        var texture = resRef.LoadFromAssetBundle(textureName, AssetResourceType.Texture) as Texture2D;

        var avatar = new Live2DAvatar();
        avatar._AssetRef = resRef;
        avatar._Animator = Live2DService.LoadAnimator(resRef);
        avatar._AvatarGameObject = new GameObject("Live2DAvatar_" + Path.GetFileName(resRef.assetPath));
        avatar._Model = avatar._AvatarGameObject.AddComponent<Live2DModel>();
        avatar._Model.MainMocData = moc;
        avatar._Model.MainTexture = texture;
        avatar._Model.Animator = avatar._Animator;
        // Without the animator's transform the model would be drawn through a zero matrix.
        avatar._Model.xForm = avatar._Animator.Xform;
        return avatar;
    }

    /// <summary>
    /// Releases the model and destroys the object; the avatar is of no use afterwards.
    /// </summary>
    public void Destroy()
    {
        if (_Model != null)
        {
            _Model.Clear();
        }
        if (_AvatarGameObject != null)
        {
            Util.DestroyGameObject(_AvatarGameObject);
        }
        _Model = null;
        _AvatarGameObject = null;
    }

    public string AssetPath
    {
        get { return _AssetRef == null ? null : _AssetRef.assetPath; }
    }

    #region Transform
    public void SetPosition(Vector3 localPosition)
    {
        if (_AvatarGameObject != null)
        {
            _AvatarGameObject.transform.localPosition = localPosition;
        }
    }

    public Vector3 GetPosition()
    {
        return _AvatarGameObject == null ? Vector3.zero : _AvatarGameObject.transform.localPosition;
    }

    public void SetScale(Vector3 localScale)
    {
        if (_AvatarGameObject != null)
        {
            _AvatarGameObject.transform.localScale = localScale;
        }
    }
    #endregion

    #region Motion
    /// <summary>
    /// A random motion of the group. motionType 0 is the main track, 1 the sub track; priority 0 is
    /// normal, 1 forces the motion over the one playing.
    /// </summary>
    public void StartMotionByGroup(int motionType, string group, int priority, bool withFadeIn)
    {
        if (_Model != null)
        {
            _Model.StartMotionByGroup((Live2DModel.MotionType)motionType, group, (Live2DModel.MotionPriorityType)priority, withFadeIn);
        }
    }

    /// <summary>
    /// The motion at index no of the group; an unknown group does nothing.
    /// </summary>
    public void StartMotionByFile(int motionType, string group, int no, int priority, bool withFadeIn)
    {
        if (_Model != null && HasMotionGroup(group))
        {
            _Model.StartMotionByFile((Live2DModel.MotionType)motionType, group, no, (Live2DModel.MotionPriorityType)priority, withFadeIn);
        }
    }

    public bool HasMotionGroup(string group)
    {
        return _Animator != null && _Animator.Motions != null && group != null && _Animator.Motions.ContainsKey(group);
    }

    public bool IsPlayingMotion()
    {
        return _Model != null && _Model.IsPlayingMotion();
    }
    #endregion

    #region Lip sync
    /// <summary>
    /// The voice source playing under audioKey drives the mouth; null or "" gives the mouth back to
    /// the scripted speech.
    /// </summary>
    public void SetLipSyncAudioKey(string audioKey, bool smoothing, float volumeScale)
    {
        if (_Model != null)
        {
            _Model.SetLipSyncAudioKey(audioKey, smoothing, volumeScale);
        }
    }

    public void SetAutoSpeak(bool value)
    {
        if (_Model != null)
        {
            _Model.SetAutoSpeak(value);
        }
    }
    #endregion

    #region Tap
    public void SetHitAreaEnabled(bool enabled)
    {
        if (_Model != null)
        {
            _Model.EnableHitArea = enabled;
        }
    }

    /// <summary>
    /// The area under a world position, e.g. a UI camera's hit point; None without hit areas.
    /// </summary>
    public L2DHitArea.HitAreaType Tap(float worldX, float worldY)
    {
        if (_Model == null)
        {
            return L2DHitArea.HitAreaType.None;
        }
        return _Model.Tap(worldX, worldY);
    }

    /// <summary>
    /// The area under the last NGUI touch.
    /// </summary>
    public L2DHitArea.HitAreaType LastInputTap()
    {
        if (_Model == null)
        {
            return L2DHitArea.HitAreaType.None;
        }
        return _Model.LastInputTap();
    }
    #endregion

    #region Drag
    public void SetDragEnabled(bool enabled)
    {
        if (_Model != null)
        {
            _Model.SetDragEnabled(enabled);
        }
    }

    /// <summary>
    /// Drag values from -1 to 1 turn the head and body towards the point.
    /// </summary>
    public void SetDragValue(float dragX, float dragY)
    {
        if (_Model != null)
        {
            _Model.SetDragValue(dragX, dragY);
        }
    }

    /// <summary>
    /// Sets the point the model follows, moves its follower one step and applies it as the drag
    /// value.
    /// </summary>
    public void Drag(float x, float y)
    {
        if (_Model == null)
        {
            return;
        }
        _Model.SetDragManager(x, y);
        _Model.UpdateDragManager();
        _Model.SetDragValue(_Model.GetDragManagerX(), _Model.GetDragManagerY());
    }
    #endregion

    #region Move
    /// <summary>
    /// Moves the avatar to the local position in time seconds (linear); callback runs once when it
    /// arrives or the move is stopped or replaced.
    /// </summary>
    public void Move(Vector3 localPosition, float time, LuaFunction callback)
    {
        if (_Model == null)
        {
            return;
        }
        var hash = iTween.Hash("position", localPosition, "time", time, "islocal", true,
            "easetype", "linear", "oncomplete", "OnTweenComplete");
        _Model.Move(hash, callback);
    }

    public void StopMove()
    {
        if (_Model != null)
        {
            _Model.StopMove();
        }
    }

    public bool IsRunningMove()
    {
        return _Model != null && _Model.IsRunningMove();
    }
    #endregion
}
