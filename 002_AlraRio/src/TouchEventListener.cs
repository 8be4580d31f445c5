using UnityEngine;

/// <summary>
/// Receives NGUI's touch messages on a control and hands them on with the touch's screen position
/// (pixels, origin bottom-left), which is what the scripts work with. UIControlWrap.AddOn* adds
/// handlers here; one listener per GameObject, found or added by Get.
/// Drag events come in three forms: onDrag gets this move's delta, onDragMove the whole movement
/// since the press, and onDragMove2 this move's delta in UI root units (the virtual 640-high
/// screen), ready to move a widget by.
/// </summary>
public class TouchEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void PositionDelegate(GameObject go, Vector2 pos);
    public delegate void StateDelegate(GameObject go, Vector2 pos, bool state);
    public delegate void DeltaDelegate(GameObject go, Vector2 pos, Vector2 delta);
    public delegate void FloatDelegate(GameObject go, float value);

    public PositionDelegate onClick;
    public PositionDelegate onDoubleClick;
    public StateDelegate onPress;
    public PositionDelegate onPressing;         // 按住期间每帧
    public PositionDelegate on3DPress;          // 压力超过阈值时一次
    public FloatDelegate on3DPressure;          // 压力变化 (0~1)
    public StateDelegate onHover;
    public StateDelegate onSelect;
    public DeltaDelegate onDrag;
    public DeltaDelegate onDragMove;
    public DeltaDelegate onDragMove2;
    public PositionDelegate onDragHover;
    public VoidDelegate onEnable;
    public VoidDelegate onDisable;

    /// <summary>
    /// Share of the device's maximum pressure at which on3DPress fires.
    /// </summary>
    public float PressureThreshold = 0.5f;

    private bool _Pressed;
    private UICamera.MouseOrTouch _PressTouch;
    private int _PressTouchId;
    private Vector2 _PressPosition;
    private float _LastPressure;
    private bool _DeepPressFired;

    public static TouchEventListener Get(GameObject go)
    {
        return NGUITools.AddMissingComponent<TouchEventListener>(go);
    }

    public bool IsPressed
    {
        get { return _Pressed; }
    }

    /// <summary>
    /// Screen position of the touch being handled: the current NGUI touch while an event is being
    /// delivered, else the last position NGUI saw.
    /// </summary>
    public static Vector2 CurrentTouchPosition
    {
        get
        {
            if (UICamera.currentTouch != null)
            {
                return UICamera.currentTouch.pos;
            }
            return UICamera.lastTouchPosition;
        }
    }

    public void ClearAllEvent()
    {
        onClick = null;
        onDoubleClick = null;
        onPress = null;
        onPressing = null;
        on3DPress = null;
        on3DPressure = null;
        onHover = null;
        onSelect = null;
        onDrag = null;
        onDragMove = null;
        onDragMove2 = null;
        onDragHover = null;
        onEnable = null;
        onDisable = null;
    }

    void OnEnable()
    {
        if (onEnable != null)
        {
            onEnable(gameObject);
        }
    }

    void OnDisable()
    {
        // A hidden control gets no release from NGUI, so the held state ends here.
        _Pressed = false;
        _PressTouch = null;
        if (onDisable != null)
        {
            onDisable(gameObject);
        }
    }

    void OnClick()
    {
        if (onClick != null)
        {
            onClick(gameObject, CurrentTouchPosition);
        }
    }

    void OnDoubleClick()
    {
        if (onDoubleClick != null)
        {
            onDoubleClick(gameObject, CurrentTouchPosition);
        }
    }

    void OnPress(bool pressed)
    {
        Vector2 pos = CurrentTouchPosition;
        if (pressed)
        {
            _Pressed = true;
            _PressTouch = UICamera.currentTouch;
            _PressTouchId = UICamera.currentTouchID;
            _PressPosition = pos;
            _LastPressure = 0f;
            _DeepPressFired = false;
        }
        else
        {
            _Pressed = false;
            _PressTouch = null;
        }
        if (onPress != null)
        {
            onPress(gameObject, pos, pressed);
        }
    }

    void OnHover(bool isOver)
    {
        if (onHover != null)
        {
            onHover(gameObject, CurrentTouchPosition, isOver);
        }
    }

    void OnSelect(bool selected)
    {
        if (onSelect != null)
        {
            onSelect(gameObject, CurrentTouchPosition, selected);
        }
    }

    void OnDrag(Vector2 delta)
    {
        Vector2 pos = CurrentTouchPosition;
        if (onDrag != null)
        {
            onDrag(gameObject, pos, delta);
        }
        if (onDragMove != null)
        {
            onDragMove(gameObject, pos, pos - _PressPosition);
        }
        if (onDragMove2 != null)
        {
            onDragMove2(gameObject, pos, delta * ScreenToRootScale(gameObject));
        }
    }

    void OnDragOver(GameObject dragged)
    {
        if (onDragHover != null)
        {
            onDragHover(gameObject, CurrentTouchPosition);
        }
    }

    void Update()
    {
        if (!_Pressed)
        {
            return;
        }
        Vector2 pos = _PressTouch != null ? _PressTouch.pos : UICamera.lastTouchPosition;
        if (onPressing != null)
        {
            onPressing(gameObject, pos);
        }
        UpdatePressure(pos);
    }

    /// <summary>
    /// Pressure of the finger that pressed this control, as a share of the device maximum. Mouse
    /// presses (negative ids) and devices without pressure report nothing.
    /// </summary>
    private void UpdatePressure(Vector2 pos)
    {
        if (_PressTouchId < 0 || !Input.touchPressureSupported)
        {
            return;
        }
        for (int i = 0; i < Input.touchCount; i++)
        {
            Touch touch = Input.GetTouch(i);
            if (touch.fingerId != _PressTouchId || touch.maximumPossiblePressure <= 0f)
            {
                continue;
            }
            float pressure = Mathf.Clamp01(touch.pressure / touch.maximumPossiblePressure);
            if (!Mathf.Approximately(pressure, _LastPressure))
            {
                _LastPressure = pressure;
                if (on3DPressure != null)
                {
                    on3DPressure(gameObject, pressure);
                }
            }
            if (!_DeepPressFired && pressure >= PressureThreshold)
            {
                _DeepPressFired = true;
                if (on3DPress != null)
                {
                    on3DPress(gameObject, pos);
                }
            }
            return;
        }
    }

    /// <summary>
    /// Virtual UI units per screen pixel under the object's UI root: the root's active height over
    /// the screen height (1 without a root).
    /// </summary>
    internal static float ScreenToRootScale(GameObject go)
    {
        UIRoot root = NGUITools.FindInParents<UIRoot>(go);
        if (root == null || Screen.height <= 0)
        {
            return 1f;
        }
        return (float)root.activeHeight / Screen.height;
    }
}
