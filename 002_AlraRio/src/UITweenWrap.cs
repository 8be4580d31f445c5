using UnityEngine;
using SLua;

/// <summary>
/// Lua bridge for the GameKit tweens on a control: alpha, colour, fill amount, width, height and
/// size. Each runs from "from" to "to" over duration seconds after delay seconds with the chosen
/// easing; the callback, when given, runs on completion. Starting a tween of a kind already
/// running on the control restarts it. Stop ends every tween on the control where it stands.
/// </summary>
[CustomLuaClass]
public class UITweenWrap
{
    public static void Anim_TweenA(int wndHandle, int ctrlHandle, float duration, float delay, float from, float to,
        UTweenEaseType easeType, LuaFunction callback)
    {
        AnimVec1<GameKit.TweenA>(wndHandle, ctrlHandle, duration, delay, from, to, easeType, callback);
    }

    /// <summary>
    /// The colours come as Vector4 from Lua: x, y, z and w are r, g, b and a.
    /// </summary>
    public static void Anim_TweenC(int wndHandle, int ctrlHandle, float duration, float delay, Vector4 from, Vector4 to,
        UTweenEaseType easeType, LuaFunction callback)
    {
        GameObject obj = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (obj == null)
        {
            return;
        }
        var tween = GameKit.TweenC.Add(obj, duration, new Color(to.x, to.y, to.z, to.w));
        tween.from = new Color(from.x, from.y, from.z, from.w);
        Setup(tween, delay, easeType, callback);
    }

    public static void Anim_TweenFillAmount(int wndHandle, int ctrlHandle, float duration, float delay, float from, float to,
        UTweenEaseType easeType, LuaFunction callback)
    {
        AnimVec1<GameKit.TweenFillAmount>(wndHandle, ctrlHandle, duration, delay, from, to, easeType, callback);
    }

    public static void Anim_TweenW(int wndHandle, int ctrlHandle, float duration, float delay, float from, float to,
        UTweenEaseType easeType, LuaFunction callback)
    {
        AnimVec1<GameKit.TweenW>(wndHandle, ctrlHandle, duration, delay, from, to, easeType, callback);
    }

    public static void Anim_TweenH(int wndHandle, int ctrlHandle, float duration, float delay, float from, float to,
        UTweenEaseType easeType, LuaFunction callback)
    {
        AnimVec1<GameKit.TweenH>(wndHandle, ctrlHandle, duration, delay, from, to, easeType, callback);
    }

    public static void Anim_TweenWH(int wndHandle, int ctrlHandle, float duration, float delay, Vector2 from, Vector2 to,
        UTweenEaseType easeType, LuaFunction callback)
    {
        GameObject obj = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (obj == null)
        {
            return;
        }
        var tween = GameKit.TweenWH.Add(obj, duration, to);
        tween.from = from;
        Setup(tween, delay, easeType, callback);
    }

    /// <summary>
    /// Ends every tween on the control at its current value, without completion callbacks.
    /// </summary>
    public static void Stop(int wndHandle, int ctrlHandle)
    {
        GameObject obj = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (obj == null)
        {
            return;
        }
        UIAnimTypeHelper.StopAnim(obj, UIAnimType.UTWeenAll);
    }

    /// <summary>
    /// Starts (or restarts) the float tween T on the control; nothing when the control is missing.
    /// </summary>
    internal static void AnimVec1<T>(int wndHandle, int ctrlHandle, float duration, float delay, float from, float to,
        UTweenEaseType easeType, LuaFunction callback) where T : TweenVec1
    {
        GameObject obj = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (obj == null)
        {
            return;
        }
        T tween = TweenVec1.Add<T>(obj, duration, to);
        tween.from = from;
        Setup(tween, delay, easeType, callback);
    }

    /// <summary>
    /// The delay and easing, and the callback, when given, on completion.
    /// </summary>
    internal static void Setup(Tween tween, float delay, UTweenEaseType easeType, LuaFunction callback)
    {
        tween.DelayTime = delay;
        tween.Easing = UTweenEraseHelper.GetErasings(easeType);
        if (callback != null)
        {
            tween.OnComplete += () => { callback.call(); };
        }
    }
}
