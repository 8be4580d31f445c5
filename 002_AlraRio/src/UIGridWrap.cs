/*
 * Lets Lua re-lay out a grid control, found by window and control handle, and does nothing when
 * none is found.
 */
using UnityEngine;

[CustomLuaClass]
public class UIGridWrap
{

    public static void Reposition(int wndHandle, int ctrlHandle, bool animate)
    {
        var comp = GameWindow.GetWindowControl<UIGrid>(wndHandle, ctrlHandle);
        if (comp == null)
            return;
        comp.Reposition(animate);
    }	
}
