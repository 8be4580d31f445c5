// Stand-in for NGUI (UIScrollView): moves a clipped panel over its contents (the panel's transform one way,
// its clipOffset the other), with content bounds, dragging with momentum, springing back within bounds,
// scroll bars, the drag/stop notifications and the game's Reset*/content-position members.
using System;
using System.Collections.Generic;
using UnityEngine;

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public enum ShowCondition
    {
        Always,
        OnlyIfNeeded,
        WhenDragging,
    }

    public delegate void OnDragNotification();

    public static BetterList<UIScrollView> list = new BetterList<UIScrollView>();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public bool disableDragIfFits = false;
    public float scrollWheelFactor = 0.25f;
    public float momentumAmount = 35f;
    public float dampenStrength = 9f;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
    public Vector2 customMovement = new Vector2(1f, 0f);

    /// <summary>
    /// Which edge of the contents lines up with the same edge of the view when the position is reset.
    /// </summary>
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

    [NonSerialized] public OnDragNotification onDragStarted;
    [NonSerialized] public OnDragNotification onDragFinished;
    [NonSerialized] public OnDragNotification onMomentumMove;
    [NonSerialized] public OnDragNotification onStoppedMoving;

    [NonSerialized] public UICenterOnChild centerOnChild;

    [NonSerialized] protected Transform mTrans;
    [NonSerialized] protected UIPanel mPanel;
    [NonSerialized] protected Bounds mBounds;
    [NonSerialized] protected bool mCalculatedBounds = false;
    [NonSerialized] protected Vector3 mMomentum = Vector3.zero;
    [NonSerialized] protected bool mPressed = false;
    [NonSerialized] protected bool mDragStarted = false;
    [NonSerialized] protected int mDragID = -10;

    [NonSerialized] bool _Moving;
    [NonSerialized] bool _IgnoreScrollBars;

    public UIPanel panel
    {
        get
        {
            if (mPanel == null)
            {
                mPanel = NGUITools.AddMissingComponent<UIPanel>(gameObject);
            }
            return mPanel;
        }
    }

    protected Transform cachedTrans
    {
        get
        {
            if (mTrans == null)
            {
                mTrans = transform;
            }
            return mTrans;
        }
    }

    public bool isDragging
    {
        get { return mPressed && mDragStarted; }
    }

    /// <summary>
    /// Bounds of the widgets under the scroll view, in its own space, worked out once until
    /// InvalidateBounds.
    /// </summary>
    public virtual Bounds bounds
    {
        get
        {
            if (!mCalculatedBounds)
            {
                mCalculatedBounds = true;
                mTrans = transform;
                mBounds = NGUIMath.CalculateRelativeWidgetBounds(mTrans, mTrans);
            }
            return mBounds;
        }
    }

    public bool canMoveHorizontally
    {
        get
        {
            return movement == Movement.Horizontal || movement == Movement.Unrestricted ||
                (movement == Movement.Custom && customMovement.x != 0f);
        }
    }

    public bool canMoveVertically
    {
        get
        {
            return movement == Movement.Vertical || movement == Movement.Unrestricted ||
                (movement == Movement.Custom && customMovement.y != 0f);
        }
    }

    /// <summary>
    /// Whether the contents are wider than the view.
    /// </summary>
    public virtual bool shouldMoveHorizontally
    {
        get
        {
            Vector4 cr = panel.finalClipRegion;
            return bounds.size.x - cr.z > 0.001f;
        }
    }

    public virtual bool shouldMoveVertically
    {
        get
        {
            Vector4 cr = panel.finalClipRegion;
            return bounds.size.y - cr.w > 0.001f;
        }
    }

    protected virtual bool shouldMove
    {
        get
        {
            if (!disableDragIfFits)
            {
                return true;
            }
            return (canMoveHorizontally && shouldMoveHorizontally) || (canMoveVertically && shouldMoveVertically);
        }
    }

    public void InvalidateBounds()
    {
        mCalculatedBounds = false;
    }

    public void DisableSpring()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        if (sp != null)
        {
            sp.enabled = false;
        }
    }

    #region Placement

    void View(out Vector2 viewMin, out Vector2 viewMax)
    {
        Vector4 cr = panel.finalClipRegion;
        viewMin = new Vector2(cr.x - cr.z * 0.5f, cr.y - cr.w * 0.5f);
        viewMax = new Vector2(cr.x + cr.z * 0.5f, cr.y + cr.w * 0.5f);
    }

    /// <summary>
    /// Offset that puts the contents where drag amount (x, y) puts them: 0 shows the left/top edge, 1
    /// the right/bottom edge. Contents smaller than the view line up by contentPivot instead.
    /// </summary>
    Vector3 OffsetForDragAmount(float x, float y, bool horizontal, bool vertical)
    {
        Bounds b = bounds;
        Vector2 viewMin, viewMax;
        View(out viewMin, out viewMax);
        Vector2 po = UIWidget.GetPivotOffset(contentPivot);
        Vector3 offset = Vector3.zero;
        if (horizontal)
        {
            float content = b.size.x;
            float view = viewMax.x - viewMin.x;
            float targetMin = content > view ? viewMin.x - (content - view) * x : viewMin.x + (view - content) * po.x;
            offset.x = targetMin - b.min.x;
        }
        if (vertical)
        {
            float content = b.size.y;
            float view = viewMax.y - viewMin.y;
            float targetMax = content > view ? viewMax.y + (content - view) * y : viewMax.y - (view - content) * (1f - po.y);
            offset.y = targetMax - b.max.y;
        }
        return offset;
    }

    /// <summary>
    /// The current drag amount on each axis (see SetDragAmount); 0 when the contents fit.
    /// </summary>
    public Vector2 GetDragAmount()
    {
        Bounds b = bounds;
        Vector2 viewMin, viewMax;
        View(out viewMin, out viewMax);
        Vector2 amount = Vector2.zero;
        float extraX = b.size.x - (viewMax.x - viewMin.x);
        if (extraX > 0.001f)
        {
            amount.x = (viewMin.x - b.min.x) / extraX;
        }
        float extraY = b.size.y - (viewMax.y - viewMin.y);
        if (extraY > 0.001f)
        {
            amount.y = (b.max.y - viewMax.y) / extraY;
        }
        return amount;
    }

    /// <summary>
    /// Moves the contents so that x (0 left .. 1 right) and y (0 top .. 1 bottom) of their extra size
    /// are scrolled past, on the axes the view can move along.
    /// </summary>
    public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        DisableSpring();
        Vector3 offset = OffsetForDragAmount(x, y, canMoveHorizontally, canMoveVertically);
        if (offset.sqrMagnitude > 0f)
        {
            MoveRelative(offset, false);
        }
        if (updateScrollbars)
        {
            UpdateScrollbars(false);
        }
    }

    /// <summary>
    /// Brings the contents back within the view (see UIPanel.CalculateConstrainOffset); small contents
    /// line up by contentPivot. Springs there unless instant; true when it had to move.
    /// </summary>
    public bool RestrictWithinBounds(bool instant)
    {
        return RestrictWithinBounds(instant, true, true);
    }

    public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
    {
        Bounds b = bounds;
        Vector2 viewMin, viewMax;
        View(out viewMin, out viewMax);
        Vector2 po = UIWidget.GetPivotOffset(contentPivot);
        Vector3 constraint = Vector3.zero;
        if (horizontal && canMoveHorizontally)
        {
            constraint.x = b.size.x > viewMax.x - viewMin.x ?
                NGUIMath.ConstrainAxis(b.min.x, b.max.x, viewMin.x, viewMax.x) :
                (viewMin.x + (viewMax.x - viewMin.x - b.size.x) * po.x) - b.min.x;
        }
        if (vertical && canMoveVertically)
        {
            constraint.y = b.size.y > viewMax.y - viewMin.y ?
                NGUIMath.ConstrainAxis(b.min.y, b.max.y, viewMin.y, viewMax.y) :
                (viewMax.y - (viewMax.y - viewMin.y - b.size.y) * (1f - po.y)) - b.max.y;
        }
        if (constraint.sqrMagnitude <= 0.01f)
        {
            return false;
        }
        if (!instant && dragEffect == DragEffect.MomentumAndSpring)
        {
            Vector3 target = cachedTrans.localPosition + constraint;
            target.x = Mathf.Round(target.x);
            target.y = Mathf.Round(target.y);
            SpringPanel.Begin(panel.gameObject, target, 13f);
        }
        else
        {
            MoveRelative(constraint, false);
            mMomentum = Vector3.zero;
        }
        return true;
    }

    /// <summary>
    /// Scrolls back to the start: the contents' contentPivot edges against the view's.
    /// </summary>
    public void ResetPosition()
    {
        mCalculatedBounds = false;
        Vector2 po = UIWidget.GetPivotOffset(contentPivot);
        SetDragAmount(po.x, 1f - po.y, false);
        UpdateScrollbars(true);
    }

    /// <summary>
    /// ResetPosition with a spring instead of a jump.
    /// </summary>
    public void ResetPositionAnimate()
    {
        mCalculatedBounds = false;
        Vector2 po = UIWidget.GetPivotOffset(contentPivot);
        SpringTo(OffsetForDragAmount(po.x, 1f - po.y, canMoveHorizontally, canMoveVertically));
    }

    /// <summary>
    /// Scrolls to the far end: the edges opposite contentPivot against the view's.
    /// </summary>
    public void ResetBackPosition()
    {
        mCalculatedBounds = false;
        Vector2 po = UIWidget.GetPivotOffset(contentPivot);
        SetDragAmount(1f - po.x, po.y, false);
        UpdateScrollbars(true);
    }

    public void ResetBackPositionAnimation()
    {
        mCalculatedBounds = false;
        Vector2 po = UIWidget.GetPivotOffset(contentPivot);
        SpringTo(OffsetForDragAmount(1f - po.x, po.y, canMoveHorizontally, canMoveVertically));
    }

    /// <summary>
    /// Keeps the current scroll position for new contents, only bringing it back within bounds.
    /// </summary>
    public void ResetPositionToOld()
    {
        mCalculatedBounds = false;
        DisableSpring();
        RestrictWithinBounds(true);
        UpdateScrollbars(false);
    }

    /// <summary>
    /// Puts the contents at content position from and springs them to to (see GetContentPosition).
    /// </summary>
    public void SetPositionWithAnimation(float from, float to)
    {
        SetContentPosition(from);
        Vector2 amount = GetDragAmount();
        if (canMoveHorizontally)
        {
            amount.x = to;
        }
        else
        {
            amount.y = to;
        }
        SpringTo(OffsetForDragAmount(amount.x, amount.y, canMoveHorizontally, canMoveVertically));
    }

    /// <summary>
    /// The drag amount along the scroll direction (horizontal when the view moves that way): 0 at the
    /// start (left or top), 1 at the end.
    /// </summary>
    public float GetContentPosition()
    {
        Vector2 amount = GetDragAmount();
        return canMoveHorizontally ? amount.x : amount.y;
    }

    public void SetContentPosition(float value)
    {
        Vector2 amount = GetDragAmount();
        if (canMoveHorizontally)
        {
            SetDragAmount(value, amount.y, true);
        }
        else
        {
            SetDragAmount(amount.x, value, true);
        }
    }

    void SpringTo(Vector3 offset)
    {
        mMomentum = Vector3.zero;
        if (offset.sqrMagnitude <= 0.0001f)
        {
            DisableSpring();
            UpdateScrollbars(false);
            return;
        }
        SpringPanel.Begin(panel.gameObject, cachedTrans.localPosition + offset, 13f);
    }

    /// <summary>
    /// Applies the scroll bars' values again to the (possibly changed) contents; without scroll bars
    /// brings the contents within bounds.
    /// </summary>
    public virtual void UpdatePosition()
    {
        mCalculatedBounds = false;
        if (horizontalScrollBar == null && verticalScrollBar == null)
        {
            RestrictWithinBounds(true);
            UpdateScrollbars(false);
            return;
        }
        Vector2 amount = GetDragAmount();
        float x = horizontalScrollBar != null ? horizontalScrollBar.value : amount.x;
        float y = verticalScrollBar != null ? verticalScrollBar.value : amount.y;
        SetDragAmount(x, y, true);
    }

    /// <summary>
    /// Moves the contents by relative (in the scroll view's parent space): the transform moves by it and
    /// the clip offset back by it, so the view stays and onClipMove is raised.
    /// </summary>
    public virtual void MoveRelative(Vector3 relative)
    {
        MoveRelative(relative, true);
    }

    void MoveRelative(Vector3 relative, bool updateScrollbars)
    {
        Transform t = cachedTrans;
        t.localPosition += relative;
        UIPanel p = panel;
        Vector2 co = p.clipOffset;
        co.x -= relative.x;
        co.y -= relative.y;
        p.clipOffset = co;
        if (updateScrollbars)
        {
            UpdateScrollbars(false);
        }
    }

    /// <summary>
    /// Moves the contents by a world-space offset.
    /// </summary>
    public void MoveAbsolute(Vector3 absolute)
    {
        Transform t = cachedTrans;
        Vector3 a = t.InverseTransformPoint(absolute);
        Vector3 b = t.InverseTransformPoint(Vector3.zero);
        Vector3 local = a - b;
        // The local offset is in the scroll view's own space; its position is in its parent's.
        MoveRelative(Vector3.Scale(local, t.localScale));
    }

    #endregion

    #region Scroll bars

    /// <summary>
    /// Gives the scroll bars the current drag amounts and sizes; shows them only when needed when so
    /// set.
    /// </summary>
    public virtual void UpdateScrollbars(bool recalculateBounds)
    {
        if (recalculateBounds)
        {
            mCalculatedBounds = false;
        }
        if (horizontalScrollBar == null && verticalScrollBar == null)
        {
            return;
        }
        Bounds b = bounds;
        Vector2 viewMin, viewMax;
        View(out viewMin, out viewMax);
        Vector2 amount = GetDragAmount();
        _IgnoreScrollBars = true;
        try
        {
            SetBar(horizontalScrollBar, amount.x, b.size.x, viewMax.x - viewMin.x, shouldMoveHorizontally);
            SetBar(verticalScrollBar, amount.y, b.size.y, viewMax.y - viewMin.y, shouldMoveVertically);
        }
        finally
        {
            _IgnoreScrollBars = false;
        }
    }

    void SetBar(UIProgressBar bar, float amount, float content, float view, bool needed)
    {
        if (bar == null)
        {
            return;
        }
        UIScrollBar sb = bar as UIScrollBar;
        if (sb != null)
        {
            sb.barSize = content > 0f ? Mathf.Clamp01(view / content) : 1f;
        }
        bar.value = Mathf.Clamp01(amount);
        if (showScrollBars == ShowCondition.OnlyIfNeeded)
        {
            bar.alpha = needed ? 1f : 0f;
        }
        else if (showScrollBars == ShowCondition.WhenDragging)
        {
            bar.alpha = (needed && (mPressed || _Moving)) ? 1f : 0f;
        }
        else
        {
            bar.alpha = 1f;
        }
    }

    /// <summary>
    /// Follows the scroll bars after a user moved one.
    /// </summary>
    public void OnScrollBar()
    {
        if (_IgnoreScrollBars)
        {
            return;
        }
        Vector2 amount = GetDragAmount();
        float x = horizontalScrollBar != null ? horizontalScrollBar.value : amount.x;
        float y = verticalScrollBar != null ? verticalScrollBar.value : amount.y;
        _IgnoreScrollBars = true;
        try
        {
            SetDragAmount(x, y, false);
        }
        finally
        {
            _IgnoreScrollBars = false;
        }
    }

    void HookScrollBars()
    {
        if (horizontalScrollBar != null)
        {
            EventDelegate.Add(horizontalScrollBar.onChange, OnScrollBar);
        }
        if (verticalScrollBar != null)
        {
            EventDelegate.Add(verticalScrollBar.onChange, OnScrollBar);
        }
    }

    #endregion

    #region Dragging

    Vector3 ScreenDeltaToLocal(Vector2 delta)
    {
        Camera cam = UICamera.currentCamera;
        if (cam == null)
        {
            cam = NGUITools.FindCameraForLayer(gameObject.layer);
        }
        if (cam == null)
        {
            return Vector3.zero;
        }
        Vector2 pos = UICamera.currentTouch.pos;
        Vector3 depth = cam.WorldToScreenPoint(cachedTrans.position);
        Vector3 a = cam.ScreenToWorldPoint(new Vector3(pos.x - delta.x, pos.y - delta.y, depth.z));
        Vector3 b = cam.ScreenToWorldPoint(new Vector3(pos.x, pos.y, depth.z));
        Transform parent = cachedTrans.parent;
        if (parent != null)
        {
            a = parent.InverseTransformPoint(a);
            b = parent.InverseTransformPoint(b);
        }
        return b - a;
    }

    /// <summary>
    /// Start (true) or end (false) of a touch on the contents, from UIDragScrollView.
    /// </summary>
    public void Press(bool pressed)
    {
        if (!enabled || !gameObject.activeInHierarchy)
        {
            return;
        }
        if (pressed)
        {
            if (!shouldMove)
            {
                return;
            }
            mPressed = true;
            mDragStarted = false;
            mDragID = UICamera.currentTouchID;
            mMomentum = Vector3.zero;
            _Moving = false;
            DisableSpring();
            return;
        }
        if (!mPressed)
        {
            return;
        }
        mPressed = false;
        if (restrictWithinPanel && dragEffect != DragEffect.None)
        {
            RestrictWithinBounds(dragEffect == DragEffect.Momentum, canMoveHorizontally, canMoveVertically);
        }
        bool started = mDragStarted;
        mDragStarted = false;
        if (started && onDragFinished != null)
        {
            onDragFinished();
        }
        if (mMomentum.sqrMagnitude < 0.0001f && !IsSpringing())
        {
            NotifyStopped();
        }
        else
        {
            _Moving = true;
        }
    }

    /// <summary>
    /// The touch on the contents moved (UICamera.currentTouch.delta): moves them along the allowed
    /// axes, half as far past the edges when they spring back, and builds momentum.
    /// </summary>
    public void Drag()
    {
        if (!mPressed || !enabled || !gameObject.activeInHierarchy)
        {
            return;
        }
        Vector3 offset = ScreenDeltaToLocal(UICamera.currentTouch.delta);
        if (movement == Movement.Horizontal)
        {
            offset.y = 0f;
        }
        else if (movement == Movement.Vertical)
        {
            offset.x = 0f;
        }
        else if (movement == Movement.Custom)
        {
            offset.x *= customMovement.x;
            offset.y *= customMovement.y;
        }
        offset.z = 0f;
        if (offset.sqrMagnitude < 1e-8f)
        {
            return;
        }
        if (!mDragStarted)
        {
            mDragStarted = true;
            if (onDragStarted != null)
            {
                onDragStarted();
            }
        }
        if (restrictWithinPanel && dragEffect == DragEffect.MomentumAndSpring)
        {
            Vector3 outside = panel.CalculateConstrainOffset(bounds.min, bounds.max);
            if (outside.x != 0f)
            {
                offset.x *= 0.5f;
            }
            if (outside.y != 0f)
            {
                offset.y *= 0.5f;
            }
        }
        float dt = Mathf.Max(Time.deltaTime, 0.001f);
        mMomentum = Vector3.Lerp(mMomentum, offset / dt * (momentumAmount / 35f), 0.5f);
        MoveRelative(offset, true);
        if (restrictWithinPanel && dragEffect != DragEffect.MomentumAndSpring)
        {
            RestrictWithinBounds(true, canMoveHorizontally, canMoveVertically);
        }
    }

    /// <summary>
    /// Mouse wheel: moves along the scroll direction by delta x scrollWheelFactor x the view's size.
    /// </summary>
    public void Scroll(float delta)
    {
        if (!enabled || !gameObject.activeInHierarchy || scrollWheelFactor == 0f || !shouldMove)
        {
            return;
        }
        DisableSpring();
        Vector4 cr = panel.finalClipRegion;
        Vector3 offset = Vector3.zero;
        if (canMoveVertically)
        {
            offset.y = -delta * scrollWheelFactor * cr.w;
        }
        else if (canMoveHorizontally)
        {
            offset.x = delta * scrollWheelFactor * cr.z;
        }
        MoveRelative(offset, true);
        if (restrictWithinPanel)
        {
            RestrictWithinBounds(dragEffect != DragEffect.MomentumAndSpring);
        }
        _Moving = true;
    }

    bool IsSpringing()
    {
        SpringPanel sp = GetComponent<SpringPanel>();
        return sp != null && sp.enabled;
    }

    internal void NotifyStopped()
    {
        _Moving = false;
        if (showScrollBars == ShowCondition.WhenDragging)
        {
            UpdateScrollbars(false);
        }
        if (onStoppedMoving != null)
        {
            onStoppedMoving();
        }
    }

    protected virtual void LateUpdate()
    {
        if (mPressed || !_Moving)
        {
            return;
        }
        if (IsSpringing())
        {
            return;
        }
        float dt = Time.deltaTime;
        if (mMomentum.sqrMagnitude > 0.01f && dt > 0f)
        {
            MoveRelative(mMomentum * dt, true);
            mMomentum *= Mathf.Exp(-dampenStrength * dt);
            if (onMomentumMove != null)
            {
                onMomentumMove();
            }
            if (restrictWithinPanel && dragEffect != DragEffect.None)
            {
                Vector3 outside = panel.CalculateConstrainOffset(bounds.min, bounds.max);
                if (outside.sqrMagnitude > 0.01f)
                {
                    mMomentum = Vector3.zero;
                    if (!RestrictWithinBounds(dragEffect == DragEffect.Momentum, canMoveHorizontally, canMoveVertically))
                    {
                        NotifyStopped();
                    }
                    return;
                }
            }
            return;
        }
        mMomentum = Vector3.zero;
        if (restrictWithinPanel && dragEffect != DragEffect.None &&
            RestrictWithinBounds(dragEffect == DragEffect.Momentum, canMoveHorizontally, canMoveVertically) &&
            IsSpringing())
        {
            return;
        }
        NotifyStopped();
    }

    #endregion

    protected virtual void OnEnable()
    {
        if (!list.Contains(this))
        {
            list.Add(this);
        }
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
        mPressed = false;
        mDragStarted = false;
    }

    protected virtual void Start()
    {
        HookScrollBars();
        UpdateScrollbars(true);
    }
}
