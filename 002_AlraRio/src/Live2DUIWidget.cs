/*
 * Shows Live2D avatars inside an NGUI texture widget. Avatars are parented under a hidden scene
 * object on the preview layer, and each throttled Update renders the shared preview camera into a
 * temporary RenderTexture that becomes this widget's mainTexture. Each avatar's RenderCamera is
 * set to the preview camera, so while playing the avatar draws only into that render. The render
 * texture is released on destroy, on window destroy and on Clear, after it is detached from the
 * camera.
 */
using UnityEngine;
using live2d;
using live2d.framework;
using SLua;

public class Live2DUIWidget : UITexture
{
    public float CameraWorldSize = 1f;

    public static float QualityScale = 1f;
    const float CameraAspect = 1.6f;

    private GameObject _GOScene;
    public GameObject SceneGameObject
    {
        get
        {
            return _GOScene;
        }
    }

    private RenderTexture _RT;
    new private Camera camera;

    void CreateSceneGameObject()
    {
        if (_GOScene != null) {
            return;
        }

        // A leftover child with the scene name is destroyed so only one scene root exists;
        // DontSave keeps the generated object out of saved scenes.
        var child = base.transform.FindChild("__GO_Scene_");
        if (child != null) {
            Util.DestroyGameObject(child.gameObject);
            child = null;
        }

        _GOScene = new GameObject("__GO_Scene_");
        _GOScene.hideFlags = HideFlags.DontSave;

        _GOScene.layer = 29;
        _GOScene.transform.parent = base.transform;
        _GOScene.transform.localPosition = Vector3.zero;
        _GOScene.transform.localScale = Vector3.one;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        ClearTextures();
    }

    public override void OnGameWindowDestroy()
    {
        ClearTextures();
    }

    public void Clear()
    {
        ClearTextures();
        Util.DestroyGameObject(_GOScene);
        _GOScene = null;
    }

    void ClearTextures()
    {
        mainTexture = null;
        if (_RT != null)
        {
            // The camera is detached from the texture before the texture is released.
            if (camera != null && camera.targetTexture == _RT)
            {
                camera.targetTexture = null;
                RenderTexture.active = null;
                camera = null;
            }
            RenderTexture.ReleaseTemporary(_RT);
            _RT = null;
        }
    }

    public void AddGameObject(GameObject go)
    {
        CreateSceneGameObject();
        go.transform.parent = _GOScene.transform;
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localRotation = Quaternion.identity;
        // レイヤー変更
        Util.SetSceneLayer(go, SceneLayerID.Preview);
    }
    public void AddLive2DAvatar(Live2DAvatar avatar)
    {
        if (avatar.Model != null)
        {
            // Rendering once right away fills the texture before the next throttled update.
            avatar.Model.RenderCamera = AppMain.previewCamera;
            avatar.Model.HolderWidget = this;
            AddGameObject(avatar.AvatarGameObject);
            RenderToTexture();
        }
    }
    public void RemoveLive2DAvatar(Live2DAvatar avatar)
    {
        if (avatar.Model != null)
        {
            avatar.Model.RenderCamera = null;
            avatar.Model.HolderWidget = null;
            // The avatar object is only unparented; it is not destroyed.
            avatar.AvatarGameObject.transform.parent = null;
        }
    }

    static int _UpdateFrequency = 0;
    public static int UpdateFrequency
    {
        get
        {
            return _UpdateFrequency;
        }
        set
        {
            _UpdateFrequency = value;
        }
    }

    private int _UpdateCount = int.MaxValue;
    public void Update()
    {
        base.Update();

        // Same throttle as Live2DModel.Update, but with this class's own shared UpdateFrequency.
        if (_UpdateCount >= _UpdateFrequency) {
            _UpdateCount = 0;
            RenderToTexture();
        } else {
            _UpdateCount += 1;
        }
    }

    public void Awake()
    {
        if (AppMain.Instance != null)
        {
            var sz = AppMain.Instance.UIRoot.activeHeight;
            // The width follows the 1.6 aspect, e.g. an active height of 720 gives 1152 by 720.
            var w = Mathf.RoundToInt(CameraAspect * sz);
            SetDimensions(w, sz);
        }
    }

    void RenderToTexture()
    {
        if (_GOScene == null)
        {
            return;
        }
        var sz = UIControlWrap.GetRootSize();
        int h = (int)sz.y;
        int w = (int)sz.x;
        SetDimensions(w, h);

        camera = AppMain.previewCamera;
        camera.transform.localPosition = Vector3.zero;
        camera.gameObject.SetActive(true);
        camera.aspect = sz.x / sz.y;
        camera.orthographicSize = CameraWorldSize;

        // The texture is allocated once, at root size times QualityScale, e.g. 1280 by 720 at 0.5
        // gives 640 by 360.
        if (_RT == null)
        {
            // HDR를 true로 해서는 안됨
            _RT = RenderTexture.GetTemporary((int)(w * QualityScale), (int)(h * QualityScale));
            if (_RT == null)
            {
                return;
            }
            Invalidate(false);
            mainTexture = _RT;
        }
        _RT.DiscardContents();
        // After the one manual Render, the previous active render texture is restored and the
        // camera is deactivated, so it does not render by itself in other frames.
        var prevRT = RenderTexture.active;
        RenderTexture.active = _RT;
        camera.targetTexture = _RT;
        RenderTexture.active = _RT;
        camera.clearFlags = CameraClearFlags.SolidColor;
        camera.Render();
        RenderTexture.active = prevRT;
        camera.gameObject.SetActive(false);
        camera.targetTexture = null;
    }
}
