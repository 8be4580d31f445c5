// Stand-in for NGUI (SpringPanel, UICenterOnChild, UIDragScrollView): springing a scroll view's panel to a
// position, centring the child nearest the view's centre (with the game's index range), and forwarding
// touches on contents to their scroll view.
using System;
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public static SpringPanel current;

    /// <summary>
    /// Local position the panel moves to.
    /// </summary>
    public Vector3 target = Vector3.zero;
    public float strength = 10f;

    [NonSerialized] public OnFinished onFinished;

    [NonSerialized] UIPanel _Panel;
    [NonSerialized] UIScrollView _ScrollView;

    /// <summary>
    /// Starts (or retargets) the spring on the panel's object; onFinished is cleared for the caller to
    /// set.
    /// </summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = NGUITools.AddMissingComponent<SpringPanel>(go);
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }

    void Cache()
    {
        if (_Panel == null)
        {
            _Panel = GetComponent<UIPanel>();
        }
        if (_ScrollView == null)
        {
            _ScrollView = GetComponent<UIScrollView>();
        }
    }

    protected virtual void Update()
    {
        // This steps with the scaled Time.deltaTime, so the spring stands still while
        // Time.timeScale is 0. NGUI's SpringPanel steps with RealTime.deltaTime, which ignores the
        // time scale.
        Step(Time.deltaTime);
    }

    /// <summary>
    /// Moves one step towards the target (through the scroll view, so the clip offset follows), and
    /// finishes once within 0.01 units.
    /// </summary>
    void Step(float deltaTime)
    {
        Cache();
        Transform t = transform;
        Vector3 before = t.localPosition;
        Vector3 after = NGUIMath.SpringLerp(before, target, strength, deltaTime);
        bool done = (after - target).sqrMagnitude < 0.0001f;
        if (done)
        {
            after = target;
        }
        Vector3 offset = after - before;
        if (_ScrollView != null)
        {
            _ScrollView.MoveRelative(offset);
        }
        else
        {
            t.localPosition = after;
            if (_Panel != null)
            {
                Vector2 co = _Panel.clipOffset;
                co.x -= offset.x;
                co.y -= offset.y;
                _Panel.clipOffset = co;
            }
        }
        if (done)
        {
            enabled = false;
            if (onFinished != null)
            {
                current = this;
                try
                {
                    onFinished();
                }
                finally
                {
                    current = null;
                }
            }
        }
    }
}

