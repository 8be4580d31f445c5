// Stand-in for NGUI (UIWidgetContainer, UIButtonColor, UIButton): the game's valueF on containers, button
// colour states, and the click EventDelegates run on OnClick.
using System;
using System.Collections.Generic;
using UnityEngine;

public abstract class UIWidgetContainer : MonoBehaviour
{
    /// <summary>
    /// The game's numeric handle on a control, which its tweens drive (progress value, toggle 0/1).
    /// </summary>
    public virtual float valueF
    {
        get { return 0f; }
        set { }
    }
}

public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public GameObject tweenTarget;
    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;

    [NonSerialized] State _State = State.Normal;
    [NonSerialized] bool _Initialized;
    [NonSerialized] Color _DefaultColor;
    [NonSerialized] UIWidget _Widget;

    public State state
    {
        get { return _State; }
        set { SetState(value, false); }
    }

    public virtual bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    void Init()
    {
        if (_Initialized)
        {
            return;
        }
        _Initialized = true;
        if (tweenTarget == null)
        {
            tweenTarget = gameObject;
        }
        _Widget = tweenTarget.GetComponent<UIWidget>();
        _DefaultColor = _Widget != null ? _Widget.color : Color.white;
    }

    void ApplyColor(Color c)
    {
        if (_Widget != null)
        {
            _Widget.color = c;
        }
    }

    /// <summary>
    /// Changes the state and gives the target widget the state's colour at once.
    /// </summary>
    public virtual void SetState(State newState, bool instant)
    {
        Init();
        _State = newState;
        switch (newState)
        {
            case State.Hover: ApplyColor(hover); break;
            case State.Pressed: ApplyColor(pressed); break;
            case State.Disabled: ApplyColor(disabledColor); break;
            default: ApplyColor(_DefaultColor); break;
        }
    }

    protected virtual void OnHover(bool isOver)
    {
        if (isEnabled && _State != State.Pressed)
        {
            SetState(isOver ? State.Hover : State.Normal, false);
        }
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (isEnabled)
        {
            SetState(isPressed ? State.Pressed : State.Normal, false);
        }
    }

    protected virtual void OnDragOver()
    {
        if (isEnabled)
        {
            SetState(State.Pressed, false);
        }
    }

    protected virtual void OnDragOut()
    {
        if (isEnabled)
        {
            SetState(State.Normal, false);
        }
    }
}

public class UIButton : UIButtonColor
{
    /// <summary>
    /// The button being clicked while its onClick delegates run.
    /// </summary>
    public static UIButton current;

    /// <summary>
    /// Run in order on OnClick while the button is enabled (prefab entries name a target component
    /// and a method).
    /// </summary>
    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>
    /// Enabled when the component is enabled and its collider (if any) is enabled; setting it switches
    /// the collider and shows the disabled state.
    /// </summary>
    public override bool isEnabled
    {
        get
        {
            if (!enabled)
            {
                return false;
            }
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value)
            {
                return;
            }
            Collider col = GetComponent<Collider>();
            if (col != null)
            {
                col.enabled = value;
            }
            else
            {
                enabled = value;
            }
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    protected virtual void OnClick()
    {
        if (current != null || !isEnabled)
        {
            return;
        }
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = null;
        }
    }
}
