/*
 * Lets Lua configure the ScaleManager component on a window control and ask it to resize. Scripts
 * can set its target, scale type, scope type, padding and whether it creates a panel. Setters do
 * nothing when the handles resolve to no ScaleManager, and getters then return a fallback value.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class ScaleManagerWrap
{
    public ScaleManagerWrap()
    {

    }

    public static void SetTarget(int wnd, int ctrlHandle, ScaleManager.ScaleTarget target)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return;
        }

        script.target = target;
    }

    /// <summary>
    /// Returns the enum as an int, with -1 for a missing component. GetScaleType instead returns
    /// the enum itself and falls back to ScaleType.None, so Lua callers must check each getter's
    /// own fallback.
    /// </summary>
    public static int GetTarget(int wnd, int ctrlHandle)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return -1;
        }

        return (int)script.target;
    }

    public static void SetScaleType(int wnd, int ctrlHandle, ScaleManager.ScaleType type)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return;
        }

        script.scaleType = type;
    }

    public static ScaleManager.ScaleType GetScaleType(int wnd, int ctrlHandle)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return ScaleManager.ScaleType.None;
        }

        return script.scaleType;
    }

    public static void SetScopeType(int wnd, int ctrlHandle, ScaleManager.ScopeType type)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return;
        }

        script.scopeType = type;
    }

    /// <summary>
    /// As with GetTarget, -1 means the component was not found and is not a scope value.
    /// </summary>
    public static int GetScopeType(int wnd, int ctrlHandle)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return -1;
        }

        return (int)script.scopeType;
    }

    public static void Resize(int wnd, int ctrlHandle)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return;
        }

        script.Resize();
    }

    public static void SetPadding(int wnd, int ctrlHandle, int padding)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return;
        }

        script.padding = padding;
    }

    /// <summary>
    /// A missing component reads as padding 0, which cannot be told apart from a real padding of 0.
    /// </summary>
    public static int GetPadding(int wnd, int ctrlHandle)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return 0;
        }

        return script.padding;
    }

    public static void SetAutoCreatePanel(int wnd, int ctrlHandle, bool status)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return;
        }

        script.autoCreatPanel = status;
    }

    /// <summary>
    /// Returns false both when panel creation is off and when the component is missing.
    /// </summary>
    public static bool IsAutoCreatePanel(int wnd, int ctrlHandle)
    {
        ScaleManager script = GameWindow.GetWindowControl<ScaleManager>(wnd, ctrlHandle);
        if (script == null)
        {
            return false;
        }

        return script.autoCreatPanel;
    }
}
