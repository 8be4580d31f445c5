/*
 * Wraps a ListScrollView for Lua in the same way the grid wrapper does. A view is found by its
 * window and control handles and cached, its widgets are set up from a Lua table of object handles
 * with an optional first focus, and Lua functions are attached to or cleared from its
 * scroll-position event. Every method returns quietly when the handles resolve to nothing.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class ListScrollViewWrap
{
    private static ListScrollView curView = null;
    private static int currentWnd = 0;
    private static int currentCtrl = 0;

    public static ListScrollView GetControlView(int wndHandle, int ctrlHandle)
    {
        // On a cache hit, GameWindow is not consulted at all.
        if (curView && currentWnd == wndHandle && currentCtrl == ctrlHandle)
        {
            return curView;
        }

        ListScrollView view = GameWindow.GetWindowControl<ListScrollView>(wndHandle, ctrlHandle);
        if (view == null)
        {
            return null;
        }

        // The cache is updated only after a successful lookup, so a missing control never
        // overwrites the cached view.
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
        ListScrollView view = GetControlView(wndHandle, ctrlHandle);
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
            // Entries that are nil, that point to no object, or whose object has no UIWidget are
            // dropped; text that is not an integer makes Int32.Parse throw.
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
        // -1 is the value the three-argument Initialize passes, so that overload always starts
        // with no focused widget.
        if (initialFocusHandle != -1)
        {
            widget = GameWindow.GetWindowControl<UIWidget>(wndHandle, initialFocusHandle);
        }
        view.Initialize(widgets, widget);
    }

    public static void ClearOnChangeScrollPosition(int wndHandle, int ctrlHandle)
    {
        ListScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        view.OnChangeScrollPosition = null;
    }

    public static void AddOnChangeScrollPosition(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        ListScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        // Each call appends another handler, and the Vector2 reaches Lua as a single argument.
        view.OnChangeScrollPosition += delegate (Vector2 position) { func.call(position); };
    }
}
