/*
 * Shows the SpriteStudio widgets in TargetSSWidgetList as a UITexture by rendering them each frame
 * into a temporary RenderTexture through the app's preview camera. The widgets are moved to the
 * Preview layer for the render and set to the SSTexture layer afterwards. The texture is returned
 * to Unity's temporary pool on destroy or when the game window is destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public class SSQuickTexture : UITexture
{
    public void Awake()
    {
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

    [SerializeField]
    public float RenderTextureRatio = 0.5f;
    
    RenderTexture _RT;

    void ClearTextures()
    {
        mainTexture = null;
        
        if (_RT != null)
        {
            RenderTexture.ReleaseTemporary(_RT);
            _RT = null;
        }
    }

    public void Update()
    {
        base.Update();

        RenderToTexture();
    }

    static readonly float CameraAspect = 1.5f;

    void RenderToTexture()
    {
        if (TargetSSWidgetList == null || TargetSSWidgetList.Count <= 0 || AppMain.Instance == null)
        {
            return;
        }

        // Texture size is the widget size scaled by RenderTextureRatio: a 400x300 widget at 0.5
        // gives 200x150.
        var height = (int)(this.height * RenderTextureRatio);
        var width = (int)(this.width * RenderTextureRatio);

        Camera camera = AppMain.previewCamera;
        camera.transform.localPosition = Vector3.zero;
        camera.gameObject.SetActive(true);
        camera.aspect = CameraAspect;
        camera.orthographicSize = 1;

        for (int num = 0; num < TargetSSWidgetList.Count; num++)
        {
            GameObject go = TargetSSWidgetList[num].gameObject;
            if (go.layer != (int)SceneLayerID.Preview)
            {
                Util.SetSceneLayer(go, SceneLayerID.Preview);
            }
        }

        // Allocated on the first render only, so later size or ratio changes do not resize it.
        if (_RT == null)
        {
            _RT = RenderTexture.GetTemporary(width, height);
            if (_RT == null)
            {
                return;
            }
            Invalidate(false);
            mainTexture = _RT;
        }

        _RT.DiscardContents();

        // The previously active render texture is saved and restored after rendering, so later
        // drawing still targets it.
        var activeRT = RenderTexture.active;
        RenderTexture.active = _RT;

        //Preview Render
        camera.targetTexture = _RT;

        RenderTexture.active = _RT;
        // SS用
        camera.clearFlags = CameraClearFlags.SolidColor;
        // Zero alpha leaves the background transparent in the texture.
        camera.backgroundColor = new Color(0, 0, 0, 0);

        camera.Render();

        RenderTexture.active = activeRT;

        camera.gameObject.SetActive(false);
        camera.targetTexture = null;

        for (int num = 0; num < TargetSSWidgetList.Count; num++)
        {
            GameObject go = TargetSSWidgetList[num].gameObject;
            Util.SetSceneLayer(go, SceneLayerID.SSTexture);
        }
    }


    [SerializeField]
    public List<SSUIWidget> TargetSSWidgetList;
}
