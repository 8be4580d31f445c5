// Stand-in for Uween (old MonoBehaviour style): TweenVec1, TweenVec2, TweenX, TweenXY, TweenSXY, TweenCA, TweenNull.
//
// Our own code, written from the game's callers; the tween rules are described in Tween.cs.
using UnityEngine;

/// <summary>
/// A tween of one float; derived types say what the value is.
/// </summary>
public abstract class TweenVec1 : Tween
{
    public float from;
    public float to;

    public abstract float value { get; set; }

    public static T Add<T>(GameObject g, float duration, float to) where T : TweenVec1
    {
        T t = Get<T>(g, duration);
        t.from = t.value;
        t.to = to;
        return t;
    }

    protected override void UpdateValue(float ratio)
    {
        value = from + (to - from) * ratio;
    }
}

/// <summary>
/// A tween of a Vector2; derived types say what the value is.
/// </summary>
public abstract class TweenVec2 : Tween
{
    public Vector2 from;
    public Vector2 to;

    public abstract Vector2 value { get; set; }

    public static T Add<T>(GameObject g, float duration, Vector2 to) where T : TweenVec2
    {
        T t = Get<T>(g, duration);
        t.from = t.value;
        t.to = to;
        return t;
    }

    protected override void UpdateValue(float ratio)
    {
        value = from + (to - from) * ratio;
    }
}

/// <summary>
/// Local position x.
/// </summary>
public class TweenX : TweenVec1
{
    public override float value
    {
        get { return transform.localPosition.x; }
        set
        {
            Vector3 p = transform.localPosition;
            p.x = value;
            transform.localPosition = p;
        }
    }
}

/// <summary>
/// Local position x and y.
/// </summary>
public class TweenXY : TweenVec2
{
    public static TweenXY Add(GameObject g, float duration, Vector2 to)
    {
        return Add<TweenXY>(g, duration, to);
    }

    public override Vector2 value
    {
        get { return transform.localPosition; }
        set { transform.localPosition = new Vector3(value.x, value.y, transform.localPosition.z); }
    }
}

/// <summary>
/// Local scale x and y.
/// </summary>
public class TweenSXY : TweenVec2
{
    public static TweenSXY Add(GameObject g, float duration, float to)
    {
        return Add<TweenSXY>(g, duration, new Vector2(to, to));
    }

    public override Vector2 value
    {
        get { return transform.localScale; }
        set { transform.localScale = new Vector3(value.x, value.y, transform.localScale.z); }
    }
}

/// <summary>
/// Alpha of the NGUI rect (widget or panel) on the object; 0 and no effect without one.
/// </summary>
public class TweenCA : TweenVec1
{
    public override float value
    {
        get
        {
            UIRect rect = GetComponent<UIRect>();
            return rect == null ? 0f : rect.alpha;
        }
        set
        {
            UIRect rect = GetComponent<UIRect>();
            if (rect != null)
            {
                rect.alpha = value;
            }
        }
    }
}

/// <summary>
/// Changes nothing: a wait of Duration seconds before its OnComplete.
/// </summary>
public class TweenNull : Tween
{
    public static TweenNull Add(GameObject g, float duration)
    {
        return Get<TweenNull>(g, duration);
    }

    protected override void UpdateValue(float ratio)
    {
    }
}
