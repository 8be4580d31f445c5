/*
 * Exposes a GameKit.GKUIScrollView control to Lua through integer window and control handles. Most
 * methods resolve the window with GameWindow.GetGameWindow and the control with
 * GameWindow.GetObject or GameWindow.GetWindowControl, return early with -1, false, null or
 * nothing when a lookup fails, and then forward to the scroll view. GameObjects handed back to Lua
 * are registered with wnd.AddObject so Lua gets an integer handle, and Clear and the remove
 * methods unregister item objects with RemoveObject. Each N variant takes a control key name,
 * turns it into a handle with GameWindowWrap.GetControlByKey, and delegates to the handle form.
 */
using System.Collections.Generic;
using UnityEngine;

using SLua;	

[CustomLuaClass]
public class GKUIScrollViewWrap
{
	#region Init

	/// <summary>
	/// If the window is missing, GetControlByKey yields -1, and Initialize then stops at its own
	/// window check.
	/// </summary>
	public static void InitializeN(int wndHandle, string ctrlName, LuaTable items, int space)
	{
		Initialize(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), items, space);
	}

	/// <summary>
	/// Builds the scroll view's item list from a Lua table whose values are object handles, then
	/// passes the list and the spacing to scrollView.Initialize.
	/// </summary>
	public static void Initialize(int wndHandle, int ctrlHandle, LuaTable items, int space)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);

		if(null == wnd)
			return;

		GameObject gameObject = GameWindow.GetObject(ctrlHandle);
		if(null == gameObject)
			return;
			
		GameKit.GKUIScrollView scrollView = gameObject.GetComponent<GameKit.GKUIScrollView>();
		if(null == scrollView)
			return;
        
		// A fresh list is built on every call, in the order the table enumerates its entries.
		List<ScrollViewItem> allItems = new List<ScrollViewItem>();
		
		foreach(var v in items)
		{
			// Nil entries, handles that resolve to no GameObject, and objects without a
			// ScrollViewItem are skipped silently. So for {5, 7, 9} where 7 no longer resolves,
			// the list holds two items.
			if(null == v.value)
				continue;
			
			// Each value goes through ToString and int.Parse, so numbers and numeric strings are
			// both accepted. A value whose text is not an integer makes int.Parse throw, which
			// aborts the whole call before the scroll view is touched.
			GameObject item = GameWindow.GetObject(int.Parse(v.value.ToString()));
			if(null == item)
				continue;
				
			ScrollViewItem component = item.GetComponent<ScrollViewItem>();
			if(null != component)
			{
				allItems.Add(component);
			}
		}
		
		scrollView.Initialize(allItems, space);
	}
	
	#endregion
	
	#region CreateScrollViewItem
	public static int CreateScrollViewItemN(int wndHandle, string ctrlName, int itemId)
	{
		return CreateScrollViewItem(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), itemId);
	}
	
	/// <summary>
	/// Returns -1 when the window, control or scroll view is missing. The new item is registered
	/// with the window so Lua gets a handle to it.
	/// </summary>
	public static int CreateScrollViewItem(int wndHandle, int ctrlHandle, int itemId)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);

		if(null == wnd)
			return -1;

		GameObject gameObject = GameWindow.GetObject(ctrlHandle);
		if(null == gameObject)
			return -1;
			
		GameKit.GKUIScrollView scrollView = gameObject.GetComponent<GameKit.GKUIScrollView>();
		if(null == scrollView)
			return -1;
			
		ScrollViewItem item = scrollView.CreateScrollViewItem(itemId);
		// The returned handle is the item handle that MakeCenter and RefreshItem expect.
		return wnd.AddObject(item.gameObject);
	}
	#endregion
	
	#region GetUIScrollView
	public static int GetUIScrollViewN(int wndHandle, string ctrlName)
	{
		return GetUIScrollView(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
	}
	
	/// <summary>
	/// Returns a handle to the GameObject of the inner ScrollView's panel, not to the control
	/// itself, registered with the window. Returns -1 when any lookup fails.
	/// </summary>
	public static int GetUIScrollView(int wndHandle, int ctrlHandle)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);

		if(null == wnd)
			return -1;

		GameObject gameObject = GameWindow.GetObject(ctrlHandle);
		if(null == gameObject)
			return -1;
			
		GameKit.GKUIScrollView scrollView = gameObject.GetComponent<GameKit.GKUIScrollView>();
		if(null == scrollView)
			return -1;
			
		return wnd.AddObject(scrollView.ScrollView.panel.gameObject);
	}
	#endregion
	
	#region Clear
	public static void ClearN(int wndHandle, string ctrlName)
	{
		Clear(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
	}
	
	/// <summary>
	/// Unregisters every item's GameObject from the window, then clears the scroll view and the
	/// item list.
	/// </summary>
	public static void Clear(int wndHandle, int ctrlHandle)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);

		if(null == wnd)
			return;
	
		GameObject gameObject = GameWindow.GetObject(ctrlHandle);
		if(null == gameObject)
			return;
			
		GameKit.GKUIScrollView scrollView = gameObject.GetComponent<GameKit.GKUIScrollView>();
		if(null == scrollView)
			return;
		
		// A null Items list means there is nothing to unregister, and scrollView.Clear() is
		// skipped as well.
		List<ScrollViewItem> allItems = scrollView.Items;
		if(null == allItems)
			return;
		
		// This loop must run before allItems.Clear(). If the list were emptied first, no item
		// would be removed from the window.
		foreach(ScrollViewItem item in allItems)
		{
			wnd.RemoveObject(item.gameObject);
		}
		
		scrollView.Clear();
		allItems.Clear();
	}
	#endregion
	
	#region Scroll
	/// <summary>
	/// GetWindowControl resolves the window and control to the component in one step. The call does
	/// nothing when it yields null.
	/// </summary>
	public static void PagingNext(int wndHandle, int ctrlHandle)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
	
		if(null == scrollView)
			return;
		
		scrollView.PagingNext();
	}
	
	public static void PagingPrevious(int wndHandle, int ctrlHandle)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		
		if(null == scrollView)
			return;
		
		scrollView.PagingPrevious();
	}
	
	/// <summary>
	/// An unresolved control also gives false, so Lua cannot tell a missing control apart from
	/// having no next page.
	/// </summary>
	public static bool HasNextPage(int wndHandle, int ctrlHandle)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
	
		if(null == scrollView)
			return false;
		
		return scrollView.HasNextPage();
	}
	
	public static bool HasPreviousPage(int wndHandle, int ctrlHandle)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
	
		if(null == scrollView)
			return false;
		
		return scrollView.HasPreviousPage();
	}
	
	#endregion
	
	#region Item
	/// <summary>
	/// Returns -1 when a lookup fails or the scroll view reports no next item. Otherwise returns a
	/// handle from AddObject for that item's GameObject.
	/// </summary>
	public static int GetNextItem(int wndHandle, int ctrlHandle)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(null == wnd)
			return -1;
			
		GameObject gameObject = GameWindow.GetObject(ctrlHandle);
		if(null == gameObject)
			return -1;
			
		GameKit.GKUIScrollView scrollView = gameObject.GetComponent<GameKit.GKUIScrollView>();
		if(null == scrollView)
			return -1;

		ScrollViewItem item = scrollView.GetNextItem();
		if(null == item)
			return -1;
	
		return wnd.AddObject(item.gameObject);
	}
	
	public static int GetCurrentItem(int wndHandle, int ctrlHandle)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(null == wnd)
			return -1;
			
		GameObject gameObject = GameWindow.GetObject(ctrlHandle);
		if(null == gameObject)
			return -1;
			
		GameKit.GKUIScrollView scrollView = gameObject.GetComponent<GameKit.GKUIScrollView>();
		if(null == scrollView)
			return -1;

		// Reads the CurrentCenterItem property instead of calling a Get method. When no item is
		// reported as centered, the result is -1.
		ScrollViewItem item = scrollView.CurrentCenterItem;
		if(null == item)
			return -1;
	
		return wnd.AddObject(item.gameObject);
	}
	
	public static int GetPreviousItem(int wndHandle, int ctrlHandle)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(null == wnd)
			return -1;
		
		GameObject gameObject = GameWindow.GetObject(ctrlHandle);
		if(null == gameObject)
			return -1;
			
		GameKit.GKUIScrollView scrollView = gameObject.GetComponent<GameKit.GKUIScrollView>();
		if(null == scrollView)
			return -1;
		
		ScrollViewItem item = scrollView.GetPreviousItem();
		if(null == item)
			return -1;
		
		return wnd.AddObject(item.gameObject);
	}
	
	/// <summary>
	/// handle is an item handle, such as one returned by CreateScrollViewItem or GetNextItem. Both
	/// handles must resolve, and the objects must carry GKUIScrollView and ScrollViewItem
	/// respectively, or the call does nothing.
	/// </summary>
	public static void MakeCenter(int wndHandle, int ctrlHandle, int handle)
	{
		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		if(null == wnd)
			return;
			
		GameObject scrollViewGameObject = GameWindow.GetObject(ctrlHandle);
		if(null == scrollViewGameObject)
			return;
			
		GameObject itemGameObject = GameWindow.GetObject(handle);
		if(null == itemGameObject)
			return;
			
		GameKit.GKUIScrollView scrollView = scrollViewGameObject.GetComponent<GameKit.GKUIScrollView>();
		if(null == scrollView)
			return;
			
		ScrollViewItem item = itemGameObject.GetComponent<ScrollViewItem>();
		if(null == item)
			return;
    
		scrollView.MakeCenter(item);
	}
	
	public static LuaTable GetSelectedDataN(int wndHandle, string ctrlName)
	{
		int handler = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
		return GetSelectedData(wndHandle, handler);
	}
	
	/// <summary>
	/// Gives nil to Lua when the control cannot be resolved. Otherwise it returns whatever table
	/// the scroll view builds.
	/// </summary>
	public static LuaTable GetSelectedData(int wndHandle, int ctrlHandle)
	{
		GameKit.GKUIScrollView scrollview = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollview)
			return null;
			
		return scrollview.GetSelectedData();
	}
	
	public static void SetOnCenterCallbackN(int wndHandle, string ctrlName, LuaFunction luaFunction)
	{
		int handler = GameWindowWrap.GetControlByKey(wndHandle, ctrlName);
		SetOnCenterCallback(wndHandle, handler, luaFunction);
	}
	
	/// <summary>
	/// The LuaFunction is handed to the scroll view unchanged and is not disposed here.
	/// </summary>
	public static void SetOnCenterCallback(int wndHandle, int ctrlHandle, LuaFunction luaFunction)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
			
		scrollView.SetOnCenterCallback(luaFunction);
	}
	
	public static void RepositionN(int wndHandle, string ctrlName)
	{
		Reposition(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
	}
	
	public static void Reposition(int wndHandle, int ctrlHandle)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
			
		scrollView.Reposition(true);
	}
	
	public static void ResetPositionN(int wndHandle, string ctrlName, LuaTable table)
	{
		ResetPosition(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), table);
	}
	
	/// <summary>
	/// table.Dispose() runs whether or not the control was found, right after ResetPosition
	/// returns. The scroll view therefore must not keep using this LuaTable after the call.
	/// </summary>
	public static void ResetPosition(int wndHandle, int ctrlHandle, LuaTable table)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null != scrollView)
		{
			scrollView.ResetPosition(table);
		}
		table.Dispose();
	}
	
	public static void ResetPositionAnimateN(int wndHandle, string ctrlName, LuaTable table)
	{
		ResetPositionAnimate(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), table);
	}
	
	public static void ResetPositionAnimate(int wndHandle, int ctrlHandle, LuaTable table)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null != scrollView)
		{
			scrollView.ResetPositionAnimate(table);
		}
		table.Dispose();
	}
	
	public static void ResetPositionToOldN(int wndHandle, string ctrlName, LuaTable table)
	{
		ResetPositionToOld(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), table);
	}
	
	public static void ResetPositionToOld(int wndHandle, int ctrlHandle, LuaTable table)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null != scrollView)
		{
			scrollView.ResetPositionToOld(table);
		}
		table.Dispose();
	}
	
	public static void CancelAllSelectedN(int wndHandle, string ctrlName)
	{
		CancelAllSelected(wndHandle,  GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
	}
	
	/// <summary>
	/// Clears IsSelected on each entry of Items directly, instead of going through a scroll view
	/// method.
	/// </summary>
	public static void CancelAllSelected(int wndHandle, int ctrlHandle)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
		{
			return;
		}

		foreach(ScrollViewItem item in scrollView.Items)
		{
			item.IsSelected = false;
		}
	}
	
	// moveAbsoluteScalar ,moveRelativeScalar为给lua用的，直接写3个数值

	public static void MoveRelative(int wndHandle, int ctrlHandle, Vector3 relative)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
		scrollView.MoveRelative(relative);
	}

	/// <summary>
	/// Builds the offset from three floats. For example, (0, -120, 0) moves by the same amount as
	/// MoveRelative with new Vector3(0, -120, 0).
	/// </summary>
	public static void MoveRelativeScalar(int wndHandle, int ctrlHandle, float x, float y, float z)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
		scrollView.MoveRelative(new Vector3(x, y, z));
	}

	public static void MoveAbsolute(int wndHandle, int ctrlHandle, Vector3 absolute)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
		scrollView.MoveAbsolute(absolute);
	}

	public static void MoveAbsoluteScalar(int wndHandle, int ctrlHandle, float x, float y, float z)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
		scrollView.MoveAbsolute(new Vector3(x, y, z));
	}

	public static void Scroll(int wndHandle, int ctrlHandle, float delta)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;

		scrollView.Scroll(delta);
	}
	
	public static void RemoveItemN(int wndHandle, string ctrlName, int itemId)
	{
		RemoveItem(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), itemId);
	}

	/// <summary>
	/// Removal by itemId is delegated to the scroll view. An unknown id yields null, and then
	/// nothing else happens.
	/// </summary>
	public static void RemoveItem(int wndHandle, int ctrlHandle, int itemId)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
			
		ScrollViewItem item = scrollView.RemoveItem(itemId);
		if(null != item)
		{
			GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
			// The window's mapping is dropped first. The object is then handed to Unity's Destroy,
			// which takes effect at the end of the current frame.
			wnd.RemoveObject(item.gameObject);
			GameObject.Destroy(item.gameObject);
		}
	}
	
	public static void RemoveItemListN(int wndHandle, string ctrlName, LuaTable table)
	{
		RemoveItemList(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName), table);
	}

	/// <summary>
	/// Collects the table values as ints and lets the scroll view remove them in one batch. Each
	/// item it returns is unregistered from the window and destroyed, in the same order as
	/// RemoveItem.
	/// </summary>
	public static void RemoveItemList(int wndHandle, int ctrlHandle, LuaTable table)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
			
		List<int> indexList = new List<int>();
		foreach(var v in table)
		{
			// Concatenating with "" turns both Lua numbers and strings into text before int.Parse.
			// Text that is not an integer throws before anything is removed.
			indexList.Add(int.Parse(""+v.value));
		}
		List<ScrollViewItem> list = scrollView.RemoveItemList(indexList);
		if(null != list)
		{
			GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
			foreach(ScrollViewItem item in list)
			{
				wnd.RemoveObject(item.gameObject);
				GameObject.Destroy(item.gameObject);
			}
		}
	}
	
	public static void RefreshAllItemN(int wndHandle, string ctrlName)
	{
		RefreshAllItem(wndHandle, GameWindowWrap.GetControlByKey(wndHandle, ctrlName));
	}
	
	public static void RefreshAllItem(int wndHandle, int ctrlHandle)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return;
			
		foreach(ScrollViewItem item in scrollView.Items)
		{
			item.Refresh();
		}
	}
	
	/// <summary>
	/// Takes an item handle, not a scroll view handle, and resolves the ScrollViewItem component
	/// directly.
	/// </summary>
	public static void RefreshItem(int wndHandle, int itemHandle)
	{
		ScrollViewItem scrollViewItem = GameWindow.GetWindowControl<ScrollViewItem>(wndHandle, itemHandle);
		if(null == scrollViewItem)
			return;
			
		scrollViewItem.Refresh();
	}
	
	/// <summary>
	/// Despite its name, itemHandle is resolved as a GKUIScrollView, so it must be the scroll
	/// view's control handle.
	/// </summary>
	public static void SetCenterIndexRange(int wndHandle, int itemHandle, int min, int max)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, itemHandle);
		if(null == scrollView)
			return;
		// The range is written onto the UICenterOnChild that ExScrollView provides. When there is
		// none, the call does nothing.
		UICenterOnChild center = scrollView.ExScrollView.getCenterOnChild();
		if(null == center)
			return;
		center.minIndex = min;
		center.maxIndex = max;
	}

	/// <summary>
	/// Scans Items linearly and returns a handle for the first item whose ItemId matches. For
	/// example, with ids [3, 8, 8] and itemId 8, the item at index 1 is registered. Returns -1 when
	/// no item matches.
	/// </summary>
	public static int GetScrollViewItemControl(int wndHandle, int ctrlHandle, int itemId)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView) 
			return -1;

		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		List<ScrollViewItem> items = scrollView.Items;
		int size = items.Count;
		for(int i = 0; i < size;i++)
		{
			if(items[i].ItemId == itemId)
			{
				return wnd.AddObject(items[i].gameObject);
			}
		}
		return -1;
	}
	
	/// <summary>
	/// Ranks items by position along the scroll axis and returns the ItemId of the sortId-th item,
	/// counting from 1.
	/// </summary>
	public static int GetScrollViewItemIdBySort(int wndHandle ,int ctrlHandle , int sortId)
	{
		GameKit.GKUIScrollView scrollView = GameWindow.GetWindowControl<GameKit.GKUIScrollView>(wndHandle, ctrlHandle);
		if(null == scrollView)
			return -1;

		GameWindow wnd = GameWindow.GetGameWindow(wndHandle);
		List<ScrollViewItem> items = scrollView.Items;
		Dictionary<int,int> idDictionary = new Dictionary<int, int>();
		System.Collections.ArrayList sortArrayList = new System.Collections.ArrayList();
		int size = items.Count;
		// Converts the 1-based sortId into an index into the sorted keys. A sortId outside
		// 1..Count makes the ArrayList indexer throw ArgumentOutOfRangeException.
		int tagIndex = sortId - 1;
		for(int i = 0; i < size; i++)
		{
			int number = 0;
			// For movement that is neither horizontal nor vertical, every key stays 0.
			if(scrollView.ScrollView.movement == UIScrollView.Movement.Horizontal) //水平
			{
				number = (int)items[i].transform.localPosition.x;
			}
			else if(scrollView.ScrollView.movement == UIScrollView.Movement.Vertical)
			{
				// y is truncated and then negated, so lower items get larger keys and sort later.
				// For example, y = -150.7 becomes -150 and then 150.
				number = -(int)(items[i].transform.localPosition.y);
			}
			// When two items share a truncated key, the dictionary keeps the later item's id. Both
			// sorted entries for that key then map to that one id.
			idDictionary[number] = items[i].ItemId;
			sortArrayList.Add(number);
		}
		// Worked case for a vertical view: items at y 0, -150 and -300 with ids 11, 12 and 13 give
		// keys 0, 150 and 300. With sortId 2, index 1 picks key 150, which returns id 12.
		sortArrayList.Sort();
		tagIndex = idDictionary[(int)sortArrayList[tagIndex]];
		return tagIndex;
	}
	
	/// <summary>
	/// Resolves an AutoScrollFunction component on the control rather than the scroll view, and
	/// does nothing if the control lacks one.
	/// </summary>
	public static void EnableAutoScroll(int wndHandle, int ctrlHandle, bool enabled)
	{
		AutoScrollFunction autoScroll = GameWindow.GetWindowControl<AutoScrollFunction>(wndHandle, ctrlHandle);
		if(null == autoScroll)
		{
			return;
		}
		autoScroll.EnableAutoScroll(enabled);
	}
	
	#endregion
	
}
