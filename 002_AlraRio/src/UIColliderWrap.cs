using UnityEngine;

/// <summary>
/// Switches the collider that makes a control touchable, 3D (NGUI's BoxCollider) or 2D.
/// </summary>
[CustomLuaClass]
public class UIColliderWrap : UIControlWrap
{
    public UIColliderWrap()
    {
    }

    /// <summary>
    /// False when the control or its collider is missing.
    /// </summary>
    public static bool GetEnabled(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return false;
        }
        Collider col = go.GetComponent<Collider>();
        if (col != null)
        {
            return col.enabled;
        }
        Collider2D col2D = go.GetComponent<Collider2D>();
        return col2D != null && col2D.enabled;
    }

    public static void SetEnabled(int wndHandle, int ctrlHandle, bool enabled)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return;
        }
        Collider col = go.GetComponent<Collider>();
        if (col != null)
        {
            col.enabled = enabled;
        }
        Collider2D col2D = go.GetComponent<Collider2D>();
        if (col2D != null)
        {
            col2D.enabled = enabled;
        }
    }
}
