/*
 * Lets Lua select a tab on a GKTabManager control, either by control handle or by a control name
 * that SelectN turns into a handle before passing it to Select.
 */
using System;
using UnityEngine;

[CustomLuaClass]
public class GKTabManagerWrap
{
    public static void SelectN(int wndHandle, String ctrlName, int id)
    {
        var ctr = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
        Select(wndHandle, ctr, id);
    }

    public static void Select(int wndHandle, int ctrlHandle, int id)
    {
        var tabManager = GameWindow.GetWindowControl<GKTabManager>(wndHandle, ctrlHandle);
        if (tabManager != null)
        {
            tabManager.SelectByButtonId(id);
        }
    }
}
