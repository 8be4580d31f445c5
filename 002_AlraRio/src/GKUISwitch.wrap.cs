/*
 * Lets Lua drive a GKUISwitch control by handle. Initialize forwards each value change to a Lua
 * function, and the setter and getter access CurrentValue, with the getter returning false when
 * the control cannot be resolved.
 */
using UnityEngine;

using SLua;

[CustomLuaClass]
public class GKUISwitchWrap : MonoBehaviour
{
    // Initialize your control here
    public static void Initialize(int wndHandle, int ctrlHandle, SLua.LuaFunction onValueChanged)
    {
		GKUISwitch ctrl = GameWindow.GetWindowControl<GKUISwitch>(wndHandle, ctrlHandle);
		if (ctrl != null)
		{
			// The lambda captures onValueChanged and calls it with each new bool value.
			ctrl.Initialize((bool _value)=>{
                onValueChanged.call(_value);
            });
		}
    }
	
	// SetCurrentValue here
    public static void SetCurrentValue(int wndHandle, int ctrlHandle, bool value)
    {
        GKUISwitch ctrl = GameWindow.GetWindowControl<GKUISwitch>(wndHandle, ctrlHandle);
        if (ctrl != null)
        {
            ctrl.CurrentValue = value;
        }
    }
	// GetCurrentValue here
    public static bool GetCurrentValue(int wndHandle, int ctrlHandle)
    {
        GKUISwitch ctrl = GameWindow.GetWindowControl<GKUISwitch>(wndHandle, ctrlHandle);
        if (ctrl != null)
        {
            return ctrl.CurrentValue;
        }
        return false;
    }
}
