using System;
using UnityEngine;

/// <summary>
/// A small scroll view over a GridSheet, without UIScrollView: it sits on a UIPanel whose visible
/// area is the view, keeps a scroll position and asks the sheet to place the items for it.
/// ScrollPosition is the content-space point (origin at the content's top-left, y downward) shown
/// at the view's top-left, from 0 to the content size minus the view size on each axis.
/// RelativeScrollPosition is the same as 0..1 with y = 1 at the top. Content smaller than the view
/// is placed by HorizontalAlign/VerticalAlign. ContentMargin adds room before the first and after
/// the last item on each axis (so end items can reach the middle).
/// Dragging comes from SimpleScrollDragListener (BeginDrag, Drag, EndDrag, Scroll). In the Smooth
/// style a released drag keeps its speed and slows down, and paging and Adjust moves glide; in the
/// Immediate style every move is instant.
/// </summary>
public class SimpleScrollView : MonoBehaviour
{
    public enum Style
    {
        Smooth,
        Immediate,
    }

    public enum HorizontalAlignType
    {
        Left,
        Center,
        Right,
    }

    public enum VerticalAlignType
    {
        Top,
        Middle,
        Bottom,
    }

    public enum AdjustType
    {
        LeftEdge,
        RightEdge,
        TopEdge,
        BottomEdge,
        Center,
    }

    // Content units scrolled per unit of mouse wheel.
    public float ScrollWheelFactor = 60f;
    // How fast glides close on their target (share of the distance per second, exponential).
    public float SmoothSpeed = 10f;
    // How fast a released drag's speed dies away.
    public float MomentumDamping = 5f;

    public event Action<Rect> OnChangeVisibleRange;
    public event Action OnDragFinished;

    private GridSheet _Sheet;
    private Style _Style = Style.Smooth;
    private bool _CanMoveHorizontally = true;
    private bool _CanMoveVertically = true;
    private HorizontalAlignType _HorizontalAlign = HorizontalAlignType.Left;
    private VerticalAlignType _VerticalAlign = VerticalAlignType.Top;
    private UIScrollBar _HorizontalScrollBar;
    private UIScrollBar _VerticalScrollBar;
    private Vector2 _PageSize;
    private Vector2 _ContentMargin;

    private Vector2 _Position;
    private Vector2 _Target;
    private bool _Gliding;
    private Vector2 _Velocity;
    private bool _Dragging;
    private Vector2 _LastTouch;
    private Vector2 _LastDelta;
    private bool _UpdatingBars;
    private Rect _LastRange;
    private bool _RangeSent;

    public HorizontalAlignType HorizontalAlign
    {
        get { return _HorizontalAlign; }
        set { _HorizontalAlign = value; Apply(); }
    }

    public VerticalAlignType VerticalAlign
    {
        get { return _VerticalAlign; }
        set { _VerticalAlign = value; Apply(); }
    }

    public UIScrollBar HorizontalScrollBar
    {
        get { return _HorizontalScrollBar; }
        set { _HorizontalScrollBar = HookScrollBar(_HorizontalScrollBar, value); UpdateScrollBars(ViewRect()); }
    }

    public UIScrollBar VerticalScrollBar
    {
        get { return _VerticalScrollBar; }
        set { _VerticalScrollBar = HookScrollBar(_VerticalScrollBar, value); UpdateScrollBars(ViewRect()); }
    }

    /// <summary>
    /// Step of the Paging calls; 0 on an axis means one view.
    /// </summary>
    public Vector2 PageSize
    {
        get { return _PageSize; }
        set { _PageSize = value; }
    }

    public Vector2 ContentMargin
    {
        get { return _ContentMargin; }
        set { _ContentMargin = value; Apply(); }
    }

    public Vector2 ScrollPosition
    {
        get { return _Position; }
        set
        {
            _Gliding = false;
            _Velocity = Vector2.zero;
            SetPosition(value);
        }
    }

    public Vector2 RelativeScrollPosition
    {
        get
        {
            Vector2 max = MaxPosition();
            return new Vector2(max.x > 0f ? _Position.x / max.x : 0f, max.y > 0f ? 1f - _Position.y / max.y : 1f);
        }
        set
        {
            Vector2 max = MaxPosition();
            ScrollPosition = new Vector2(value.x * max.x, (1f - value.y) * max.y);
        }
    }

    /// <summary>
    /// Size of the visible area, in the panel's units.
    /// </summary>
    public Vector2 ViewSize
    {
        get
        {
            Rect view = ViewRect();
            return new Vector2(view.width, view.height);
        }
    }

    /// <summary>
    /// The content area the view shows now, in content space (margins counted).
    /// </summary>
    public Rect VisibleRange
    {
        get
        {
            Vector2 size = ViewSize;
            return new Rect(_Position.x, _Position.y, size.x, size.y);
        }
    }

    public void Initialize(GridSheet sheet, Style style)
    {
        _Sheet = sheet;
        _Style = style;
        _Gliding = false;
        _Velocity = Vector2.zero;
        _RangeSent = false;
        SetPosition(_Position);
    }

