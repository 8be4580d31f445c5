/*
 * Gives Lua integer-handle access to GameWindow: showing, hiding and closing windows, cloning
 * widgets, looking up controls by key, and destroying controls. Most methods fetch the window with
 * GameWindow.GetGameWindow and return -1, null or nothing when it is missing; otherwise they
 * forward to the matching instance method. The returned handles are the window-registered ints
 * that other wrappers, such as GKUIScrollViewWrap, take as control handles.
 */
using UnityEngine;

using SLua;

[CustomLuaClass]
public class GameWindowWrap
{
    #region Window
    public static int AsyncShowWindow(string uiPathName, string prefabName, LuaTable luaTable, bool isModal)
    {
        return GameWindow.AsyncShowWindow(uiPathName, prefabName, luaTable, isModal);
    }

	/// <summary>
	/// This three-argument form always clones with active set to true.
	/// </summary>
	public static int CloneWidget(int wndHandle, int templatHandle, int parentHandle)
	{
		return CloneWidget(wndHandle, templatHandle, parentHandle, true);
	}

	public static int CloneWidgetFromPrefab(int wndHanle, int parentHandle, AssetReference assetRef, string prefabName)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHanle);
		if(null == window)
			return -1;

		return window.CloneWidget(parentHandle, assetRef, prefabName, true);
	}

	/// <summary>
	/// Loads the prefab as a GameObject asset bundle from its path, then clones it under
	/// parentHandle. Returns -1 if the window is missing or the load returns null.
	/// </summary>
	public static int CloneWidgetFromPrefab(int wndHanle, int parentHandle, string prefabPath)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHanle);
		if(null == window)
			return -1;

		AssetReference assetRef = AssetManager.LoadAssetBundle(prefabPath, AssetResourceType.GameObject);
		if(null == assetRef)
			return -1;

		return window.CloneWidget(parentHandle, assetRef, string.Empty, true);
	}

	public static int CloneWidget(int wndHandle, int templatHandle, int parentHandle, bool active)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);

		if(null == window)
			return -1;
		
		return window.CloneWidget( templatHandle, parentHandle, active);
	}
	
    public static void Hide(int wndHandle)
    {
        GameWindow window = GameWindow.GetGameWindow(wndHandle);

        if (null == window)
            return;

        window.Hide();
    }

	public static void Show(int wndHandle)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);
		
		if(null == window)
			return;
			
		window.Show();
	}
	
	/// <summary>
	/// Lua may omit delayClose, in which case it defaults to false.
	/// </summary>
	public static void Close(int wndHandle, bool delayClose = false)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);

		if(null == window)
			return;
		
		window.Close(delayClose);
	}

	/// <summary>
	/// The sorting order is written only when both the window and its Panel exist. Otherwise the
	/// call is ignored.
	/// </summary>
	public static void SetSortingOrder(int wndHandle, int sortingOrder)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);
		if(null != window && null != window.Panel)
		{
			window.Panel.sortingOrder = sortingOrder;
		}
	}
	#endregion

	#region Control
	public static int GetControlByKey(int wndHandle, string key)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);
		if(null != window)
			return window.GetControlByKey(key);
			
		return -1;
	}

	/// <summary>
	/// A ctrlHandle below 1, such as 0 or -1 from a failed lookup, falls back to searching the
	/// whole window by key. Any other handle searches that control's children.
	/// </summary>
	public static int GetControlChildByKey(int wndHandle, int ctrlHandle, string key)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);
		if(null != window)
		{
			if(ctrlHandle < 1)
				return window.GetControlByKey(key);
			else
				return window.GetControlChildByKey(ctrlHandle, key);
		}
			
		return -1;
	}

	public static GameObject GetControlGameObject(int ctrlHandle)
	{
		return GameWindow.GetObject(ctrlHandle);
	}

	public static AssetReference GetAssetReference(int wndHandle, string keyName)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);
		if(null != window)
			return window.GetAssetReference(keyName);

		return null;
	}
	public static void SetModalBackgroundTexture(int wndHandle, AssetReference resRef, string resName)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);
		if(null != window)
		{
			window.SetModalBackgroundTexture(resRef,resName);
		}
	}
	/// <summary>
	/// RemoveObject unregisters the handle and returns its GameObject, which is then destroyed. A
	/// null result ends the call.
	/// </summary>
	public static void DestroyControl(int wndHandle, int ctrlHandle)
	{
		GameWindow window = GameWindow.GetGameWindow(wndHandle);

		if(null == window)
			return;

		GameObject gameObject = window.RemoveObject(ctrlHandle);
		if(null == gameObject)
			return;

		GameObject.Destroy(gameObject);
	}
	#endregion
		
	public static void RegisterTestInput(int wndHandle, KeyCode code, bool isDown, SLua.LuaFunction func)
	{
	}
}
