// Stand-in for NGUI (UIProgressBar, UISlider, UIScrollBar, UIToggle): clamped values firing onChange, slider
// dragging from touches, scroll bar size, and toggles with groups.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection
    {
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom,
    }

    public delegate void OnDragFinished();

    /// <summary>
    /// The bar whose onChange delegates are running.
    /// </summary>
    public static UIProgressBar current;

    [NonSerialized] public OnDragFinished onDragFinished;

    public Transform thumb;
    [SerializeField] protected UIWidget mBG;
    [SerializeField] protected UIWidget mFG;
    [SerializeField] protected float mValue = 1f;
    [SerializeField] protected FillDirection mFill = FillDirection.LeftToRight;

    /// <summary>
    /// 0 for a continuous bar, otherwise the number of values it snaps to.
    /// </summary>
    public int numberOfSteps = 0;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    [NonSerialized] float _Alpha = 1f;

    public UIWidget foregroundWidget
    {
        get { return mFG; }
        set { mFG = value; UpdateVisuals(); }
    }

    public UIWidget backgroundWidget
    {
        get { return mBG; }
        set { mBG = value; }
    }

    /// <summary>
    /// The value, clamped to 0..1 and snapped to the steps; a change runs onChange.
    /// </summary>
    public float value
    {
        get
        {
            if (numberOfSteps > 1)
            {
                return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            }
            return mValue;
        }
        set { Set(value, true); }
    }

    public override float valueF
    {
        get { return value; }
        set { this.value = value; }
    }

    public float alpha
    {
        get { return _Alpha; }
        set
        {
            _Alpha = value;
            if (mFG != null)
            {
                mFG.alpha = value;
            }
            if (mBG != null)
            {
                mBG.alpha = value;
            }
            if (thumb != null)
            {
                UIWidget w = thumb.GetComponent<UIWidget>();
                if (w != null)
                {
                    w.alpha = value;
                }
            }
        }
    }

    protected bool isHorizontal
    {
        get { return mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft; }
    }

    protected bool isInverted
    {
        get { return mFill == FillDirection.RightToLeft || mFill == FillDirection.TopToBottom; }
    }

    protected void Set(float input, bool notify)
    {
        float before = value;
        mValue = Mathf.Clamp01(input);
        float after = value;
        if (before == after)
        {
            return;
        }
        UpdateVisuals();
        if (notify && current == null)
        {
            current = this;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                current = null;
            }
        }
    }

    /// <summary>
    /// A filled foreground sprite shows the value as its fill amount; any other foreground widget
    /// is sized to the value's share of the background along the fill direction.
    /// </summary>
    public virtual void ForceUpdate()
    {
        UpdateVisuals();
    }

    protected virtual void UpdateVisuals()
    {
        if (mFG == null)
        {
            return;
        }
        float v = value;
        UIBasicSprite sprite = mFG as UIBasicSprite;
        if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
        {
            sprite.fillAmount = v;
            return;
        }
        if (mBG != null && mBG != mFG)
        {
            if (isHorizontal)
            {
                mFG.width = Mathf.RoundToInt(mBG.width * v);
            }
            else
            {
                mFG.height = Mathf.RoundToInt(mBG.height * v);
            }
        }
    }

    /// <summary>
    /// The value under a screen point: where it falls along the background (or foreground) widget in
    /// the fill direction.
    /// </summary>
    protected float ScreenToValue(Vector2 screenPos)
    {
        UIWidget w = mBG != null ? mBG : mFG;
        if (w == null)
        {
            return value;
        }
        Camera cam = NGUITools.FindCameraForLayer(w.gameObject.layer);
        if (cam == null)
        {
            return value;
        }
        Vector3[] corners = w.worldCorners;
        Vector3 bl = cam.WorldToScreenPoint(corners[0]);
        Vector3 tr = cam.WorldToScreenPoint(corners[2]);
        float v;
        if (isHorizontal)
        {
            v = Mathf.Abs(tr.x - bl.x) > 0.001f ? (screenPos.x - bl.x) / (tr.x - bl.x) : value;
        }
        else
        {
            v = Mathf.Abs(tr.y - bl.y) > 0.001f ? (screenPos.y - bl.y) / (tr.y - bl.y) : value;
        }
        v = Mathf.Clamp01(v);
        return isInverted ? 1f - v : v;
    }

    protected virtual void Start()
    {
        UpdateVisuals();
    }
}

