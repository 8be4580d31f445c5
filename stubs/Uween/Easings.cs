// Stand-in for Uween (easing functions): Easings, a class whose static instances ease a ratio 0..1.
//
// Our own code, written from the game's callers (Tween.Easing, Lua_Tween's checkType<Easings>);
// iTween's ease types use the same functions.
using System;
using UnityEngine;

public class Easings
{
    private readonly Func<float, float> _Function;

    public string Name { get; private set; }

    private Easings(string name, Func<float, float> function)
    {
        Name = name;
        _Function = function;
    }

    /// <summary>
    /// Eases t (0..1); 0 gives 0 and 1 gives 1, values between may overshoot.
    /// </summary>
    public float Evaluate(float t)
    {
        if (t <= 0f)
        {
            return 0f;
        }
        return t >= 1f ? 1f : _Function(t);
    }

    public override string ToString()
    {
        return Name;
    }

    private static Easings In(string name, Func<float, float> f)
    {
        return new Easings(name, f);
    }

    private static Easings Out(string name, Func<float, float> f)
    {
        return new Easings(name, t => 1f - f(1f - t));
    }

    private static Easings InOut(string name, Func<float, float> f)
    {
        return new Easings(name, t => t < 0.5f ? f(2f * t) / 2f : 1f - f(2f - 2f * t) / 2f);
    }

    private static float Quad(float t) { return t * t; }
    private static float Cubic(float t) { return t * t * t; }
    private static float Quart(float t) { return t * t * t * t; }
    private static float Quint(float t) { return t * t * t * t * t; }
    private static float Sine(float t) { return 1f - Mathf.Cos(t * Mathf.PI / 2f); }
    private static float Expo(float t) { return Mathf.Pow(2f, 10f * t - 10f); }
    private static float Circ(float t) { return 1f - Mathf.Sqrt(1f - t * t); }
    private static float Back(float t) { return t * t * (2.70158f * t - 1.70158f); }
    private static float Elastic(float t) { return -Mathf.Pow(2f, 10f * t - 10f) * Mathf.Sin((10f * t - 10.75f) * 2f * Mathf.PI / 3f); }

    /// <summary>
    /// Ease-in bounce: the mirror of a ball dropping and bouncing three times to rest.
    /// </summary>
    private static float Bounce(float t)
    {
        float u = 1f - t;
        float v;
        if (u < 1f / 2.75f)
        {
            v = 7.5625f * u * u;
        }
        else if (u < 2f / 2.75f)
        {
            u -= 1.5f / 2.75f;
            v = 7.5625f * u * u + 0.75f;
        }
        else if (u < 2.5f / 2.75f)
        {
            u -= 2.25f / 2.75f;
            v = 7.5625f * u * u + 0.9375f;
        }
        else
        {
            u -= 2.625f / 2.75f;
            v = 7.5625f * u * u + 0.984375f;
        }
        return 1f - v;
    }

    public static readonly Easings Linear = In("Linear", t => t);
    public static readonly Easings QuadIn = In("QuadIn", Quad), QuadOut = Out("QuadOut", Quad), QuadInOut = InOut("QuadInOut", Quad);
    public static readonly Easings CubicIn = In("CubicIn", Cubic), CubicOut = Out("CubicOut", Cubic), CubicInOut = InOut("CubicInOut", Cubic);
    public static readonly Easings QuartIn = In("QuartIn", Quart), QuartOut = Out("QuartOut", Quart), QuartInOut = InOut("QuartInOut", Quart);
    public static readonly Easings QuintIn = In("QuintIn", Quint), QuintOut = Out("QuintOut", Quint), QuintInOut = InOut("QuintInOut", Quint);
    public static readonly Easings SineIn = In("SineIn", Sine), SineOut = Out("SineOut", Sine), SineInOut = InOut("SineInOut", Sine);
    public static readonly Easings ExpoIn = In("ExpoIn", Expo), ExpoOut = Out("ExpoOut", Expo), ExpoInOut = InOut("ExpoInOut", Expo);
    public static readonly Easings CircIn = In("CircIn", Circ), CircOut = Out("CircOut", Circ), CircInOut = InOut("CircInOut", Circ);
    public static readonly Easings BackIn = In("BackIn", Back), BackOut = Out("BackOut", Back), BackInOut = InOut("BackInOut", Back);
    public static readonly Easings BounceIn = In("BounceIn", Bounce), BounceOut = Out("BounceOut", Bounce), BounceInOut = InOut("BounceInOut", Bounce);
    public static readonly Easings ElasticIn = In("ElasticIn", Elastic), ElasticOut = Out("ElasticOut", Elastic), ElasticInOut = InOut("ElasticInOut", Elastic);

    /// <summary>
    /// Overshoots and settles: a damped swing around the end value.
    /// </summary>
    public static readonly Easings Spring = In("Spring", t => 1f - (1f - t) * (1f - t) * Mathf.Cos(2.5f * Mathf.PI * t));
}