    public void SetMovements(bool horizontal, bool vertical)
    {
        _CanMoveHorizontally = horizontal;
        _CanMoveVertically = vertical;
        SetPosition(_Position);
    }

    /// <summary>
    /// Scrolls so the widget's edge (or centre) lines up with the same edge of the view.
    /// </summary>
    public void AdjustScrollPosition(UIWidget widget, AdjustType type)
    {
        if (_Sheet == null)
        {
            return;
        }
        int index = _Sheet.IndexOf(widget);
        if (index < 0)
        {
            return;
        }
        Rect r = _Sheet.GetItemRect(index);
        r.x += _ContentMargin.x;
        r.y += _ContentMargin.y;
        Vector2 view = ViewSize;
        Vector2 target = _Position;
        switch (type)
        {
            case AdjustType.LeftEdge:
                target.x = r.x;
                break;
            case AdjustType.RightEdge:
                target.x = r.xMax - view.x;
                break;
            case AdjustType.TopEdge:
                target.y = r.y;
                break;
            case AdjustType.BottomEdge:
                target.y = r.yMax - view.y;
                break;
            case AdjustType.Center:
                target = new Vector2(r.center.x - view.x * 0.5f, r.center.y - view.y * 0.5f);
                break;
        }
        MoveTo(target, false);
    }

    /// <summary>
    /// Scrolls to the position, gliding in the Smooth style when smooth is asked for.
    /// </summary>
    public void MoveTo(Vector2 position, bool smooth)
    {
        _Velocity = Vector2.zero;
        if (smooth && _Style == Style.Smooth)
        {
            _Target = Clamp(position);
            _Gliding = true;
        }
        else
        {
            _Gliding = false;
            SetPosition(position);
        }
    }

    public void BeginDrag()
    {
        _Dragging = true;
        _Gliding = false;
        _Velocity = Vector2.zero;
        _LastDelta = Vector2.zero;
        _LastTouch = TouchPosition();
    }

    /// <summary>
    /// Follows the touch since the last call: the content moves with the finger.
    /// </summary>
    public void Drag()
    {
        if (!_Dragging)
        {
            BeginDrag();
        }
        Vector2 touch = TouchPosition();
        Vector2 delta = (touch - _LastTouch) * TouchEventListener.ScreenToRootScale(gameObject);
        _LastTouch = touch;
        // Moving the finger right shows content further left; up shows content further down.
        Vector2 move = AllowedMove(new Vector2(-delta.x, delta.y));
        _LastDelta = move;
        SetPosition(_Position + move);
    }

    public void EndDrag()
    {
        if (!_Dragging)
        {
            return;
        }
        _Dragging = false;
        if (_Style == Style.Smooth && Time.deltaTime > 0f)
        {
            _Velocity = _LastDelta / Time.deltaTime;
        }
        if (OnDragFinished != null)
        {
            OnDragFinished();
        }
    }

    /// <summary>
    /// Mouse wheel: positive scrolls toward the start (up, or left when only horizontal).
    /// SetMovements limits touch moves (drag, wheel, momentum); the position setters and paging
    /// are not limited by it.
    /// </summary>
    public void Scroll(float delta)
    {
        float amount = -delta * ScrollWheelFactor;
        Vector2 move = _CanMoveVertically ? new Vector2(0f, amount) : new Vector2(amount, 0f);
        MoveTo(_Position + AllowedMove(move), false);
    }

    public void PagingLeft()
    {
        Page(-1, 0);
    }

    public void PagingRight()
    {
        Page(1, 0);
    }

    public void PagingUp()
    {
        Page(0, -1);
    }

    public void PagingDown()
    {
        Page(0, 1);
    }

    void Update()
    {
        if (_Dragging)
        {
            return;
        }
        float dt = Time.deltaTime;
        if (_Gliding)
        {
            float k = 1f - Mathf.Exp(-SmoothSpeed * dt);
            Vector2 next = Vector2.Lerp(_Position, _Target, k);
            if ((next - _Target).magnitude < 0.5f)
            {
                next = _Target;
                _Gliding = false;
            }
            SetPosition(next);
        }
        else if (_Velocity.sqrMagnitude > 1f)
        {
            SetPosition(_Position + _Velocity * dt);
            _Velocity *= Mathf.Exp(-MomentumDamping * dt);
        }
    }

    /// <summary>
    /// Drops the parts of a touch move along axes SetMovements turned off.
    /// </summary>
    private Vector2 AllowedMove(Vector2 move)
    {
        return new Vector2(_CanMoveHorizontally ? move.x : 0f, _CanMoveVertically ? move.y : 0f);
    }

    /// <summary>
    /// Steps one page along the axis from the page nearest the current position.
    /// </summary>
    private void Page(int dx, int dy)
    {
        Vector2 view = ViewSize;
        Vector2 page = new Vector2(_PageSize.x > 0f ? _PageSize.x : view.x, _PageSize.y > 0f ? _PageSize.y : view.y);
        Vector2 target = _Gliding ? _Target : _Position;
        if (dx != 0 && page.x > 0f)
        {
            target.x = (Mathf.Round(target.x / page.x) + dx) * page.x;
        }
        if (dy != 0 && page.y > 0f)
        {
            target.y = (Mathf.Round(target.y / page.y) + dy) * page.y;
        }
        MoveTo(target, true);
    }