public class UISlider : UIProgressBar
{
    [NonSerialized] bool _Pressed;

    protected virtual void OnPress(bool isPressed)
    {
        if (!enabled)
        {
            return;
        }
        if (isPressed)
        {
            _Pressed = true;
            value = ScreenToValue(UICamera.currentTouch.pos);
        }
        else if (_Pressed)
        {
            _Pressed = false;
            if (onDragFinished != null)
            {
                onDragFinished();
            }
        }
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        if (enabled && _Pressed)
        {
            value = ScreenToValue(UICamera.currentTouch.pos);
        }
    }
}

public class UIScrollBar : UISlider
{
    [SerializeField] protected float mSize = 1f;

    /// <summary>
    /// Share of the content the view shows (0..1), set by the scroll view.
    /// </summary>
    public float barSize
    {
        get { return mSize; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mSize != v)
            {
                mSize = v;
                UpdateVisuals();
            }
        }
    }
}

public class UIToggle : UIWidgetContainer
{
    public static BetterList<UIToggle> list = new BetterList<UIToggle>();

    /// <summary>
    /// The toggle whose onChange delegates are running.
    /// </summary>
    public static UIToggle current;

    /// <summary>
    /// Toggles sharing a non-zero group are exclusive: turning one on turns the others off.
    /// </summary>
    public int group = 0;
    public UIWidget activeSprite;
    public bool startsActive = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [NonSerialized] bool _IsActive;
    [NonSerialized] bool _Started;

    public bool value
    {
        get { return _Started ? _IsActive : startsActive; }
        set
        {
            if (!_Started)
            {
                startsActive = value;
            }
            Set(value, true);
        }
    }

    public bool isColliderEnabled
    {
        get
        {
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
    }

    public override float valueF
    {
        get { return value ? 1f : 0f; }
        set { this.value = value >= 0.5f; }
    }

    public static UIToggle GetActiveToggle(int group)
    {
        for (int i = 0; i < list.size; ++i)
        {
            UIToggle t = list[i];
            if (t != null && t.group == group && t._IsActive)
            {
                return t;
            }
        }
        return null;
    }

    /// <summary>
    /// Changes the state; in a group the others go off first. A change shows or hides the active
    /// sprite and runs onChange.
    /// </summary>
    public void Set(bool state, bool notify)
    {
        if (!state && !optionCanBeNone && group != 0 && _IsActive && GetActiveToggle(group) == this)
        {
            // The last active option of a group stays on.
            return;
        }
        if (_IsActive == state)
        {
            return;
        }
        if (state && group != 0)
        {
            for (int i = 0; i < list.size; ++i)
            {
                UIToggle other = list[i];
                if (other != null && other != this && other.group == group && other._IsActive)
                {
                    other._IsActive = false;
                    other.ShowState();
                    other.Notify(notify);
                }
            }
        }
        _IsActive = state;
        ShowState();
        Notify(notify);
    }

    void ShowState()
    {
        if (activeSprite != null)
        {
            activeSprite.alpha = _IsActive ? 1f : 0f;
        }
    }

    void Notify(bool notify)
    {
        if (!notify)
        {
            return;
        }
        UIToggle previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(onChange);
        }
        finally
        {
            current = previous;
        }
    }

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
    }

    protected virtual void Start()
    {
        if (_Started)
        {
            return;
        }
        _Started = true;
        _IsActive = false;
        if (startsActive)
        {
            Set(true, false);
        }
        else
        {
            ShowState();
        }
    }

    protected virtual void OnClick()
    {
        if (enabled && isColliderEnabled)
        {
            value = !value;
        }
    }
}
