using UnityEngine;

/// <summary>
/// Easing curves Lua can pick for the Uween tweens, named curve then direction; UTweenEraseHelper
/// turns one into the Uween easing. Lua passes them as numbers in this order.
/// </summary>
[CustomLuaClass]
public enum UTweenEaseType
{
    LinearNone = 0,
    QuadraticIn,
    QuadraticOut,
    QuadraticInOut,
    CubicIn,
    CubicOut,
    CubicInOut,
    QuarticIn,
    QuarticOut,
    QuarticInOut,
    QuinticIn,
    QuinticOut,
    QuinticInOut,
    SinusoidalIn,
    SinusoidalOut,
    SinusoidalInOut,
    ExponentialIn,
    ExponentialOut,
    ExponentialInOut,
    CircularIn,
    CircularOut,
    CircularInOut,
    ElasticIn,
    ElasticOut,
    ElasticInOut,
    BackIn,
    BackOut,
    BackInOut,
    BounceIn,
    BounceOut,
    BounceInOut,
}