public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback(GameObject centeredObject);

    public float springStrength = 8f;

    [NonSerialized] public SpringPanel.OnFinished onFinished;
    [NonSerialized] public OnCenterCallback onCenter;

    /// <summary>
    /// The game's range of child indices (children in order along the scroll direction) that may be
    /// centred; equal values mean no limit.
    /// </summary>
    public int minIndex = 0;
    public int maxIndex = 0;

    [NonSerialized] UIScrollView _ScrollView;
    [NonSerialized] GameObject _Centered;
    [NonSerialized] bool _Hooked;

    UIScrollView scrollView
    {
        get
        {
            if (_ScrollView == null)
            {
                _ScrollView = NGUITools.FindInParents<UIScrollView>(gameObject);
            }
            return _ScrollView;
        }
    }

    protected virtual void OnEnable()
    {
        UIScrollView sv = scrollView;
        if (sv != null && !_Hooked)
        {
            _Hooked = true;
            sv.centerOnChild = this;
            sv.onDragFinished += OnDragFinished;
        }
    }

    protected virtual void OnDisable()
    {
        if (_Hooked && _ScrollView != null)
        {
            _ScrollView.onDragFinished -= OnDragFinished;
            if (_ScrollView.centerOnChild == this)
            {
                _ScrollView.centerOnChild = null;
            }
        }
        _Hooked = false;
    }

    void OnDragFinished()
    {
        if (enabled)
        {
            Recenter();
        }
    }

    /// <summary>
    /// Centres the active child nearest the centre of the view (within minIndex..maxIndex).
    /// </summary>
    public void Recenter()
    {
        UIScrollView sv = scrollView;
        if (sv == null)
        {
            return;
        }
        Transform panelTrans = sv.panel.cachedTransform;
        Vector3[] corners = sv.panel.worldCorners;
        // The pick uses only the view's centre. NGUI's Recenter offsets the picking point by the
        // scroll view's current momentum, so a flick here does not favour the child it was thrown
        // towards.
        Vector3 center = panelTrans.InverseTransformPoint((corners[0] + corners[2]) * 0.5f);
        Transform best = null;
        float bestDist = float.MaxValue;
        int index = 0;
        foreach (Transform child in OrderedChildren(sv))
        {
            bool allowed = minIndex == maxIndex || (index >= minIndex && index <= maxIndex);
            ++index;
            if (!allowed)
            {
                continue;
            }
            Vector3 p = panelTrans.InverseTransformPoint(child.position);
            float d = AxisDistance(sv, p - center);
            if (d < bestDist)
            {
                bestDist = d;
                best = child;
            }
        }
        CenterOn(best, center);
    }

    System.Collections.Generic.List<Transform> OrderedChildren(UIScrollView sv)
    {
        System.Collections.Generic.List<Transform> children = new System.Collections.Generic.List<Transform>();
        Transform t = transform;
        for (int i = 0; i < t.childCount; ++i)
        {
            Transform c = t.GetChild(i);
            if (c.gameObject.activeInHierarchy)
            {
                children.Add(c);
            }
        }
        bool horizontal = sv.canMoveHorizontally && !sv.canMoveVertically;
        children.Sort((a, b) => horizontal ? a.localPosition.x.CompareTo(b.localPosition.x) :
            b.localPosition.y.CompareTo(a.localPosition.y));
        return children;
    }

    static float AxisDistance(UIScrollView sv, Vector3 v)
    {
        if (sv.movement == UIScrollView.Movement.Horizontal)
        {
            return Mathf.Abs(v.x);
        }
        if (sv.movement == UIScrollView.Movement.Vertical)
        {
            return Mathf.Abs(v.y);
        }
        return new Vector2(v.x, v.y).magnitude;
    }

    /// <summary>
    /// Springs the scroll view so that target sits at the centre of the view, then reports it through
    /// onCenter (onFinished when the spring ends).
    /// </summary>
    public void CenterOn(Transform target)
    {
        UIScrollView sv = scrollView;
        if (sv == null)
        {
            return;
        }
        Vector3[] corners = sv.panel.worldCorners;
        Vector3 center = sv.panel.cachedTransform.InverseTransformPoint((corners[0] + corners[2]) * 0.5f);
        CenterOn(target, center);
    }

    void CenterOn(Transform target, Vector3 panelCenter)
    {
        UIScrollView sv = scrollView;
        if (target == null || sv == null)
        {
            return;
        }
        _Centered = target.gameObject;
        Transform panelTrans = sv.panel.cachedTransform;
        Vector3 offset = panelTrans.InverseTransformPoint(target.position) - panelCenter;
        if (!sv.canMoveHorizontally)
        {
            offset.x = 0f;
        }
        if (!sv.canMoveVertically)
        {
            offset.y = 0f;
        }
        offset.z = 0f;
        Vector3 pos = panelTrans.localPosition - Vector3.Scale(offset, panelTrans.localScale);
        SpringPanel sp = SpringPanel.Begin(sv.panel.cachedGameObject, pos, springStrength);
        sp.onFinished = onFinished;
        if (onCenter != null)
        {
            onCenter(_Centered);
        }
    }
}

public class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    [NonSerialized] UIScrollView _Found;

    UIScrollView target
    {
        get
        {
            if (scrollView != null)
            {
                return scrollView;
            }
            if (_Found == null)
            {
                _Found = NGUITools.FindInParents<UIScrollView>(gameObject);
            }
            return _Found;
        }
    }

    protected virtual void OnPress(bool pressed)
    {
        UIScrollView sv = target;
        if (enabled && sv != null && gameObject.activeInHierarchy)
        {
            sv.Press(pressed);
        }
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        UIScrollView sv = target;
        if (enabled && sv != null && gameObject.activeInHierarchy)
        {
            sv.Drag();
        }
    }

    protected virtual void OnScroll(float delta)
    {
        UIScrollView sv = target;
        if (enabled && sv != null && gameObject.activeInHierarchy)
        {
            sv.Scroll(delta);
        }
    }

    protected virtual void OnTransformParentChanged()
    {
        _Found = null;
    }
}
