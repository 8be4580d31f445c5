/*
 * Lets Lua drive a LimitedCenteringScrollView named by a window handle and a control handle. Every
 * entry point first resolves the view through GetControlView, which keeps the last view it found
 * in static fields and hands it straight back when the same handle pair comes again. When no view
 * is found, each method returns without effect, or returns -1 for the index query. Initialize
 * turns a Lua table of object handles into the widget list the view lays out, with an optional
 * widget to focus first. The callback methods add Lua functions to the view's scroll-position
 * event or clear them all.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using SLua;
using UnityEngine;

[CustomLuaClass]
public class LimitedCenteringScrollViewWrap
{
    /// <summary>
    /// The cache is shared by every method here; the `curView &amp;&amp;` test in GetControlView
    /// means a cached view that tests false is looked up again.
    /// </summary>
    private static LimitedCenteringScrollView curView = null;
    private static int currentWnd = 0;
    private static int currentCtrl = 0;

    public static LimitedCenteringScrollView GetControlView(int wndHandle, int ctrlHandle)
    {
        if (curView && currentWnd == wndHandle && currentCtrl == ctrlHandle)
        {
            return curView;
        }

        LimitedCenteringScrollView view = GameWindow.GetWindowControl<LimitedCenteringScrollView>(wndHandle, ctrlHandle);
        // A failed lookup returns early, so the cache keeps the previous view and handles.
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
        LimitedCenteringScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        List<UIWidget> widgets = new List<UIWidget>();
        UIWidget widget = null;
        // Each value must be an object handle whose text parses as an int, because Int32.Parse
        // throws on anything else; nil values, handles with no object, and objects without a
        // UIWidget are skipped. For example, a table {12, 15} in which only 12 maps to an object
        // with a UIWidget yields a one-widget list.
        foreach (LuaTable.TablePair tablePair in items)
        {
            if (tablePair.value == null)
            {
                continue;
            }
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
        // A focus handle of -1 means no initial focus, so view.Initialize receives a null widget;
        // any other focus handle is looked up in the same window.
        if (initialFocusHandle != -1)
        {
            widget = GameWindow.GetWindowControl<UIWidget>(wndHandle, initialFocusHandle);
        }
        view.Initialize(widgets, widget);
    }

    public static void ClearOnChangeScrollPosition(int wndHandle, int ctrlHandle)
    {
        LimitedCenteringScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        // Assigning null drops every handler added by either Add method at once.
        view.OnChangeScrollPosition = null;
    }

    public static void AddOnChangeScrollPosition(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        LimitedCenteringScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        // Handlers accumulate, so registering the same Lua function twice makes it run twice on
        // each change; the whole Vector2 goes to Lua as one argument.
        view.OnChangeScrollPosition += delegate (Vector2 position) { func.call(position); };
    }

    public static void AddOnChangeScrollPosition2(int wndHandle, int ctrlHandle, LuaFunction func)
    {
        LimitedCenteringScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }

        // Same as AddOnChangeScrollPosition, except that x and y are passed to Lua as two separate
        // numbers.
        view.OnChangeScrollPosition += delegate (Vector2 position) { func.call(position.x, position.y); };
    }

    public static int CurrentCenterItemIndex(int wndHandle, int ctrlHandle)
    {
        LimitedCenteringScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            // -1 tells Lua that the view could not be found.
            return -1;
        }

        return view.CurrentCenterItemIndex;
    }

    public static void PagingPrevious(int wndHandle, int ctrlHandle)
    {
        LimitedCenteringScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }
        view.PagingPrevious();
    }
    public static void PagingNext(int wndHandle, int ctrlHandle)
    {
        LimitedCenteringScrollView view = GetControlView(wndHandle, ctrlHandle);
        if (view == null)
        {
            return;
        }
        view.PagingNext();
    }
}  
