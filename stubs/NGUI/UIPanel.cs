// Stand-in for NGUI (UIPanel): depth, alpha, clipping and view size, onClipMove, and the sort that gives every
// rect its render id and draw call (hierarchical: a panel's contents and child panels sort by depth inside it).
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPanel : UIRect
{
    public delegate void OnClippingMoved(UIPanel panel);

    /// <summary>
    /// Enabled panels in the scene.
    /// </summary>
    public static List<UIPanel> list = new List<UIPanel>();

    /// <summary>
    /// Raised whenever clipOffset changes, which is how a scroll view moving its contents shows.
    /// </summary>
    [NonSerialized] public OnClippingMoved onClipMove;

    [SerializeField] int _Depth = 0;
    [SerializeField] int _SortingOrder = 0;
    [SerializeField] float _Alpha = 1f;
    [SerializeField] UIDrawCall.Clipping _Clipping = UIDrawCall.Clipping.None;
    [SerializeField] Vector4 _ClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField] Vector2 _ClipOffset = Vector2.zero;

    [NonSerialized] GameWindow _GameWindow;
    [NonSerialized] UIWidget _FloatWidget;
    [NonSerialized] int _Order;

    static int s_NextOrder;
    static bool s_Dirty = true;
    static int s_LastFrame = -1;
    static readonly BetterList<Vector3> s_Verts = new BetterList<Vector3>();
    static readonly BetterList<Vector2> s_Uvs = new BetterList<Vector2>();
    static readonly BetterList<Color32> s_Cols = new BetterList<Color32>();
    static readonly List<UIWidget> s_Visited = new List<UIWidget>();
    static readonly HashSet<UIWidget> s_Floating = new HashSet<UIWidget>();

    /// <summary>
    /// The game window whose root this panel is (set by GameWindow when it attaches the prefab).
    /// </summary>
    public GameWindow GameWindow
    {
        get { return _GameWindow; }
        set { _GameWindow = value; }
    }

    public override int depth
    {
        get { return _Depth; }
        set
        {
            if (_Depth != value)
            {
                _Depth = value;
                SetRenderOrderDirty();
            }
        }
    }

    public int sortingOrder
    {
        get { return _SortingOrder; }
        set
        {
            if (_SortingOrder != value)
            {
                _SortingOrder = value;
                SetRenderOrderDirty();
            }
        }
    }

    public override float alpha
    {
        get { return _Alpha; }
        set { _Alpha = Mathf.Clamp01(value); }
    }

    public UIDrawCall.Clipping clipping
    {
        get { return _Clipping; }
        set { _Clipping = value; }
    }

    /// <summary>
    /// Clip region before the offset: centre x, y and size z, w in the panel's space.
    /// </summary>
    public Vector4 baseClipRegion
    {
        get { return _ClipRange; }
        set { _ClipRange = value; }
    }

    public Vector2 clipOffset
    {
        get { return _ClipOffset; }
        set
        {
            if (_ClipOffset != value)
            {
                _ClipOffset = value;
                if (onClipMove != null)
                {
                    onClipMove(this);
                }
            }
        }
    }

    /// <summary>
    /// The region the panel shows (centre x, y and size z, w in its space): the clip region moved by
    /// clipOffset, or the screen at the UI root's scale when the panel does not clip.
    /// </summary>
    public Vector4 finalClipRegion
    {
        get
        {
            if (_Clipping != UIDrawCall.Clipping.None)
            {
                return new Vector4(_ClipRange.x + _ClipOffset.x, _ClipRange.y + _ClipOffset.y, _ClipRange.z, _ClipRange.w);
            }
            Vector2 size = GetViewSize();
            return new Vector4(_ClipOffset.x, _ClipOffset.y, size.x, size.y);
        }
    }

    public float width
    {
        get { return finalClipRegion.z; }
    }

    public float height
    {
        get { return finalClipRegion.w; }
    }

    /// <summary>
    /// Size of the visible area: the clip size, or for a panel that does not clip the UI root's
    /// height and the matching width (the screen in pixels without a root).
    /// </summary>
    public Vector2 GetViewSize()
    {
        if (_Clipping != UIDrawCall.Clipping.None)
        {
            return new Vector2(_ClipRange.z, _ClipRange.w);
        }
        Vector2 screen = NGUITools.screenSize;
        UIRoot root = NGUITools.FindInParents<UIRoot>(cachedGameObject);
        if (root != null && screen.y > 0f)
        {
            float h = root.activeHeight;
            return new Vector2(h * screen.x / screen.y, h);
        }
        return screen;
    }

    public override Vector3[] localCorners
    {
        get
        {
            Vector4 cr = finalClipRegion;
            float x0 = cr.x - cr.z * 0.5f;
            float y0 = cr.y - cr.w * 0.5f;
            float x1 = x0 + cr.z;
            float y1 = y0 + cr.w;
            return new Vector3[]
            {
                new Vector3(x0, y0, 0f),
                new Vector3(x0, y1, 0f),
                new Vector3(x1, y1, 0f),
                new Vector3(x1, y0, 0f),
            };
        }
    }

    /// <summary>
    /// Sets the clip region so that its bottom-left corner is at (x, y) with the given size.
    /// </summary>
    public override void SetRect(float x, float y, float width, float height)
    {
        _ClipRange = new Vector4(x + width * 0.5f, y + height * 0.5f, width, height);
    }

    /// <summary>
    /// The offset (in the panel's space) that brings content spanning min..max to where it may rest:
    /// content larger than the view must cover it, smaller content must lie inside it.
    /// </summary>
    public Vector3 CalculateConstrainOffset(Vector2 min, Vector2 max)
    {
        Vector4 cr = finalClipRegion;
        Vector2 viewMin = new Vector2(cr.x - cr.z * 0.5f, cr.y - cr.w * 0.5f);
        Vector2 viewMax = new Vector2(cr.x + cr.z * 0.5f, cr.y + cr.w * 0.5f);
        return new Vector3(NGUIMath.ConstrainAxis(min.x, max.x, viewMin.x, viewMax.x),
            NGUIMath.ConstrainAxis(min.y, max.y, viewMin.y, viewMax.y), 0f);
    }

    /// <summary>
    /// Whether a world point lies inside the panel's clip region (always true without clipping).
    /// </summary>
    public bool IsVisible(Vector3 worldPos)
    {
        if (_Clipping == UIDrawCall.Clipping.None || _Clipping == UIDrawCall.Clipping.ConstrainButDontClip)
        {
            return true;
        }
        Vector3 p = cachedTransform.InverseTransformPoint(worldPos);
        Vector4 cr = finalClipRegion;
        return Mathf.Abs(p.x - cr.x) <= cr.z * 0.5f && Mathf.Abs(p.y - cr.y) <= cr.w * 0.5f;
    }

    /// <summary>
    /// The nearest enabled panel above this one, or null for a root panel.
    /// </summary>
    public UIPanel parentPanel
    {
        get
        {
            for (Transform t = cachedTransform.parent; t != null; t = t.parent)
            {
                UIPanel p = t.GetComponent<UIPanel>();
                if (p != null && p.enabled)
                {
                    return p;
                }
            }
            return null;
        }
    }

    internal override UIPanel sortParent
    {
        get { return parentPanel; }
    }

    /// <summary>
    /// Draws a widget (of any panel) just after this panel's own contents.
    /// </summary>
    public void SetFloatWidget(UIWidget widget)
    {
        _FloatWidget = widget;
        SetRenderOrderDirty();
    }

    /// <summary>
    /// Asks for the render ids to be given again (the argument is not needed: every panel is sorted).
    /// </summary>
    public void OnRenderIDDirty(int renderID)
    {
        SetRenderOrderDirty();
    }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
        if (_Order == 0)
        {
            _Order = ++s_NextOrder;
        }
        SetRenderOrderDirty();
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
        SetRenderOrderDirty();
    }

    protected override void OnDestroy()
    {
        list.Remove(this);
        base.OnDestroy();
    }

    /// <summary>
    /// Sorts when something changed, and every tenth frame anyway, so objects moved under another
    /// parent without ParentHasChanged are found too.
    /// </summary>
    protected virtual void LateUpdate()
    {
        int frame = Time.frameCount;
        if (frame != s_LastFrame)
        {
            s_LastFrame = frame;
            if (frame % 10 == 0)
            {
                s_Dirty = true;
            }
            EnsureRenderOrder();
        }
    }

    #region Render order

    public static void SetRenderOrderDirty()
    {
        s_Dirty = true;
    }

    /// <summary>
    /// Sorts again if anything that changes the draw order happened since the last sort.
    /// </summary>
    public static void EnsureRenderOrder()
    {
        if (s_Dirty)
        {
            UpdateRenderOrder();
        }
    }

    /// <summary>
    /// Root panels are ordered by sortingOrder, then depth, then age; inside each, rects are ordered
    /// by depth (then hierarchy order) with their own contents right after them. Render ids are given
    /// in that order from 1, then every drawing widget gets a draw call whose queue is 3000 + its id;
    /// OnFill runs for changed widgets and OnDrawCallChanged when a queue is new or moved.
    /// </summary>
    public static void UpdateRenderOrder()
    {
        s_Dirty = false;
        s_Visited.Clear();
        s_Floating.Clear();
        List<UIPanel> roots = new List<UIPanel>();
        foreach (UIPanel p in list)
        {
            if (p == null || !p.isActiveAndEnabled)
            {
                continue;
            }
            if (p._FloatWidget != null)
            {
                s_Floating.Add(p._FloatWidget);
            }
            if (p.parentPanel == null)
            {
                roots.Add(p);
            }
        }
        roots.Sort((a, b) =>
        {
            if (a._SortingOrder != b._SortingOrder)
            {
                return a._SortingOrder.CompareTo(b._SortingOrder);
            }
            if (a._Depth != b._Depth)
            {
                return a._Depth.CompareTo(b._Depth);
            }
            return a._Order.CompareTo(b._Order);
        });
        uint next = 1;
        foreach (UIPanel root in roots)
        {
            BuildPanel(root);
            next = root.SetAndUpdateRenderID(next);
        }
        foreach (UIWidget w in s_Visited)
        {
            UpdateDrawCall(w);
        }
        s_Visited.Clear();
    }

    static void BuildPanel(UIPanel p)
    {
        p._SortedChildren.Clear();
        foreach (UIWidget w in p.GetComponents<UIWidget>())
        {
            if (w.enabled && !s_Floating.Contains(w))
            {
                AddWidget(p, w, p, false);
            }
        }
        Scan(p, p.cachedTransform, p);
        SortByDepth(p._SortedChildren);
        UIWidget fw = p._FloatWidget;
        if (fw != null && fw.isActiveAndEnabled)
        {
            AddWidget(p, fw, p, true);
        }
    }

    static void AddWidget(UIRect owner, UIWidget w, UIPanel panel, bool withChildren)
    {
        owner._SortedChildren.Add(w);
        w.panel = panel;
        w._SortedChildren.Clear();
        s_Visited.Add(w);
        if (withChildren)
        {
            Scan(w, w.cachedTransform, panel);
            SortByDepth(w._SortedChildren);
        }
    }

    static void Scan(UIRect owner, Transform t, UIPanel panel)
    {
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform c = t.GetChild(i);
            if (!c.gameObject.activeSelf)
            {
                continue;
            }
            UIPanel cp = c.GetComponent<UIPanel>();
            if (cp != null && cp.enabled)
            {
                owner._SortedChildren.Add(cp);
                BuildPanel(cp);
                continue;
            }
            bool first = true;
            foreach (UIWidget w in c.GetComponents<UIWidget>())
            {
                if (!w.enabled || s_Floating.Contains(w))
                {
                    continue;
                }
                AddWidget(owner, w, panel, first);
                first = false;
            }
            if (first)
            {
                Scan(owner, c, panel);
            }
        }
    }

    static void SortByDepth(BetterList<UIRect> rects)
    {
        rects.Sort((a, b) => a.depth.CompareTo(b.depth));
    }

    static void UpdateDrawCall(UIWidget w)
    {
        try
        {
            if (w._Changed)
            {
                w._Changed = false;
                s_Verts.Clear();
                s_Uvs.Clear();
                s_Cols.Clear();
                w.OnFill(s_Verts, s_Uvs, s_Cols);
            }
            if (!w.hasDrawCall)
            {
                if (w.drawCall != null)
                {
                    w.drawCall.Release();
                    w.drawCall = null;
                }
                return;
            }
            bool fresh = false;
            if (w.drawCall == null)
            {
                w.drawCall = new UIDrawCall(w);
                fresh = true;
            }
            int queue = 3000 + (int)w.renderID;
            if (fresh || w.drawCall.renderQueue != queue)
            {
                w.drawCall.renderQueue = queue;
                w.OnDrawCallChanged();
            }
        }
        catch (Exception e)
        {
            Debug.LogError(e.ToString());
        }
    }

    #endregion
}
