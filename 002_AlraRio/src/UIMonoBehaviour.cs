/*
 * Gets or sets the enabled flag of a script on a control, chosen by component type name; a missing
 * control or component makes the getter return false and the setter do nothing.
 */
using UnityEngine;

[CustomLuaClass]
public class UIMonoBehaviour : UIControlWrap
{


    public static bool GetEnabled(int wndHandle, int ctrlHandle, string componentTypeName)
    {
        var obj = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (obj == null)
            return false;
        // GetComponent with a string matches by type name, and a component that is not a
        // MonoBehaviour becomes null after the cast.
        var comp = (obj.GetComponent(componentTypeName) as MonoBehaviour);
        if(comp != null)
           return comp.enabled;

        return false;
    }   

    public static void SetEnabled(int wndHandle, int ctrlHandle,string componentTypeName, bool enabled)
    {
        var obj = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (obj == null)
            return;

        var comp = (obj.GetComponent(componentTypeName) as MonoBehaviour);
        if (comp != null)
            comp.enabled = enabled;
    }   
}
