/*
 * Lets Lua set or read the checked state of a UIToggle found by window and control handle, or by
 * control name through the N variant. A missing toggle ignores SetValue and reads as false in
 * GetValue.
 */
using UnityEngine;

[SLua.CustomLuaClass]
public class UIToggleWrap : UIWidgetContainerWrap
{

    public static void SetValueN( int wndHandle, string ctrlName, bool value )
    {
        SetValue( wndHandle, GameWindowWrap.GetControlByKey( wndHandle, ctrlName ), value );
    }

    public static void SetValue( int wndHandle, int ctrlHandle, bool value )
    {
        var c = GameWindow.GetWindowControl<UIToggle>( wndHandle, ctrlHandle );
        if( c != null )
        {
            c.value = value;
        }
    }

    public static bool GetValue( int wndHandle, int ctrlHandle )
    {
        var c = GameWindow.GetWindowControl<UIToggle>( wndHandle, ctrlHandle );
        if( c == null )
        {
            return false;
        }

        return c.value;
    }
}
