// Stand-in for NGUI (UIWidget): size, pivot, depth, colour and corners of a drawn element, plus the game's
// render-id and window-destroy hooks. Nothing is drawn; draw calls only carry the render queue.
using System;
using UnityEngine;

public class UIWidget : UIRect, IGameWindowDestroy
{
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight,
    }

    public enum AspectRatioSource
    {
        Free,
        BasedOnWidth,
        BasedOnHeight,
    }

    [SerializeField] Color _Color = Color.white;
    [SerializeField] Pivot _Pivot = Pivot.Center;
    [SerializeField] int _Width = 100;
    [SerializeField] int _Height = 100;
    [SerializeField] int _Depth = 0;
    [SerializeField] AspectRatioSource _KeepAspectRatio = AspectRatioSource.Free;
    [SerializeField] Material _Material;

    /// <summary>
    /// Width over height, kept while keepAspectRatio is not Free and followed while it is.
    /// </summary>
    public float aspectRatio = 1f;

    /// <summary>
    /// The game's flag for widgets whose drawn size is set by code (kept as data).
    /// </summary>
    public bool useCustomDrawingDimensions = false;

    [NonSerialized] UIPanel _Panel;
    [NonSerialized] internal bool _Changed = true;
    [NonSerialized] GameWindow _RegisteredWindow;

    /// <summary>
    /// The draw call the panels' sort gave this widget; its renderQueue follows the render id.
    /// </summary>
    [NonSerialized] public UIDrawCall drawCall;

    public virtual int minWidth { get { return 2; } }

    public virtual int minHeight { get { return 2; } }

    public Color color
    {
        get { return _Color; }
        set
        {
            if (_Color != value)
            {
                _Color = value;
                MarkAsChanged();
            }
        }
    }

    public override float alpha
    {
        get { return _Color.a; }
        set
        {
            if (_Color.a != value)
            {
                _Color.a = value;
                MarkAsChanged();
            }
        }
    }

    public Pivot pivot
    {
        get { return _Pivot; }
        set
        {
            if (_Pivot != value)
            {
                _Pivot = value;
                MarkAsChanged();
            }
        }
    }

    /// <summary>
    /// Where the pivot sits in the widget: (0, 0) bottom-left, (1, 1) top-right.
    /// </summary>
    public Vector2 pivotOffset
    {
        get { return GetPivotOffset(_Pivot); }
    }

    public static Vector2 GetPivotOffset(Pivot pv)
    {
        float x = (pv == Pivot.TopLeft || pv == Pivot.Left || pv == Pivot.BottomLeft) ? 0f :
            (pv == Pivot.TopRight || pv == Pivot.Right || pv == Pivot.BottomRight) ? 1f : 0.5f;
        float y = (pv == Pivot.BottomLeft || pv == Pivot.Bottom || pv == Pivot.BottomRight) ? 0f :
            (pv == Pivot.TopLeft || pv == Pivot.Top || pv == Pivot.TopRight) ? 1f : 0.5f;
        return new Vector2(x, y);
    }

    public override int depth
    {
        get { return _Depth; }
        set
        {
            if (_Depth != value)
            {
                _Depth = value;
                UIPanel.SetRenderOrderDirty();
            }
        }
    }

    /// <summary>
    /// Setting it while the ratio is based on the height keeps the width that the height gives; with
    /// BasedOnWidth the height follows.
    /// </summary>
    public int width
    {
        get { return _Width; }
        set { SetSize(value, _Height); }
    }

    public int height
    {
        get { return _Height; }
        set { SetSize(_Width, value); }
    }

    public AspectRatioSource keepAspectRatio
    {
        get { return _KeepAspectRatio; }
        set
        {
            if (_KeepAspectRatio == value)
            {
                return;
            }
            if (_KeepAspectRatio == AspectRatioSource.Free && _Height > 0)
            {
                aspectRatio = (float)_Width / _Height;
            }
            _KeepAspectRatio = value;
            SetSize(_Width, _Height);
        }
    }

    void SetSize(int w, int h)
    {
        w = Math.Max(w, minWidth);
        h = Math.Max(h, minHeight);
        if (_KeepAspectRatio == AspectRatioSource.BasedOnWidth && aspectRatio > 0f)
        {
            h = Math.Max(Mathf.RoundToInt(w / aspectRatio), minHeight);
        }
        else if (_KeepAspectRatio == AspectRatioSource.BasedOnHeight)
        {
            w = Math.Max(Mathf.RoundToInt(h * aspectRatio), minWidth);
        }
        if (w == _Width && h == _Height)
        {
            return;
        }
        _Width = w;
        _Height = h;
        if (_KeepAspectRatio == AspectRatioSource.Free)
        {
            aspectRatio = (float)w / h;
        }
        OnSizeChanged();
    }

    /// <summary>
    /// Sets both sides at once; a kept aspect ratio then decides the side it is not based on.
    /// </summary>
    public void SetDimensions(int w, int h)
    {
        SetSize(w, h);
    }

    protected virtual void OnSizeChanged()
    {
        MarkAsChanged();
    }

    public Vector2 localSize
    {
        get { return new Vector2(_Width, _Height); }
    }

    /// <summary>
    /// Left, bottom, right and top edges in the widget's own space.
    /// </summary>
    public virtual Vector4 drawingDimensions
    {
        get
        {
            Vector2 po = pivotOffset;
            float x0 = -po.x * _Width;
            float y0 = -po.y * _Height;
            return new Vector4(x0, y0, x0 + _Width, y0 + _Height);
        }
    }

    public override Vector3[] localCorners
    {
        get
        {
            Vector4 d = drawingDimensions;
            return new Vector3[]
            {
                new Vector3(d.x, d.y, 0f),
                new Vector3(d.x, d.w, 0f),
                new Vector3(d.z, d.w, 0f),
                new Vector3(d.z, d.y, 0f),
            };
        }
    }

    public Vector3 localCenter
    {
        get
        {
            Vector4 d = drawingDimensions;
            return new Vector3((d.x + d.z) * 0.5f, (d.y + d.w) * 0.5f, 0f);
        }
    }

    public Vector3 worldCenter
    {
        get { return cachedTransform.TransformPoint(localCenter); }
    }

    public override void SetRect(float x, float y, float width, float height)
    {
        Vector2 po = pivotOffset;
        int w = Mathf.RoundToInt(width);
        int h = Mathf.RoundToInt(height);
        Transform t = cachedTransform;
        Vector3 pos = t.localPosition;
        pos.x = x + po.x * width;
        pos.y = y + po.y * height;
        t.localPosition = pos;
        SetDimensions(w, h);
    }

    /// <summary>
    /// The panel the widget is drawn by: the first UIPanel on its own object or above it.
    /// </summary>
    public UIPanel panel
    {
        get
        {
            if (_Panel == null || !_Panel.isActiveAndEnabled)
            {
                _Panel = NGUITools.FindInParents<UIPanel>(cachedGameObject);
            }
            return _Panel;
        }
        set { _Panel = value; }
    }

    internal override UIPanel sortParent
    {
        get { return panel; }
    }

    public override void ParentHasChanged()
    {
        _Panel = null;
        base.ParentHasChanged();
    }

    public virtual Material material
    {
        get { return _Material; }
        set
        {
            if (_Material != value)
            {
                _Material = value;
                MarkAsChanged();
            }
        }
    }

    public virtual Texture mainTexture
    {
        get
        {
            Material mat = material;
            return mat != null ? mat.mainTexture : null;
        }
        set { throw new NotImplementedException(GetType() + " has no mainTexture setter"); }
    }

    public virtual Shader shader
    {
        get
        {
            Material mat = material;
            return mat != null ? mat.shader : null;
        }
        set { throw new NotImplementedException(GetType() + " has no shader setter"); }
    }

    /// <summary>
    /// Whether the panels' sort gives the widget a draw call.
    /// </summary>
    public virtual bool hasDrawCall
    {
        get { return material != null || mainTexture != null; }
    }

    /// <summary>
    /// Called by the panels' sort when the widget changed: it writes its vertices (the stand-in only
    /// counts them).
    /// </summary>
    public virtual void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols)
    {
    }

    /// <summary>
    /// Called after the sort gave the widget a draw call or changed its render queue.
    /// </summary>
    public virtual void OnDrawCallChanged()
    {
    }

    public virtual void MarkAsChanged()
    {
        _Changed = true;
        UIPanel.SetRenderOrderDirty();
    }

    public virtual void Invalidate(bool includeChildren)
    {
        MarkAsChanged();
        if (includeChildren)
        {
            foreach (UIWidget w in GetComponentsInChildren<UIWidget>())
            {
                w._Changed = true;
            }
        }
    }

    /// <summary>
    /// Snaps the widget to whole units; sprites and textures also take the size of their image.
    /// </summary>
    public virtual void MakePixelPerfect()
    {
        Transform t = cachedTransform;
        Vector3 pos = t.localPosition;
        pos.x = Mathf.Round(pos.x);
        pos.y = Mathf.Round(pos.y);
        pos.z = Mathf.Round(pos.z);
        t.localPosition = pos;
    }

    /// <summary>
    /// Sets the size from an image size, ignoring a kept aspect ratio (which then takes the new ratio).
    /// </summary>
    protected void SetNaturalSize(int w, int h)
    {
        w = Math.Max(w, minWidth);
        h = Math.Max(h, minHeight);
        if (_KeepAspectRatio != AspectRatioSource.Free || w != _Width || h != _Height)
        {
            _Width = w;
            _Height = h;
            aspectRatio = (float)w / h;
            OnSizeChanged();
        }
    }

    #region Game window hooks

    /// <summary>
    /// Registers the widget once with the game window its panels belong to, so it hears
    /// OnGameWindowDestroy when that window closes.
    /// </summary>
    public void CheckRegisterToGameWindow()
    {
        GameWindow window = FindGameWindow();
        if (window == null || window == _RegisteredWindow)
        {
            return;
        }
        _RegisteredWindow = window;
        window.RegisterDestroyListener(this);
    }

    GameWindow FindGameWindow()
    {
        for (Transform t = cachedTransform; t != null; t = t.parent)
        {
            UIPanel p = t.GetComponent<UIPanel>();
            if (p != null && p.GameWindow != null)
            {
                return p.GameWindow;
            }
        }
        return null;
    }

    public virtual void OnGameWindowDestroy()
    {
    }

    #endregion

    protected void Start()
    {
    }

    protected virtual void OnEnable()
    {
        _Changed = true;
        UIPanel.SetRenderOrderDirty();
    }

    protected virtual void OnDisable()
    {
        UIPanel.SetRenderOrderDirty();
    }

    protected override void OnDestroy()
    {
        if (drawCall != null)
        {
            drawCall.Release();
            drawCall = null;
        }
        base.OnDestroy();
    }
}
