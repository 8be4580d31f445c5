/*
 * Lets Lua attach and detach 2D collision and trigger callbacks on a window control addressed by
 * window handle and control handle. Each Set method adds the matching event component if it is
 * missing and stores the Lua function on it. Each Clear method only nulls that function and leaves
 * the component in place. ClearAllEvent destroys every Collider2DEventBase component on the
 * control and its children. A handle that resolves to no object makes any method return without
 * effect.
 */
using UnityEngine;
using System;
using SLua;

[CustomLuaClass]
public class Collider2DWrap
{
    /// <summary>
    /// The components on the control and its children are removed at the end of the frame.
    /// </summary>
    public static void ClearAllEvent(int wndHandle, int ctrlHandle)
    {
        // A control handle of 0 addresses the window's own panel, because
        // GameWindow.GetWindowControl maps 0 to the window handle.
        GameObject parent = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (parent == null)
            return;

        //删除碰撞物体子对象的所有事件
        Collider2DEventBase[] events = parent.transform.GetComponentsInChildren<Collider2DEventBase>();
        // GetComponentsInChildren also returns components on the control itself, so its own
        // callbacks are removed along with those of its descendants.
        for (var i = events.Length - 1; i >= 0; i--)
        {
            UnityEngine.Object.Destroy(events[i]);
        }
    }

    public static void SetOnCollisionEnter(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        // AddMissingComponent reuses an existing component, so calling Set again replaces the
        // previous callback rather than adding a second listener.
        Collider2DOnCollisionEnter cache = NGUITools.AddMissingComponent<Collider2DOnCollisionEnter>(go);
        cache.callback = callback;
    }

    public static void ClearCollisionEnter(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;
        
        // GetComponent adds nothing, so clearing a control that never had a callback is a no-op; a
        // cleared component stays attached with a null callback until ClearAllEvent destroys it.
        Collider2DOnCollisionEnter cache = go.GetComponent<Collider2DOnCollisionEnter>();
        if (cache)
            cache.callback = null;
    }

    public static void SetOnCollisionExit(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        // Each event has its own component type, so setting or clearing exit leaves the enter and
        // stay callbacks untouched.
        Collider2DOnCollisionExit cache = NGUITools.AddMissingComponent<Collider2DOnCollisionExit>(go);
        cache.callback = callback;
    }

    public static void ClearCollisionExit(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        Collider2DOnCollisionExit cache = go.GetComponent<Collider2DOnCollisionExit>();
        if (cache)
            cache.callback = null;
    }

    public static void SetOnCollisionStay(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        Collider2DOnCollisionStay cache = NGUITools.AddMissingComponent<Collider2DOnCollisionStay>(go);
        cache.callback = callback;
    }

    public static void ClearCollisionStay(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        Collider2DOnCollisionStay cache = go.GetComponent<Collider2DOnCollisionStay>();
        if (cache)
            cache.callback = null;
    }

    public static void SetOnTriggerEnter(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        // Trigger events use components separate from the collision events, so one control can
        // carry all six callbacks at once.
        Collider2DOnTriggerEnter cache = NGUITools.AddMissingComponent<Collider2DOnTriggerEnter>(go);
        cache.callback = callback;
    }

    public static void ClearTriggerEnter(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        Collider2DOnTriggerEnter cache = go.GetComponent<Collider2DOnTriggerEnter>();
        if (cache)
            cache.callback = null;
    }

    public static void SetOnTriggerExit(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        Collider2DOnTriggerExit cache = NGUITools.AddMissingComponent<Collider2DOnTriggerExit>(go);
        cache.callback = callback;
    }

    public static void ClearTriggerExit(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        Collider2DOnTriggerExit cache = go.GetComponent<Collider2DOnTriggerExit>();
        if (cache)
            cache.callback = null;
    }

    public static void SetOnTriggerStay(int wndHandle, int ctrlHandle, LuaFunction callback)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        Collider2DOnTriggerStay cache = NGUITools.AddMissingComponent<Collider2DOnTriggerStay>(go);
        cache.callback = callback;
    }

    public static void ClearTriggerStay(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
            return;

        Collider2DOnTriggerStay cache = go.GetComponent<Collider2DOnTriggerStay>();
        if (cache)
            cache.callback = null;
    }
}
