using UnityEngine;
using SLua;

/// <summary>
/// Lua bridge for the UI camera's input switches. The raycast counters nest: every Inc needs a
/// matching Dec. While the depress count is above zero touches are ignored, unless the force
/// count is also above zero (dialogs shown during a load).
/// </summary>
[CustomLuaClass]
public class UICameraWrap
{
    public static void IncRaycastDepressCount()
    {
        UICamera.IncRaycastDepressCount();
    }

    public static void DecRaycastDepressCount()
    {
        UICamera.DecRaycastDepressCount();
    }

    public static void IncRaycastForceEnableCount()
    {
        UICamera.IncRaycastForceEnableCount();
    }

    public static void DecRaycastForceEnableCount()
    {
        UICamera.DecRaycastForceEnableCount();
    }

    /// <summary>
    /// Off, only the first finger is followed, by every UI camera and by the engine alike.
    /// </summary>
    public static void SetMultiTouchAvailable(bool available)
    {
        foreach (UICamera cam in UICamera.list)
        {
            if (cam != null)
            {
                cam.allowMultiTouch = available;
            }
        }
        Input.multiTouchEnabled = available;
    }
}
