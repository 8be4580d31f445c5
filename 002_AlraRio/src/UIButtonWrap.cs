using UnityEngine;
using SLua;

/// <summary>
/// Lua bridge for NGUI buttons. Clicks reach Lua through UIControlWrap.AddOnClick; ClearOnClick
/// here also drops the delegates the prefab put on the button itself.
/// </summary>
[CustomLuaClass]
public class UIButtonWrap : UIWidgetContainerWrap
{
    protected UIButtonWrap()
    {
    }

    /// <summary>
    /// A disabled button shows its disabled colour and ignores clicks. Without a UIButton the
    /// control's collider is switched instead, so the control still stops taking touches.
    /// </summary>
    public static void SetEnabled(int wndHandle, int ctrlHandle, bool enabled)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go != null)
        {
            SetEnabled(go, enabled);
        }
    }

    internal static void SetEnabled(GameObject go, bool enabled)
    {
        UIButton button = go.GetComponent<UIButton>();
        if (button != null)
        {
            button.isEnabled = enabled;
            return;
        }
        Collider col = go.GetComponent<Collider>();
        if (col != null)
        {
            col.enabled = enabled;
        }
    }

    public static void SetEnabledN(int wndHandle, string ctrlName, bool enabled)
    {
        SetEnabled(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), enabled);
    }

    /// <summary>
    /// A missing control reads as disabled.
    /// </summary>
    public static bool GetEnabled(int wndHandle, int ctrlHandle)
    {
        GameObject go = GameWindow.GetWindowControl(wndHandle, ctrlHandle);
        if (go == null)
        {
            return false;
        }
        UIButton button = go.GetComponent<UIButton>();
        if (button != null)
        {
            return button.isEnabled;
        }
        Collider col = go.GetComponent<Collider>();
        return col != null && col.enabled;
    }

    /// <summary>
    /// Drops every click handler: the Lua ones on the TouchEventListener and the button's own
    /// onClick delegates, so a reused item runs only the handler added next.
    /// </summary>
    public new static void ClearOnClick(int wndHandle, int ctrlHandle)
    {
        UIControlWrap.ClearOnClick(wndHandle, ctrlHandle);
        UIButton button = GameWindow.GetWindowControl<UIButton>(wndHandle, ctrlHandle);
        if (button != null && button.onClick != null)
        {
            button.onClick.Clear();
        }
    }
}
