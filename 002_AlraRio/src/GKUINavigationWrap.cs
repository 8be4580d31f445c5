/*
 * Exposes a GKUINavigationGroup control to Lua. It covers a selection-changed callback, selecting
 * by id, reading the selected id, per-button enabled, visible and selectable flags, and a handle
 * to one button. Each N variant resolves a control name to a handle through
 * GameWindowWrap.GetControlByKey and forwards to the handle-based method of the same name. Buttons
 * inside the group are addressed by numeric id. Lookups that find no group do nothing, and the two
 * int getters return -1 in that case.
 */
using SLua;
using UnityEngine;

[CustomLuaClass]
public class GKUINavigationWrap
{

    /// <summary>
    /// 设置选中状态改变处理回调
    /// </summary>
    public static void RegisterChangedEventN(int wndHandle, string ctrlName, LuaFunction luaFunction)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        RegisterChangedEvent(wndHandle, ctr, luaFunction);
    }

    public static void RegisterChangedEvent(int wndHandle, int ctrlHandle, LuaFunction luaFunction)
    {
        var ctr = GameWindow.GetWindowControl<GKUINavigationGroup>(wndHandle, ctrlHandle);
        if (ctr != null)
        {
            // The LuaFunction is stored directly in the group's Callabck field and replaces any
            // earlier one.
            ctr.Callabck = luaFunction;
        }
    }

    public static void SelectN(int wndHandle, string ctrlName, int id)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        Select(wndHandle, ctr, id);
    }

    public static void Select(int wndHandle, int ctrlHandle, int id)
    {
        var ctr = GameWindow.GetWindowControl<GKUINavigationGroup>(wndHandle, ctrlHandle);
        if (ctr != null)
        {
            ctr.Select(id);
        }
    }

    public static int GetSelectedIdN(int wndHandle, string ctrlName)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        return GetSelectedId(wndHandle, ctr);
    }

    public static int GetSelectedId(int wndHandle, int ctrlHandle)
    {
        var ctr = GameWindow.GetWindowControl<GKUINavigationGroup>(wndHandle, ctrlHandle);
        // -1 signals that no group was found.
        return ctr != null ? ctr.GetSelectedId() : -1;
    }

    public static void SetButtonEnabledN(int wndHandle, string ctrlName, int id, bool value)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        SetButtonEnabled(wndHandle, ctr, id, value);
    }

    public static void SetButtonEnabled(int wndHandle, int ctrlHandle, int id, bool value)
    {
        var ctr = GameWindow.GetWindowControl<GKUINavigationGroup>(wndHandle, ctrlHandle);
        if (ctr != null)
        {
            ctr.SetEnabled(id, value);
        }
    }

    public static void SetButtonVisibleN(int wndHandle, string ctrlName, int id, bool value)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        SetButtonVisible(wndHandle, ctr, id, value);
    }

    public static void SetButtonVisible(int wndHandle, int ctrlHandle, int id, bool value)
    {
        var ctr = GameWindow.GetWindowControl<GKUINavigationGroup>(wndHandle, ctrlHandle);
        if (ctr != null)
        {
            ctr.SetVisible(id, value);
        }
    }

    public static void SetCanSelectedN(int wndHandle, string ctrlName, int id, bool value)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        SetCanSelected(wndHandle, ctr, id, value);
    }

    public static void SetCanSelected(int wndHandle, int ctrlHandle, int id, bool value)
    {
        var ctr = GameWindow.GetWindowControl<GKUINavigationGroup>(wndHandle, ctrlHandle);
        if (ctr != null)
        {
            ctr.SetCanSelected(id, value);
        }
    }

    public static int GetButtonItem(int wndHandle, int ctrlHandle, int id)
    {
        var gameWindow = GameWindow.GetGameWindow(wndHandle);
        var ctr = GameWindow.GetWindowControl<GKUINavigationGroup>(wndHandle, ctrlHandle);
        if (ctr != null)
        {
            var buttonList = ctr.GetList();
            // Scans the group's button list in order. The first button whose ID matches is
            // registered with the window via AddObject, and its new handle is returned; for
            // example, id 3 at index 1 stops the loop at i = 1.
            for (int i = 0; i < buttonList.Count; i++)
            {
                if (buttonList[i].ID == id)
                {
                    return gameWindow.AddObject(buttonList[i].gameObject);
                }
            }
        }
        // Returned when the group is missing or no button has the requested id.
        return -1;
    }
}
