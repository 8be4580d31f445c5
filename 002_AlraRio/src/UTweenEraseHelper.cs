/*
 * Turns the easing number Lua passes as a UTweenEaseType into the Easings value that
 * UITweenWrap.Setup gives a tween. The switch keeps no state, so it can be called at any time and
 * in any order.
 */
using UnityEngine;

/// <summary>
/// Turns the Lua-facing UTweenEaseType into the Uween easing a tween takes.
/// </summary>
public static class UTweenEraseHelper
{
    /// <summary>
    /// Each named curve maps to the Easings member with the same curve and direction; for example,
    /// QuarticOut (8) returns Easings.QuartOut.
    /// </summary>
    public static Easings GetErasings(UTweenEaseType type)
    {
        switch (type)
        {
            // The enum spells names out in full, but Easings uses short forms (Quad, Quart, Quint,
            // Sine, Expo, Circ), so any new curve needs its own case here.
            case UTweenEaseType.QuadraticIn: return Easings.QuadIn;
            case UTweenEaseType.QuadraticOut: return Easings.QuadOut;
            case UTweenEaseType.QuadraticInOut: return Easings.QuadInOut;
            case UTweenEaseType.CubicIn: return Easings.CubicIn;
            case UTweenEaseType.CubicOut: return Easings.CubicOut;
            case UTweenEaseType.CubicInOut: return Easings.CubicInOut;
            case UTweenEaseType.QuarticIn: return Easings.QuartIn;
            case UTweenEaseType.QuarticOut: return Easings.QuartOut;
            case UTweenEaseType.QuarticInOut: return Easings.QuartInOut;
            case UTweenEaseType.QuinticIn: return Easings.QuintIn;
            case UTweenEaseType.QuinticOut: return Easings.QuintOut;
            case UTweenEaseType.QuinticInOut: return Easings.QuintInOut;
            case UTweenEaseType.SinusoidalIn: return Easings.SineIn;
            case UTweenEaseType.SinusoidalOut: return Easings.SineOut;
            case UTweenEaseType.SinusoidalInOut: return Easings.SineInOut;
            case UTweenEaseType.ExponentialIn: return Easings.ExpoIn;
            case UTweenEaseType.ExponentialOut: return Easings.ExpoOut;
            case UTweenEaseType.ExponentialInOut: return Easings.ExpoInOut;
            case UTweenEaseType.CircularIn: return Easings.CircIn;
            case UTweenEaseType.CircularOut: return Easings.CircOut;
            case UTweenEaseType.CircularInOut: return Easings.CircInOut;
            case UTweenEaseType.ElasticIn: return Easings.ElasticIn;
            case UTweenEaseType.ElasticOut: return Easings.ElasticOut;
            case UTweenEaseType.ElasticInOut: return Easings.ElasticInOut;
            case UTweenEaseType.BackIn: return Easings.BackIn;
            case UTweenEaseType.BackOut: return Easings.BackOut;
            case UTweenEaseType.BackInOut: return Easings.BackInOut;
            case UTweenEaseType.BounceIn: return Easings.BounceIn;
            case UTweenEaseType.BounceOut: return Easings.BounceOut;
            case UTweenEaseType.BounceInOut: return Easings.BounceInOut;
            // LinearNone has no case and lands here, as does any number Lua sends outside the
            // enum's members, so an unknown easing plays linear instead of failing.
            default: return Easings.Linear;
        }
    }
}
