/*
 * Exposes a UIChatList to Lua through SLua. Every method takes a window handle and a control
 * handle, looks up the control with GameWindow.GetWindowControl, and forwards the call. A missing
 * control is not an error here. Void methods just return, int getters return -1 and bool queries
 * return false, so Lua can tell "not found" apart from a real count of 0.
 */
using UnityEngine;
using SLua;

[CustomLuaClass]
public class UIChatListWrap
{
	/// <summary>
	/// This is the only method that also needs the GameWindow itself, because the callback has to
	/// register each item object with it.
	/// </summary>
	public static void OnInitializeItem(int wndHandle, int contentHandle, LuaFunction func)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if (wnd == null)
			return;
		
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, contentHandle);
		if (ctrl == null)
			return;
		
		// The control is started explicitly before the callback is attached.
		ctrl.Start();
		// The assignment replaces any earlier callback, so only the most recent Lua function gets
		// item events. Each item is first added to the window, and the Lua function receives the
		// returned integer handle instead of the object.
		ctrl.onInitializeItem = (item, time, userId) => {
			int handle = wnd.AddObject(item);
			func.call(handle, time, userId);
		};
	}
	
	public static void OnRemoveItemData(int wndHandle, int ctrlHandle, LuaFunction func)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		
		// As in OnInitializeItem, a later call replaces the earlier Lua function.
		ctrl.onRemoveItemData = (time, userId) => {
			func.call(time, userId);
		};
	}
	
	public static void SetMaxDataCount(int wndHandle, int ctrlHandle, int max)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		ctrl.maxDataCount = max;
	}
	
	public static int GetMaxDataCount(int wndHandle, int ctrlHandle)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		// -1 means the control was not found.
		if (ctrl == null)
			return -1;
		return ctrl.maxDataCount;
	}
	
	public static int GetDataCount(int wndHandle, int ctrlHandle)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return -1;
		return ctrl.DataCount;
	}

	public static int GetItemWidth(int wndHandle, int ctrlHandle)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return -1;
		return ctrl.itemWidth;
	}
	
	public static int GetItemHeight(int wndHandle, int ctrlHandle) 
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return -1;
		return ctrl.itemHeight;
	}
	
	public static void ResetChildPositions(int wndHandle, int ctrlHandle)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		ctrl.ResetChildPositions();
	}
	
	public static void ResetContent(int wndHandle, int ctrlHandle)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		ctrl.ResetContent();
	}
	
	public static void WrapContent(int wndHandle, int ctrlHandle) 
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		ctrl.WrapContent();
	}
	
	public static void AddRecord(int wndHandle, int ctrlHandle, long time, long userId, bool update)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		// The update flag is passed to UIChatList.AddRecord as given.
		ctrl.AddRecord(time, userId, update);
	}
	
	public static void ResetPosition(int wndHandle, int ctrlHandle, bool hasAmination)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		
		// true animates the scroll view back to its reset position; false snaps it there at once.
		if(hasAmination)
			ctrl.ScrollView.ResetPositionAnimate();
		else
			ctrl.ScrollView.ResetPosition();
	}
	
	public static void ResetBackPosition(int wndHandle, int ctrlHandle, bool hasAmination)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		
		if (ctrl == null)
			return;
		
		// The same animated-or-immediate choice as ResetPosition, for the scroll view's back
		// position.
		if(hasAmination)
			ctrl.ScrollView.ResetBackPositionAnimation();
		else
			ctrl.ScrollView.ResetBackPosition();
	}
	
	public static void ClearAll(int wndHandle, int ctrlHandle)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		ctrl.ClearAll();
	}
	
	public static void UpdatePosition(int wndHandle, int ctrlHandle, bool hasAnimation)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return;
		ctrl.UpdatePosition(hasAnimation);
	}
	
	public static void SetDragEnabled(int wndHandle, int ctrlHandle, bool enabled)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);

		if (ctrl == null)
			return;

		ctrl.SetDragEnabled(enabled);
	}
	
	public static bool IsAtHead(int wndHandle, int ctrlHandle)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		// Lua receives false both for a missing control and for a list that is not at its head, so
		// the two cases look the same.
		if (ctrl == null)
			return false;
		return ctrl.IsAtHead();
	}

	public static bool IsAtEnd(int wndHandle, int ctrlHandle)
	{
		UIChatList ctrl = GameWindow.GetWindowControl<UIChatList>(wndHandle, ctrlHandle);
		if (ctrl == null)
			return false;
		return ctrl.IsAtEnd();
	}
}
