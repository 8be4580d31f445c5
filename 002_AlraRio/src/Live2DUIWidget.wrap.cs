/*
 * Lua wrapper for Live2DUIWidget controls. It creates a widget GameObject under a parent and
 * registers it with the window, adds and removes Live2DAvatar instances, and sets static
 * update-frequency and quality-scale values.
 */
using UnityEngine;

using SLua;

[CustomLuaClass]
public class Live2DUIWidgetWrap : UIWidgetWrap
{
    /// <summary>
    /// The private constructor keeps instances from being created outside the class.
    /// </summary>
    private Live2DUIWidgetWrap() { }
    // Create widget here
    public static int CreateAsChild(int wndHandle, int parentHandle, string ctrlName)
    {
        var wnd = GameWindow.GetGameWindow(wndHandle);
        // Unlike most wrappers, which use -1, this method reports failure with 0.
        if (null == wnd)
            return 0;

        GameObject parent = GameWindow.GetObject(parentHandle);
        if (null != parent)
        {
            // The new object carries only the Live2DUIWidget component. Assigning transform.parent
            // keeps the object's world position.
            GameObject widget = new GameObject(ctrlName);
            widget.transform.parent = parent.transform;
            widget.AddComponent<Live2DUIWidget>();
            return wnd.AddObject(widget);
        }

        return 0;
    }
    // Clear avatar here
    public static void Clear(int wndHandle, int ctlHandle)
    {
        Live2DUIWidget uiwidget = GameWindow.GetWindowControl<Live2DUIWidget>(wndHandle, ctlHandle);
		if (uiwidget == null)
			return;

		uiwidget.Clear();
    }
	
	// Add avatar here
	public static void AddAvatarN(int wndHandle, string ctrlName, Live2DAvatar avatar)
	{
		AddAvatar(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), avatar);
	}
	
	public static void AddAvatar(int wndHandle, int ctlHandle, Live2DAvatar avatar)
	{
		// An avatar without an AvatarGameObject is ignored before any window lookup takes place.
		if(avatar.AvatarGameObject == null)
		{
			return;
		}
		
		Live2DUIWidget uiwidget = GameWindow.GetWindowControl<Live2DUIWidget>(wndHandle, ctlHandle);
		if(uiwidget == null)
			return;
	
		uiwidget.AddLive2DAvatar(avatar);
	}
	
	// Remove avatar here
	public static void RemoveAvatarN(int wndHandle, string ctrlName, Live2DAvatar avatar)
	{
		RemoveAvatar(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), avatar);
	}
	
	public static void RemoveAvatar(int wndHandle, int ctlHandle, Live2DAvatar avatar)
	{
		Live2DUIWidget uiwidget = GameWindow.GetWindowControl<Live2DUIWidget>(wndHandle, ctlHandle);
		if(uiwidget == null)
			return;
	
		uiwidget.RemoveLive2DAvatar(avatar);
	}
	
	// SetUpdateFrequency here
	public static void SetUpdateFrequency(int frequency)
	{
		// Both static fields receive the same value.
		Live2DUIWidget.UpdateFrequency = frequency;
		Live2DModel.UpdateFrequency = frequency;
	}
	
	// SetQualityScale here
	/// 根绝目前的图形质量配置,设置质量放大倍数
	public static void SetQualityScale(float lowQuality , float normalQuality , float highQuality)
	{
		// Picks the argument that matches AssetCache.CurrentQuality and clamps it to the range 0.5
		// to 2. For example, High with highQuality 3 sets 2, and Low with 0.2 sets 0.5. Any other
		// quality value leaves QualityScale unchanged.
		switch(AssetCache.CurrentQuality)
		{
			case AssetQuality.AQ_Low:
				Live2DUIWidget.QualityScale = Mathf.Clamp(lowQuality , 0.5f , 2f);
				break;
			case AssetQuality.AQ_Normal:
				Live2DUIWidget.QualityScale = Mathf.Clamp(normalQuality , 0.5f , 2f);
				break;
			case AssetQuality.AQ_High:
				Live2DUIWidget.QualityScale = Mathf.Clamp(highQuality , 0.5f , 2f);
				break;
		}
	}
	
	// GetUpdateFrequency here
	public static int GetUpdateFrequency()
	{
		// Reads only the Live2DUIWidget value, not the Live2DModel one.
		return Live2DUIWidget.UpdateFrequency;
	}
}
