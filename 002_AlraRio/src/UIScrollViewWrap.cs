/*
 * Gives Lua scripts control of a scrolling panel on a window: querying its panel, moving and
 * resetting its content, refreshing bounds and scrollbars, and registering Lua functions for drag,
 * stop and centering events. Methods look the scroll view up from a window handle and control
 * handle on each call and treat a null result as "do nothing", returning false, 0 or -1 where a
 * value is expected. Event registrations keep the Lua function inside a C# closure attached to the
 * scroll view or its centering component, so the function runs each time that event fires. The
 * class inherits from UIControlWrap, which it shares with other control wrappers.
 */
using System;
using UnityEngine;
using SLua;
using Double = System.Double;
using System.Linq;
using LuaInterface;

[CustomLuaClass]
public class UIScrollViewWrap : UIControlWrap
{
    #region Method Wraps

    /// <summary>
    /// Unlike the other methods, this one fetches the game object by control handle alone and reads
    /// the UIScrollView component from it, after checking that the window exists. It registers the
    /// scroll view's panel object in the window and returns the handle AddObject gives, or -1 if
    /// the window, object or component is missing.
    /// </summary>
    public static int GetUIPanel(int wndHandle, int ctrlHandle) {
        GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
        if (wnd == null)
            return -1;
        GameObject go = GameWindow.GetObject(ctrlHandle);
        if (go == null)
            return -1;
        UIScrollView sw = go.GetComponent<UIScrollView>();
        if (sw == null)
            return -1;
        return wnd.AddObject(sw.panel.gameObject);
    }
    public static bool RestrictWithinBounds(int wndHandle, int ctrlHandle, bool instant)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return false;
        // false is returned for a missing control as well as whenever the scroll view's own call
        // returns false.
        return panel.RestrictWithinBounds(instant);
    }
    public static bool RestrictWithinBounds(int wndHandle, int ctrlHandle, bool instant, bool horizontal, bool vertical)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return false;
        // Passes the two axis flags straight through to the scroll view's three-argument overload.
        return panel.RestrictWithinBounds(instant, horizontal, vertical);
    }
    public static void DisableSpring(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.DisableSpring();
    }
    public static void UpdateScrollbars(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        // The one-argument form always asks the scroll view to recalculate its bounds before
        // updating the scrollbars.
        panel.UpdateScrollbars(true);
    }
    public static void UpdateScrollbars(int wndHandle,int ctrlHandle, bool recalculateBounds)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.UpdateScrollbars(recalculateBounds);
    }
    public static void SetDragAmount(int wndHandle, int ctrlHandle, float x,float y, bool updateScrollbars)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        // x and y go through unchanged, and updateScrollbars decides whether the scroll view also
        // refreshes its scrollbars.
        panel.SetDragAmount(x, y, updateScrollbars);
    }
    public static void InvalidateBounds(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.InvalidateBounds();
    }
    public static void ResetPosition(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.ResetPosition();
    }
    public static void ResetPositionAnimate(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.ResetPositionAnimate();
    }
    public static void ResetBackPosition(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.ResetBackPosition();
    }
    public static void UpdatePosition(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.UpdatePosition();
    }
    public static void SetPositionWithAnimation(int wndHandle, int ctrlHandle, float from, float to)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.SetPositionWithAnimation(from, to);
    }
    public static float GetContentPosition(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        // Returns 0 for a missing control, which Lua cannot tell apart from a content position of
        // 0.
        if (panel == null)
            return 0;
        return panel.GetContentPosition();
    }
    public static void SetContentPosition(int wndHandle, int ctrlHandle, float value)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.SetContentPosition(value);
    }
    public static void OnScrollBar(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.OnScrollBar();
    }
    public static void MoveRelative(int wndHandle, int ctrlHandle, Vector3 relative)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.MoveRelative(relative);
    }
    public static void MoveAbsolute(int wndHandle, int ctrlHandle, Vector3 relative)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.MoveAbsolute(relative);
    }
    public static void Drag(int wndHandle, int ctrlHandle)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.Drag();
    }
    public static void Scroll(int wndHandle, int ctrlHandle, float delta)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        panel.Scroll(delta);
    }
    public static void AddOnDragStarted(int wndHandle, int ctrlHandle, LuaFunction luaFunction) 
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        // += adds a new handler on every call and nothing here removes it, so calling this twice
        // makes the Lua function run twice per drag start.
        panel.onDragStarted += () => {
            luaFunction.call();
        };
    }
    public static void AddOnDragFinished(int wndHandle, int ctrlHandle, LuaFunction luaFunction)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, ctrlHandle);
        if (panel == null)
            return;
        // Same accumulation as AddOnDragStarted: each call adds one more handler for the end of a
        // drag.
        panel.onDragFinished += () => {
            luaFunction.call();
        };
    }
    public static void AddOnStoppedMoving(int wndHandle, int itemHandle, LuaFunction luaFunc)
    {
        // itemHandle is used as the control handle, exactly as ctrlHandle is elsewhere.
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, itemHandle);
        if (panel == null)
            return;
        // Each call adds a further handler, so the Lua function runs once per registration when
        // the scroll view stops moving.
        panel.onStoppedMoving += () => {
            luaFunc.call();
        };
    }
    public static void AddOnCenterFinished(int wndHandle, int itemHandle, LuaFunction luaFunc)
    {
        UIScrollView panel = GameWindow.GetWindowControl<UIScrollView>(wndHandle, itemHandle);
        if (panel == null)
            return;
        // GetComponentsInChildren searches the scroll view's own object and its active
        // descendants, and only the first UICenterOnChild found is used; if none exists the call
        // does nothing.
        UICenterOnChild[] ttd = panel.gameObject.GetComponentsInChildren<UICenterOnChild>();
        if (ttd.Length > 0)
        {
            // onFinished is assigned rather than added, so a later call replaces the earlier Lua
            // function instead of stacking.
            ttd[0].onFinished = delegate(){
                luaFunc.call();
            };
        }        
    }
    #endregion

}
