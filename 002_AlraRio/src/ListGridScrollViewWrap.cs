/*
 * Gives Lua handle-based control over a ListGridScrollView. GetControlView resolves the view for a
 * window and control handle pair and caches it, Initialize builds the view's widget list from a
 * Lua table of object handles, and the two scroll-position methods either clear the view's change
 * event or add to it. Handles that resolve to no view make each call return without effect.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class ListGridScrollViewWrap
{
    /// <summary>
    /// These static fields belong to this class alone, so alternating between two grids causes a
    /// fresh lookup on every switch.
    /// </summary>
    private static ListGridScrollView curView = null;
    private static int currentWnd = 0;
    private static int currentCtrl = 0;

    public static ListGridScrollView GetControlView(int wndHandle, int ctrlHandle)
    {
        if (curView && currentWnd == wndHandle && currentCtrl == ctrlHandle)
        {
            return curView;
        }

        ListGridScrollView view = GameWindow.GetWindowControl<ListGridScrollView>(wndHandle, ctrlHandle);
        if (view == null)
        {
            return null;
        }

        curView = view;
        currentWnd = wndHandle;
        currentCtrl = ctrlHandle;

        return view;
    }

    public static void Initialize(int wndHandle, int ctrlHandle, LuaTable items)
    {
        Initialize(wndHandle, ctrlHandle, items, -1);
    }

    public static void Initialize(int wndHandle, int ctrlHandle, LuaTable items, int initialFocusHandle)
    {
        ListGridScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        List<UIWidget> widgets = new List<UIWidget>();
        UIWidget widget = null;
        foreach (LuaTable.TablePair tablePair in items)
        {
            if (tablePair.value == null)
            {
                continue;
            }
            // If a value is not integer text, Int32.Parse throws, and the whole call ends before
            // view.Initialize runs.
            GameObject go = GameWindow.GetObject(Int32.Parse(tablePair.value.ToString()));
            if (go == null)
            {
                continue;
            }

            widget = go.GetComponent<UIWidget>();
            if (widget != null)
            {
                widgets.Add(widget);
            }
        }

        widget = null;
        if (initialFocusHandle != -1)
        {
            widget = GameWindow.GetWindowControl<UIWidget>(wndHandle, initialFocusHandle);
        }
        // The list can be empty when no entry resolves to a widget; it is passed to the view all
        // the same.
        view.Initialize(widgets, widget);
    }

    public static void ClearOnChangeScrollPosition(int wndHandle, int ctrlHandle)
    {
        ListGridScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        view.OnChangeScrollPosition = null;
    }

    public static void AddOnChangeScrollPosition(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        ListGridScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        // This adds a handler rather than replacing one; call ClearOnChangeScrollPosition first to
        // avoid calling the same Lua function twice.
        view.OnChangeScrollPosition += delegate (Vector2 position) { func.call(position); };
    }
}