    private void SetPosition(Vector2 position)
    {
        _Position = Clamp(position);
        Apply();
    }

    private Vector2 ContentSizeWithMargin()
    {
        Vector2 size = _Sheet != null ? _Sheet.ContentSize : Vector2.zero;
        return size + _ContentMargin * 2f;
    }

    private Vector2 MaxPosition()
    {
        return MaxPosition(ViewRect());
    }

    private Vector2 MaxPosition(Rect view)
    {
        Vector2 content = ContentSizeWithMargin();
        return new Vector2(Mathf.Max(0f, content.x - view.width), Mathf.Max(0f, content.y - view.height));
    }

    private Vector2 Clamp(Vector2 position)
    {
        Vector2 max = MaxPosition();
        return new Vector2(Mathf.Clamp(position.x, 0f, max.x), Mathf.Clamp(position.y, 0f, max.y));
    }

    /// <summary>
    /// The panel's visible area in this object's space: x, y of the top-left corner (y up).
    /// </summary>
    private Rect ViewRect()
    {
        UIPanel panel = GetComponent<UIPanel>();
        if (panel == null)
        {
            return new Rect(0f, 0f, 0f, 0f);
        }
        Vector3[] corners = panel.worldCorners;
        Vector3 a = transform.InverseTransformPoint(corners[0]);
        Vector3 b = transform.InverseTransformPoint(corners[2]);
        float left = Mathf.Min(a.x, b.x);
        float top = Mathf.Max(a.y, b.y);
        return new Rect(left, top, Mathf.Abs(b.x - a.x), Mathf.Abs(b.y - a.y));
    }

    /// <summary>
    /// Places the items for the current position and tells the listeners when the visible range
    /// changed.
    /// </summary>
    private void Apply()
    {
        if (_Sheet == null)
        {
            return;
        }
        Rect view = ViewRect();
        Vector2 content = ContentSizeWithMargin();
        float x = view.x - _Position.x + _ContentMargin.x;
        float y = view.y + _Position.y - _ContentMargin.y;
        if (content.x < view.width)
        {
            float spare = view.width - content.x;
            x += _HorizontalAlign == HorizontalAlignType.Center ? spare * 0.5f : (_HorizontalAlign == HorizontalAlignType.Right ? spare : 0f);
        }
        if (content.y < view.height)
        {
            float spare = view.height - content.y;
            y -= _VerticalAlign == VerticalAlignType.Middle ? spare * 0.5f : (_VerticalAlign == VerticalAlignType.Bottom ? spare : 0f);
        }
        _Sheet.Place(transform, new Vector2(x, y));
        UpdateScrollBars(view);

        Rect range = new Rect(_Position.x, _Position.y, view.width, view.height);
        if (!_RangeSent || range != _LastRange)
        {
            _RangeSent = true;
            _LastRange = range;
            if (OnChangeVisibleRange != null)
            {
                OnChangeVisibleRange(range);
            }
        }
    }

    private void UpdateScrollBars(Rect view)
    {
        if (_Sheet == null)
        {
            return;
        }
        _UpdatingBars = true;
        Vector2 content = ContentSizeWithMargin();
        Vector2 max = MaxPosition(view);
        if (_HorizontalScrollBar != null)
        {
            _HorizontalScrollBar.barSize = content.x > 0f ? Mathf.Clamp01(view.width / content.x) : 1f;
            _HorizontalScrollBar.value = max.x > 0f ? _Position.x / max.x : 0f;
        }
        if (_VerticalScrollBar != null)
        {
            // A vertical bar reads 0 at the top.
            _VerticalScrollBar.barSize = content.y > 0f ? Mathf.Clamp01(view.height / content.y) : 1f;
            _VerticalScrollBar.value = max.y > 0f ? _Position.y / max.y : 0f;
        }
        _UpdatingBars = false;
    }

    private UIScrollBar HookScrollBar(UIScrollBar old, UIScrollBar bar)
    {
        if (old != null && old != bar)
        {
            EventDelegate.Remove(old.onChange, OnScrollBarChanged);
        }
        if (bar != null && bar != old)
        {
            EventDelegate.Add(bar.onChange, OnScrollBarChanged);
        }
        return bar;
    }

    private void OnScrollBarChanged()
    {
        if (_UpdatingBars)
        {
            return;
        }
        Vector2 max = MaxPosition();
        Vector2 position = _Position;
        if (_HorizontalScrollBar != null)
        {
            position.x = _HorizontalScrollBar.value * max.x;
        }
        if (_VerticalScrollBar != null)
        {
            position.y = _VerticalScrollBar.value * max.y;
        }
        ScrollPosition = position;
    }

    private static Vector2 TouchPosition()
    {
        if (UICamera.currentTouch != null)
        {
            return UICamera.currentTouch.pos;
        }
        return new Vector2(Input.mousePosition.x, Input.mousePosition.y);
    }
}
