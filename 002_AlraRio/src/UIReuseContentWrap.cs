/*
 * Exposes a recycled-list control to Lua scripts through static methods marked for SLua binding.
 * Every method first resolves the control from a window handle and a control handle, and when that
 * lookup gives null it does nothing or returns -1 as a "not found" result. Lua counts positions
 * from 1 while the control counts from 0, so index arguments are reduced by one on the way in, and
 * the view and data indexes passed to the Lua item callback are raised by one on the way out. Lua
 * tables of ids are turned into integer lists before they reach the control.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SLua;
using Double = System.Double;
using LuaInterface;

[CustomLuaClass]
public class UIReuseContentWrap
{
    #region Method Wraps
    /// <summary>
    /// The window is looked up as well as the control because the callback closes over it and
    /// registers each item's game object in that window. The delegate is assigned, not added, so a
    /// second call replaces the first Lua function.
    /// </summary>
    public static void OnInitializeItem(int wndHandle, int contentHandle, LuaFunction func) 
    {
        GameWindow window = GameWindow.GetGameWindow(wndHandle);
        if (window == null)
            return;
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, contentHandle);
        if (content == null)
            return;
        content.onInitializeItem = (go, id, viewIndex, dataIndex) => 
        {
            // Lua receives a handle for the item's game object rather than the object itself; the
            // id is passed unchanged and only the two indexes are shifted, e.g. view index 0 and
            // data index 4 reach Lua as 1 and 5.
            int objectHandle = window.AddObject(go);
            //由 1 开始索引
            func.call(objectHandle, id, viewIndex + 1, dataIndex + 1);
        };
    }
    /// <summary>
    /// Returns -1 when the control is missing, which Lua must tell apart from a real width.
    /// </summary>
    public static int GetItemWidth(int wndHandle, int ctrlHandle) 
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return -1;
        return content.itemWidth;
    }
    public static int GetItemHeight(int wndHandle, int ctrlHandle)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return -1;
        return content.itemHeight;
    }
    public static void ResetChildPositions(int wndHandle, int ctrlHandle)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        content.ResetChildPositions();
    }
    public static void ResetContent(int wndHandle, int ctrlHandle)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        content.ResetContent();
    }
    public static void WrapContent(int wndHandle, int ctrlHandle)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        content.WrapContent();
    }
    public static void SetData(int wndHandle, int ctrlHandle, LuaTable table)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        // Each table value is read through its text and kept only if that text parses as an int,
        // so a value such as "2.5" or a non-numeric string is silently skipped; the list follows
        // the table's enumeration order and duplicates are kept.
        List<int> keys = new List<int>();
        foreach (LuaTable.TablePair pair in table) {
            int value;
            if (int.TryParse(pair.value.ToString(), out value)) {
                keys.Add(value);
            }
        }
        content.SetData(keys);
    }
    public static void ResetPosition(int wndHandle, int ctrlHandle, bool hasAmination)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        // Chooses between the scroll view's animated reset and its immediate reset; both act on
        // the scroll view held by the content control.
        if (hasAmination)
        {
            content.ScrollView.ResetPositionAnimate();
        } else
        {
            content.ScrollView.ResetPosition();
        }
    }
    public static void RemoveId(int wndHandle, int ctrlHandle, int id)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        content.RemoveId(id);
    }
    public static void RemoveIdList(int wndHandle, int ctrlHandle, LuaTable table)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        // Same conversion as SetData: values whose text does not parse as an integer are dropped
        // before the ids are removed.
        List<int> keys = new List<int>();
        foreach (LuaTable.TablePair pair in table) {
            int value;
            if (int.TryParse(pair.value.ToString(), out value)) {
                keys.Add(value);
            }
        }
        content.RemoveIdList(keys);
    }
    public static void ClearAll(int wndHandle, int ctrlHandle)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        content.ClearAll();
    }
    public static void SetDragEnabled(int wndHandle, int ctrlHandle, bool enabled)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        content.SetDragEnabled(enabled);
    }
    public static void UpdateItem(int wndHandle, int ctrlHandle, int id)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        content.UpdateItemById(id);
    }
    public static void UpdateItemAt(int wndHandle, int ctrlHandle, int index)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        // Converts the 1-based Lua index to the control's 0-based one, e.g. Lua index 1 updates
        // item 0.
        content.UpdateItemByIndex(index - 1);
    }
    public static int GetItemViewHandle(int wndHandle, int ctrlHandle, int id) {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return -1;
        GameObject go = content.GetItemView(id);
        if (go == null)
            return -1;
        // Returns -1 both when the control is missing and when no view is found for the id, so Lua
        // cannot tell those two cases apart.
        return GameWindow.GetObjectHandle(go);
    }
    public static int GetItemViewHandleAt(int wndHandle, int ctrlHandle, int index)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return -1;
        GameObject go = content.GetItemViewAt(index - 1);
        if (go == null)
            return -1;
        return GameWindow.GetObjectHandle(go);
    }
    public static void ShowItemById(int wndHandle, int ctrlHandle, int id) {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        // The scroll view is reset immediately, without animation, before the control is asked to
        // show the item.
        content.ScrollView.ResetPosition();
        content.ShowItemById(id);
    }
    public static void ShowItemByIndex(int wndHandle, int ctrlHandle, int index)
    {
        UIReuseContent content = GameWindow.GetWindowControl<UIReuseContent>(wndHandle, ctrlHandle);
        if (content == null)
            return;
        content.ScrollView.ResetPosition();
        // Lua index 3 becomes 0-based index 2 here, after the same immediate reset as
        // ShowItemById.
        content.ShowItemByIndex(index - 1);
    }
    #endregion
}
