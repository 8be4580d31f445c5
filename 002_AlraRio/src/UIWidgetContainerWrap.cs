using SLua;

/// <summary>
/// Lua bridge for NGUI's value-holding controls (toggles, progress bars, sliders, buttons):
/// the value as a float, and a tween on it. The derived wraps add the type-specific calls.
/// </summary>
[CustomLuaClass]
public class UIWidgetContainerWrap : UIControlWrap
{
    protected UIWidgetContainerWrap()
    {
    }

    /// <summary>
    /// A missing control reads as 0.
    /// </summary>
    public static float GetValueF(int wndHandle, int ctrlHandle)
    {
        UIWidgetContainer comp = GameWindow.GetWindowControl<UIWidgetContainer>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return 0f;
        }
        return comp.valueF;
    }

    public static void SetValueF(int wndHandle, int ctrlHandle, float value)
    {
        UIWidgetContainer comp = GameWindow.GetWindowControl<UIWidgetContainer>(wndHandle, ctrlHandle);
        if (comp == null)
        {
            return;
        }
        comp.valueF = value;
    }

    /// <summary>
    /// Tweens the control's value from "from" to "to" after "delay" seconds; the callback, when
    /// given, runs on completion.
    /// </summary>
    public static void Anim_TweenValF(int wndHandle, int ctrlHandle, float duration, float delay, float from, float to,
        UTweenEaseType easeType, LuaFunction callback)
    {
        UITweenWrap.AnimVec1<GameKit.TweenValF>(wndHandle, ctrlHandle, duration, delay, from, to, easeType, callback);
    }
}
