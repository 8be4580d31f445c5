/*
 * Lets Lua set up a navigation button control: its click handler, enabled state, button type and
 * disabled type. The N variants take a control name, resolve it to a handle with
 * GameWindowWrap.GetControlByKey and then call the handle-based method. Every handle-based method
 * does nothing when no GKUINavigationButton is found.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class GKUINavigationButtonWrap
{
    public static void SetOnClickN(int wndHandle, string ctrlName, LuaFunction luaFunction)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        SetOnClick(wndHandle, ctr, luaFunction);
    }

    public static void SetOnClick(int wndHandle, int ctrlHandle, LuaFunction luaFunction)
    {    
        var button = GameWindow.GetWindowControl<GKUINavigationButton>(wndHandle, ctrlHandle);
        if (button != null)
        {
            // The LuaFunction itself is stored on the button and replaces any earlier handler. A
            // null function is passed through unchanged.
            button.OnClickHandler = luaFunction;
        }
    }

    public static void SetEnabledN(int wndHandle, string ctrlName, bool value)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        SetEnabled(wndHandle, ctr, value);
    }

    public static void SetEnabled(int wndHandle, int ctrlHandle, bool value)
    {
        var button = GameWindow.GetWindowControl<GKUINavigationButton>(wndHandle, ctrlHandle);
        if (button != null)
        {
            button.SetEnabled(value);
        }
    }

    public static void ChangeButtonType(int wndHandle, int ctrlHandle, NavigationButtonType type)
    {
        var button = GameWindow.GetWindowControl<GKUINavigationButton>(wndHandle, ctrlHandle);
        if (button != null)
        {
            button.ChangeButtonType(type);
        }
    }

    public static void ChangeDisabledType(int wndHandle, int ctrlHandle, NavigationButtonType type)
    {
        var button = GameWindow.GetWindowControl<GKUINavigationButton>(wndHandle, ctrlHandle);
        if (button != null)
        {
            button.ChangeDisabledType(type);
        }
    }
}
