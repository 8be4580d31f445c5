// Stand-in for Uween (old MonoBehaviour style): Tween, the Then extension, the Uween namespace.
//
// Our own code, written from the game's callers. The types are global: Lua_Tween, BindCustom
// (Lua_Tween, Lua_TweenVec1) and several game files name them without `using Uween;`; the
// namespace Uween is kept (with no public type) for the files that import it.
//
// A tween is a component on the moved object. Add (on the concrete types) takes the component of
// that type on the object, or adds one, and restarts it: from = the current value, Position 0,
// DelayTime 0, Easing Linear, no OnComplete, enabled. Each Update adds Time.deltaTime; after
// DelayTime the value moves from `from` to `to` by Easing(Position / Duration). At the end the
// value is `to`, IsComplete is true, the component disables itself, and the OnComplete callbacks
// (cleared first, so they may Add again) run. Skip() ends at once. Disabling the component pauses it.
using System;
using UnityEngine;

namespace Uween
{
    internal static class NamespaceKeeper
    {
    }
}

public abstract class Tween : MonoBehaviour
{
    private float _Time;

    public float Duration { get; protected set; }

    /// <summary>
    /// Seconds played since the delay ended, 0..Duration.
    /// </summary>
    public float Position { get; protected set; }

    public float DelayTime { get; set; }

    public Easings Easing { get; set; }

    public bool IsComplete { get; private set; }

    public event Action OnComplete;

    /// <summary>
    /// The tween of type T on g (added when missing), restarted for duration seconds.
    /// </summary>
    protected static T Get<T>(GameObject g, float duration) where T : Tween
    {
        T t = g.GetComponent<T>();
        if (t == null)
        {
            t = g.AddComponent<T>();
        }
        t.Duration = Mathf.Max(0f, duration);
        t.Position = 0f;
        t._Time = 0f;
        t.DelayTime = 0f;
        t.Easing = Easings.Linear;
        t.IsComplete = false;
        t.OnComplete = null;
        t.enabled = true;
        return t;
    }

    public void Skip()
    {
        if (!IsComplete)
        {
            Finish();
        }
    }

    protected void Update()
    {
        if (IsComplete)
        {
            enabled = false;
            return;
        }
        _Time += Time.deltaTime;
        if (_Time < DelayTime)
        {
            return;
        }
        Position = Mathf.Min(Duration, _Time - DelayTime);
        if (Position >= Duration)
        {
            Finish();
            return;
        }
        UpdateValue((Easing ?? Easings.Linear).Evaluate(Position / Duration));
    }

    private void Finish()
    {
        Position = Duration;
        UpdateValue(1f);
        IsComplete = true;
        enabled = false;
        Action callback = OnComplete;
        OnComplete = null;
        if (callback != null)
        {
            callback();
        }
    }

    /// <summary>
    /// Sets the value at the eased ratio (0 = from, 1 = to).
    /// </summary>
    protected abstract void UpdateValue(float ratio);
}

public static class TweenExtensions
{
    /// <summary>
    /// Runs callback when the tween completes; returns the tween.
    /// </summary>
    public static T Then<T>(this T tween, Action callback) where T : Tween
    {
        tween.OnComplete += callback;
        return tween;
    }
}
